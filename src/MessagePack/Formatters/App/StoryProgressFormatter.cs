/*
 * Writes a StoryProgress as its Int32 value and casts the Int32 read back to the enum. The cast
 * does no range check, so numbers without a named member pass through unchanged both ways.
 */
using System;
using App;
using MessagePack;

namespace MessagePack.Formatters.App
{
    public sealed class StoryProgressFormatter : IMessagePackFormatter<global::App.StoryProgress>
    {
        public int Serialize(ref byte[] bytes, int offset, global::App.StoryProgress value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt32(ref bytes, offset, (Int32)value);
        }

        public global::App.StoryProgress Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return (global::App.StoryProgress)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }
}
