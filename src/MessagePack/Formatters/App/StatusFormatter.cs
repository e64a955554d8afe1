/*
 * Writes ADVOpenData.Status as its Int32 value and casts the Int32 read back to the nested enum.
 * The cast has no range check, so numbers without a named member round-trip unchanged.
 */
using System;
using MessagePack;

namespace MessagePack.Formatters.App
{
    public sealed class StatusFormatter : IMessagePackFormatter<global::App.ADVOpenData.Status>
    {

        public int Serialize(ref byte[] bytes, int offset, global::App.ADVOpenData.Status value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt32(ref bytes, offset, (Int32)value);
        }

        public global::App.ADVOpenData.Status Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::App.ADVOpenData.Status)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
