/*
 * Converts the inventory Rod to and from a three-element MessagePack array: the rod ID enum at
 * position 0, newMark at 1 and the __effects array at 2. Null maps to nil in both directions.
 * Deserialize reads by position, skips any extra elements, and leaves missing ones at default.
 */
using App.MasterEnum;
using MessagePack;

namespace MessagePack.Formatters.App
{
    public sealed class Inventory_RodFormatter : IMessagePackFormatter<global::App.Inventory.Rod>
    {

        public int Serialize(ref byte[] bytes, int offset, global::App.Inventory.Rod value, IFormatterResolver formatterResolver)
        {
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The count 3 must match the fields written below, in the order that Deserialize's
            // switch expects.
            offset += MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Rod>().Serialize(ref bytes, offset, value.ID, formatterResolver);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.newMark);
            // __effects is an array reference and may be null. The resolver's RodEffect[]
            // formatter decides how null is written.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.RodEffect[]>().Serialize(ref bytes, offset, value.__effects, formatterResolver);

            return offset - startOffset;
        }

        public global::App.Inventory.Rod Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The payload's length drives the loop, so a two-element array leaves __effects null
            // and newMark as read.
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __ID__ = default(global::App.MasterEnum.Rod);
            var __newMark__ = default(bool);
            var __effects__ = default(global::App.MasterEnum.RodEffect[]);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ID__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Rod>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __newMark__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 2:
                        __effects__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.RodEffect[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Elements beyond index 2 are skipped whole, so longer arrays still read.
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize covers the header and every element, whether it was read or skipped.
            readSize = offset - startOffset;

            var ____result = new global::App.Inventory.Rod();
            ____result.ID = __ID__;
            ____result.newMark = __newMark__;
            ____result.__effects = __effects__;
            return ____result;
        }
    }
}
