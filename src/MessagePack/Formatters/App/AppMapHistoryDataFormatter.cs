/*
 * Converts App.MapHistoryData and its nested Map entries to and from MessagePack bytes. Map
 * entries use a three-element array, where position decides the field. The outer MapHistoryData
 * uses a one-key map named "_mapList". Its list is written and read through the resolver's
 * formatter for List of Map, so the elements go through whatever formatter the resolver returns
 * for Map.
 */
namespace MessagePack.Formatters.App {
    using System;
    using MessagePack;
    
    
    /// <summary>
    /// Writes a Map as an array of _url, _date and _newMark in that order, with no key names, so
    /// changing the order changes the format.
    /// </summary>
    public sealed class MapHistoryData_MapFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MapHistoryData.Map> {
        public int Serialize(ref byte[] bytes, int offset, global::App.MapHistoryData.Map value, global::MessagePack.IFormatterResolver formatterResolver) {
            if ((value == null)) {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }
            int startOffset = offset;
            // The fixed array header holds counts up to 15. It uses one byte, and the count 3 must
            // match the three values written after it.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += formatterResolver.GetFormatterWithVerify<string>().Serialize(ref bytes, offset, value._url, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref bytes, offset, value._date, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value._newMark);
            return (offset - startOffset);
        }
        
        public global::App.MapHistoryData.Map Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) {
                readSize = 1;
                return null;
            }
            int startOffset = offset;
            int length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            string __url__ = default(string);
            global::System.DateTime __date__ = default(global::System.DateTime);
            bool __newMark__ = default(bool);
            // Position i selects the field. If the array has fewer than 3 elements, the remaining
            // fields keep their defaults; for example, a 2-element array leaves _newMark false.
            for (int i = 0; (i < length); i++) {
                switch (i) {
                    case 0:
                        __url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __date__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __newMark__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Elements past index 2 are measured and skipped, so a longer array still
                        // reads.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }
            readSize = (offset - startOffset);
            global::App.MapHistoryData.Map __result = new global::App.MapHistoryData.Map();
            __result._url = __url__;
            __result._date = __date__;
            __result._newMark = __newMark__;
            return __result;
        }
    }
}

namespace MessagePack.Formatters.App {
    using System;
    using MessagePack;
    
    
    /// <summary>
    /// Writes MapHistoryData as a map with one key, using the same key-table scheme as the other
    /// string-keyed formatters.
    /// </summary>
    public sealed class MapHistoryDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MapHistoryData> {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        
        private readonly byte[][] ____stringByteKeys;
        
        public MapHistoryDataFormatter() {
            global::MessagePack.Internal.AutomataDictionary __6 = new global::MessagePack.Internal.AutomataDictionary();
            __6.Add("_mapList", 0);
            this.____keyMapping = __6;
            this.____stringByteKeys = new byte[][] {
                    MessagePackBinary.GetEncodedStringBytes("_mapList")};
        }
        
        public int Serialize(ref byte[] bytes, int offset, global::App.MapHistoryData value, global::MessagePack.IFormatterResolver formatterResolver) {
            if ((value == null)) {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }
            int startOffset = offset;
            // The count 1 must match the single key/value pair written below, and it fits the
            // one-byte fixmap header.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.MapHistoryData.Map>>().Serialize(ref bytes, offset, value._mapList, formatterResolver);
            return (offset - startOffset);
        }
        
        public global::App.MapHistoryData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) {
                readSize = 1;
                return null;
            }
            int startOffset = offset;
            int length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;
            global::System.Collections.Generic.List<global::App.MapHistoryData.Map> __mapList__ = default(global::System.Collections.Generic.List<global::App.MapHistoryData.Map>);
            for (int i = 0; (i < length); offset += readSize, i++) {
                ArraySegment<byte> stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                // The continue still advances offset, because the loop's increment clause adds
                // readSize. That way an unknown key's value, measured by ReadNextBlock, is skipped
                // before the next key is read.
                int key = 0; if (!____keyMapping.TryGetValueSafe(stringKey, out key)) { readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset); continue; }

                switch (key) {
                    case 0:
                        __mapList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.MapHistoryData.Map>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
            }
            readSize = (offset - startOffset);
            global::App.MapHistoryData __result = new global::App.MapHistoryData();
            __result._mapList = __mapList__;
            return __result;
        }
    }
}
