/*
 * Writes an Episode as its Int32 value and casts the Int32 read back to the enum. The cast has no
 * range check, so unnamed numbers also round-trip unchanged.
 */
using System;
using App.MasterEnum;
using MessagePack;

namespace MessagePack.Formatters.App.MasterEnum
{
    public sealed class EpisodeFormatter : IMessagePackFormatter<Episode>
    {
        public int Serialize(ref byte[] bytes, int offset, Episode value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt32(ref bytes, offset, (Int32)value);
        }

        public Episode Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return (Episode)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
