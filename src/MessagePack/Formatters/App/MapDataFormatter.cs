/*
 * Converts MapData to and from a MessagePack array in which each field has a fixed position from 0
 * to 7, so reading depends on order rather than names. Serialize writes the eight fields in index
 * order. It uses resolver formatters for the string, the enums, the obscured values and the
 * ObscuredShort array, and writes newMark directly. Deserialize walks the array by index into
 * locals, skips any extra elements, and then assigns the locals to a new MapData.
 */
using App.MasterEnum;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;

namespace MessagePack.Formatters.App
{
    public sealed class MapDataFormatter : IMessagePackFormatter<global::App.MapData>
    {

        public int Serialize(ref byte[] bytes, int offset, global::App.MapData value, IFormatterResolver formatterResolver)
        {
            // Null becomes one nil byte, matched by the nil check at the top of Deserialize.
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The count 8 must equal the number of fields written below. The write order here
            // defines the positions that Deserialize's switch reads.
            offset += MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 8);
            offset += formatterResolver.GetFormatterWithVerify<string>().Serialize(ref bytes, offset, value.UID, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.MapCategory>().Serialize(ref bytes, offset, value.category, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MapLevel>().Serialize(ref bytes, offset, value.level, formatterResolver);
            // masterIDs takes position 3, ahead of earnReason. It is an array reference and may be
            // null, and its formatter decides how null is stored.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]>().Serialize(ref bytes, offset, value.masterIDs, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MapEarnReason>().Serialize(ref bytes, offset, value.earnReason, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredBool>().Serialize(ref bytes, offset, value.shared, formatterResolver);
            // __usableCount fills position 6, and newMark comes last at 7.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value.__usableCount, formatterResolver);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.newMark);
            return offset - startOffset;
        }

        public global::App.MapData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The payload's own length sets the loop count. A shorter array leaves later fields at
            // default; for example, length 3 fills only UID, category and level.
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __UID__ = default(string);
            var __category__ = default(global::App.MasterEnum.MapCategory);
            var __level__ = default(global::App.MapLevel);
            var __earnReason__ = default(global::App.MapEarnReason);
            var __newMark__ = default(bool);
            var __masterIDs__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]);
            var __shared__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredBool);
            var __usableCount__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);

            for (int i = 0; i < length; i++)
            {
                // The array position selects the field, so these case numbers must stay in step
                // with the write order in Serialize.
                switch (i)
                {
                    case 0:
                        __UID__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __category__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.MapCategory>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __level__ = formatterResolver.GetFormatterWithVerify<global::App.MapLevel>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __masterIDs__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __earnReason__ = formatterResolver.GetFormatterWithVerify<global::App.MapEarnReason>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __shared__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredBool>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __usableCount__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __newMark__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Elements past index 7 are skipped whole, so a longer array still reads.
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Total bytes used, header included, so that the caller can move past this array.
            readSize = offset - startOffset;

            // The locals are assigned in a different order than they were read. This is harmless
            // because each goes to its own field.
            var ____result = new global::App.MapData();
            ____result.UID = __UID__;
            ____result.category = __category__;
            ____result.level = __level__;
            ____result.earnReason = __earnReason__;
            ____result.newMark = __newMark__;
            ____result.masterIDs = __masterIDs__;
            ____result.shared = __shared__;
            ____result.__usableCount = __usableCount__;
            return ____result;
        }
    }
}
