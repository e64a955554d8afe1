/*
 * Writes an AreanaRank as its Int32 value and casts the Int32 read back to the enum. The cast does
 * no range check, so numbers without a named member still round-trip unchanged.
 */
using System;
using App;
using MessagePack;

namespace MessagePack.Formatters.App
{
    public sealed class AreanaRankFormatter : IMessagePackFormatter<AreanaRank>
    {
        public int Serialize(ref byte[] bytes, int offset, AreanaRank value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt32(ref bytes, offset, (Int32)value);
        }

        public AreanaRank Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return (AreanaRank)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
