/*
 * Writes an ADVRareCave as its Int32 value and casts the Int32 read back to the enum. The cast has
 * no range check, so numbers without a named member pass through unchanged both ways.
 */
using System;
using App.MasterEnum;
using MessagePack;

namespace MessagePack.Formatters.App.MasterEnum
{
    public sealed class ADVRareCaveFormatter : IMessagePackFormatter<ADVRareCave>
    {
        public int Serialize(ref byte[] bytes, int offset, ADVRareCave value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt32(ref bytes, offset, (Int32)value);
        }

        public ADVRareCave Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return (ADVRareCave)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
