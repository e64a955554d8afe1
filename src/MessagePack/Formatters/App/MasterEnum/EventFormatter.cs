/*
 * Writes an Event as its Int32 value and casts the Int32 read back to the enum. The cast does no
 * range check, so unnamed numbers also round-trip unchanged.
 */
using System;
using App.MasterEnum;
using MessagePack;

namespace MessagePack.Formatters.App.MasterEnum
{
    public sealed class EventFormatter : IMessagePackFormatter<Event>
    {
        public int Serialize(ref byte[] bytes, int offset, Event value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt32(ref bytes, offset, (Int32)value);
        }

        public Event Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return (Event)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
