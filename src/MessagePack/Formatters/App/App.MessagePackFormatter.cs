/*
 * Converts the app's inventory, shop-unlock and arena records to and from MessagePack bytes, with
 * one formatter class per record type. Four of them (Item, OpenProduct, Battle, Rank) write a
 * fixed-length array in which each position stands for one field. The other four (MapFixedFIFO,
 * Inventory, ShopOpenData, AreanaData) write a map keyed by field-name strings. Every Serialize
 * appends at offset into a buffer that can be replaced through ref and returns the number of bytes
 * it wrote; every Deserialize reports the bytes it consumed through readSize and builds the object
 * only after the whole record has been read. Nested members go through whatever formatter the
 * resolver returns for their type, and the only state a formatter holds is the read-only key
 * tables its constructor fills.
 */
namespace MessagePack.Formatters.App
{
    /// <summary>
    /// Writes an Item as a 3-element array in the order ID, __num, newMark. These positions are the
    /// wire contract, so reordering them or inserting a field in the middle makes stored data
    /// decode into the wrong members.
    /// </summary>
    public sealed class Inventory_ItemFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.Inventory.Item>
    {

        public Inventory_ItemFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.Inventory.Item value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null Item becomes the single MessagePack nil byte, and WriteNil's result is
            // returned directly as the byte count.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The fixed-array form packs the element count into one header byte, which MessagePack
            // allows only for 0 to 15 elements; 3 is well within that.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            // ID and __num are written by the resolver's formatters for their types, and each call
            // returns the bytes it appended, which keeps offset at the end of the written data.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Item>().Serialize(ref bytes, offset, value.ID, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value.__num, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.newMark);
            // Example: with a 1-byte header, a 1-byte ID, a 5-byte __num and a 1-byte boolean,
            // this returns 8.
            return offset - startOffset;
        }

        public global::App.Inventory.Item Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Nil takes exactly one byte, hence readSize = 1, and the caller gets null instead of
            // an Item.
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // length is taken from the data, not from the 3 that Serialize writes, so both shorter
            // and longer arrays are accepted.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // These locals start at their defaults, so an array with fewer than 3 elements leaves
            // the missing trailing members at the enum default, zero or false.
            var __ID__ = default(global::App.MasterEnum.Item);
            var __newMark__ = default(bool);
            var ____num = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);

            for (int i = 0; i < length; i++)
            {
                // Cases are matched by value, not by the order they are listed in: position 1 is
                // __num and position 2 is newMark, the same order Serialize uses.
                switch (i)
                {
                    case 0:
                        __ID__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Item>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __newMark__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 1:
                        ____num = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Any element past position 2 is skipped whole. ReadNextBlock returns that
                        // element's encoded size, so data carrying extra trailing fields still
                        // reads.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                // Every branch sets readSize to the size of the element it handled, and this line
                // is what moves offset from one element to the next.
                offset += readSize;
            }

            // readSize is reused here as the total consumed, array header included, so the caller
            // can advance past the whole Item.
            readSize = offset - startOffset;
            // The Item is created through its parameterless constructor only after parsing is
            // done, and then all three members are assigned. Any value the constructor gives these
            // members is therefore replaced by the decoded value or the default.
            var ____result = new global::App.Inventory.Item();
            ____result.ID = __ID__;
            ____result.newMark = __newMark__;
            ____result.__num = ____num;
            return ____result;
        }
    }

    /// <summary>
    /// Writes a MapFixedFIFO as a map of three named entries, so on read the fields are matched by
    /// name rather than by position.
    /// </summary>
    public sealed class Inventory_MapFixedFIFOFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.Inventory.MapFixedFIFO>
    {
        /// <summary>
        /// Maps each known key name to the case number used in Deserialize; these numbers must
        /// agree with the switch there.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        /// <summary>
        /// The key names, encoded once as MessagePack strings and stored in the same index order as
        /// the numbers in ____keyMapping, let Serialize copy each key with WriteRaw instead of
        /// encoding a string on every call.
        /// </summary>
        readonly byte[][] ____stringByteKeys;

        public Inventory_MapFixedFIFOFormatter()
        {
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "_uidArray", 0 },
                { "_head", 1 },
                { "_count", 2 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_uidArray"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_head"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_count"), 
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.Inventory.MapFixedFIFO value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The map header counts key/value pairs, not single values: 3 pairs here means six
            // MessagePack values follow.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 3);
            // Each key is written as its pre-encoded bytes. For example, "_head" is 5 ASCII bytes
            // plus a one-byte string header, 6 bytes in all.
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // _uidArray goes through the resolver's string[] formatter, whose return value moves
            // offset past the whole array.
            offset += formatterResolver.GetFormatterWithVerify<string[]>().Serialize(ref bytes, offset, value._uidArray, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // WriteInt32 picks the shortest integer form, so a _head of 3 costs one byte, while
            // large or negative values take more.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value._head);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value._count);
            return offset - startOffset;
        }

        public global::App.Inventory.MapFixedFIFO Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // length is the number of pairs actually present in the data, which may differ from 3.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // A member whose key is absent from the data keeps its default here: a null array, or
            // 0.
            var __uidArray__ = default(string[]);
            var ___head__ = default(int);
            var ___count__ = default(int);

            for (int i = 0; i < length; i++)
            {
                // ReadStringSegment yields the key's bytes without building a string, and readSize
                // covers the key's header and bytes together.
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // An unknown key, for example one from a renamed member, is not an error: its
                // value is skipped and reading goes on.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    // If a key appears twice, the later value wins, because each case simply
                    // reassigns its local.
                    switch (key)
                    {
                        case 0:
                            __uidArray__ = formatterResolver.GetFormatterWithVerify<string[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            ___head__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                            break;
                        case 2:
                            ___count__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // After any branch, readSize is the size of the value, so offset lands on the next
                // key.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // If a key name in the table changes while existing data still uses the old one, that
            // data takes the unknown-key path and the member comes back as its default.
            var ____result = new global::App.Inventory.MapFixedFIFO();
            ____result._uidArray = __uidArray__;
            ____result._head = ___head__;
            ____result._count = ___count__;
            return ____result;
        }
    }

    /// <summary>
    /// Writes an Inventory as a five-entry map keyed by name. Its values are collections and a
    /// nested MapFixedFIFO, each written by the resolver's formatter for that type.
    /// </summary>
    public sealed class InventoryFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.Inventory>
    {
        /// <summary>
        /// Key numbers 0 to 4 must line up both with the switch in Deserialize and with the indexes
        /// into ____stringByteKeys that Serialize uses.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public InventoryFormatter()
        {
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "_rodList", 0 },
                { "_itemDict", 1 },
                { "_mapList", 2 },
                { "_sharedMapBlackList", 3 },
                { "_contractItemByPosition", 4 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_rodList"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_itemDict"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_mapList"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_sharedMapBlackList"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_contractItemByPosition"), 
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.Inventory value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // 5 pairs fit the one-byte fixmap header, which can express at most 15.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 5);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.Inventory.Rod>>().Serialize(ref bytes, offset, value._rodList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // _itemDict is a Dictionary<int, Item>, so the Item values inside it are written by
            // whatever formatter the resolver returns for Item.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.Inventory.Item>>().Serialize(ref bytes, offset, value._itemDict, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.MapData>>().Serialize(ref bytes, offset, value._mapList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[3]);
            // _sharedMapBlackList nests a whole map inside this one, and the length returned by
            // its formatter is what lets offset step past it correctly.
            offset += formatterResolver.GetFormatterWithVerify<global::App.Inventory.MapFixedFIFO>().Serialize(ref bytes, offset, value._sharedMapBlackList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[4]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.MasterEnum.ContractItem>>().Serialize(ref bytes, offset, value._contractItemByPosition, formatterResolver);
            return offset - startOffset;
        }

        public global::App.Inventory Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // All five members stay null when their key is absent. Because the fields are assigned
            // after construction, this also overrides any collection the Inventory constructor
            // creates.
            var ___rodList__ = default(global::System.Collections.Generic.List<global::App.Inventory.Rod>);
            var ___itemDict__ = default(global::System.Collections.Generic.Dictionary<int, global::App.Inventory.Item>);
            var ___mapList__ = default(global::System.Collections.Generic.List<global::App.MapData>);
            var ___sharedMapBlackList__ = default(global::App.Inventory.MapFixedFIFO);
            var ___contractItemByPosition__ = default(global::System.Collections.Generic.Dictionary<int, global::App.MasterEnum.ContractItem>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // The lookup compares raw key bytes, so a key must match exactly, including letter
                // case.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            ___rodList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.Inventory.Rod>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            ___itemDict__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.Inventory.Item>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            ___mapList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.MapData>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 3:
                            // If the resolver returns Inventory_MapFixedFIFOFormatter, a nil value
                            // here yields null with readSize 1, as in that class's Deserialize.
                            ___sharedMapBlackList__ = formatterResolver.GetFormatterWithVerify<global::App.Inventory.MapFixedFIFO>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 4:
                            ___contractItemByPosition__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.MasterEnum.ContractItem>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advancing by readSize after each value keeps the next ReadStringSegment aligned
                // on a key.
                offset += readSize;
            }

            // The total is the map header plus the sum of every key and value size read in the
            // loop.
            readSize = offset - startOffset;
            var ____result = new global::App.Inventory();
            ____result._rodList = ___rodList__;
            ____result._itemDict = ___itemDict__;
            ____result._mapList = ___mapList__;
            ____result._sharedMapBlackList = ___sharedMapBlackList__;
            ____result._contractItemByPosition = ___contractItemByPosition__;
            return ____result;
        }
    }

    /// <summary>
    /// Writes an OpenProduct as a 2-element array, with masterID at position 0 and newMark at
    /// position 1.
    /// </summary>
    public sealed class ShopOpenData_OpenProductFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ShopOpenData.OpenProduct>
    {

        public ShopOpenData_OpenProductFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ShopOpenData.OpenProduct value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            // A masterID from 0 to 127 takes one byte; larger or negative values take up to five.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.masterID);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.newMark);
            return offset - startOffset;
        }

        public global::App.ShopOpenData.OpenProduct Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Any element count is accepted: fewer than 2 leaves defaults, and extra elements are
            // skipped by the default case.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __masterID__ = default(int);
            var __newMark__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __masterID__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 1:
                        __newMark__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Fields are set after construction, so a missing newMark comes back false even if the
            // type's constructor sets it otherwise.
            var ____result = new global::App.ShopOpenData.OpenProduct();
            ____result.masterID = __masterID__;
            ____result.newMark = __newMark__;
            return ____result;
        }
    }

    /// <summary>
    /// Writes ShopOpenData as an eight-entry map: four boolean flags followed by four lists of
    /// OpenProduct.
    /// </summary>
    public sealed class ShopOpenDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ShopOpenData>
    {
        /// <summary>
        /// Numbers 0 to 7 follow the key order that Serialize writes, and the switch in Deserialize
        /// relies on the same numbering.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public ShopOpenDataFormatter()
        {
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "existsAnyNewRod", 0 },
                { "existsAnyNewFood", 1 },
                { "existsAnyNewAbility", 2 },
                { "existsAnyNewSpecial", 3 },
                { "openedRodList", 4 },
                { "openedFoodList", 5 },
                { "openedAbilityList", 6 },
                { "openedSpecialList", 7 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("existsAnyNewRod"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("existsAnyNewFood"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("existsAnyNewAbility"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("existsAnyNewSpecial"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("openedRodList"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("openedFoodList"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("openedAbilityList"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("openedSpecialList"), 
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ShopOpenData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The one-byte fixmap form can only express 0 to 15 pairs, and 8 is within that.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 8);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // Each boolean is a single byte, so each flag entry costs its key bytes plus one.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.existsAnyNewRod);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.existsAnyNewFood);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.existsAnyNewAbility);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[3]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.existsAnyNewSpecial);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[4]);
            // All four lists have the same element type, so each one is written through the
            // resolver's List<OpenProduct> formatter.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Serialize(ref bytes, offset, value.openedRodList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[5]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Serialize(ref bytes, offset, value.openedFoodList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[6]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Serialize(ref bytes, offset, value.openedAbilityList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[7]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Serialize(ref bytes, offset, value.openedSpecialList, formatterResolver);
            return offset - startOffset;
        }

        public global::App.ShopOpenData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // Absent flags read as false and absent lists as null.
            var ___existsAnyNewRod__ = default(bool);
            var ___existsAnyNewFood__ = default(bool);
            var ___existsAnyNewAbility__ = default(bool);
            var ___existsAnyNewSpecial__ = default(bool);
            var ___openedRodList__ = default(global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>);
            var ___openedFoodList__ = default(global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>);
            var ___openedAbilityList__ = default(global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>);
            var ___openedSpecialList__ = default(global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // Unknown keys have their values skipped with ReadNextBlock, so a map with extra
                // entries still reads.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            ___existsAnyNewRod__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 1:
                            ___existsAnyNewFood__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 2:
                            ___existsAnyNewAbility__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 3:
                            ___existsAnyNewSpecial__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 4:
                            // Each list's formatter reports its full encoded size through
                            // readSize, including every OpenProduct inside it.
                            ___openedRodList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 5:
                            ___openedFoodList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 6:
                            ___openedAbilityList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 7:
                            ___openedSpecialList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // The object is built only after the loop, so a failure partway through the data never
            // yields a partly filled ShopOpenData.
            var ____result = new global::App.ShopOpenData();
            ____result.existsAnyNewRod = ___existsAnyNewRod__;
            ____result.existsAnyNewFood = ___existsAnyNewFood__;
            ____result.existsAnyNewAbility = ___existsAnyNewAbility__;
            ____result.existsAnyNewSpecial = ___existsAnyNewSpecial__;
            ____result.openedRodList = ___openedRodList__;
            ____result.openedFoodList = ___openedFoodList__;
            ____result.openedAbilityList = ___openedAbilityList__;
            ____result.openedSpecialList = ___openedSpecialList__;
            return ____result;
        }
    }

    /// <summary>
    /// Writes a Battle as a 3-element array with areanaID, cleared and firstRwdItemIndex in that
    /// position order.
    /// </summary>
    public sealed class AreanaData_BattleFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AreanaData.Battle>
    {

        public AreanaData_BattleFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.AreanaData.Battle value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            // areanaID is written by the resolver's formatter for the Areana type rather than
            // directly as an integer.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Areana>().Serialize(ref bytes, offset, value.areanaID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.cleared);
            // A negative firstRwdItemIndex is written in a signed integer form, and ReadInt32
            // reads it back.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.firstRwdItemIndex);
            return offset - startOffset;
        }

        public global::App.AreanaData.Battle Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // An array shorter than 3 leaves the trailing members at their defaults, and a longer
            // one has its extra elements skipped.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __areanaID__ = default(global::App.MasterEnum.Areana);
            var __cleared__ = default(bool);
            var __firstRwdItemIndex__ = default(int);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __areanaID__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Areana>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __cleared__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 2:
                        __firstRwdItemIndex__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Members are assigned after construction, so values missing from the data override
            // whatever the constructor set.
            var ____result = new global::App.AreanaData.Battle();
            ____result.areanaID = __areanaID__;
            ____result.cleared = __cleared__;
            ____result.firstRwdItemIndex = __firstRwdItemIndex__;
            return ____result;
        }
    }

    /// <summary>
    /// Writes a Rank as a 3-element array: two booleans followed by a list of Battle.
    /// </summary>
    public sealed class AreanaData_RankFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AreanaData.Rank>
    {

        public AreanaData_RankFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.AreanaData.Rank value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.opened);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.complete);
            // battleList goes through the resolver's List<Battle> formatter, and offset moves by
            // the full size it reports.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.AreanaData.Battle>>().Serialize(ref bytes, offset, value.battleList, formatterResolver);
            return offset - startOffset;
        }

        public global::App.AreanaData.Rank Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __opened__ = default(bool);
            var __complete__ = default(bool);
            // battleList is the last position, so a Rank read from a 2-element array gets a null
            // battleList.
            var __battleList__ = default(global::System.Collections.Generic.List<global::App.AreanaData.Battle>);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __opened__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 1:
                        __complete__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 2:
                        // readSize here covers the whole encoded list, so the next position starts
                        // right after it.
                        __battleList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.AreanaData.Battle>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Assignment happens after construction, so defaults for missing positions replace any
            // constructor values.
            var ____result = new global::App.AreanaData.Rank();
            ____result.opened = __opened__;
            ____result.complete = __complete__;
            ____result.battleList = __battleList__;
            return ____result;
        }
    }

    /// <summary>
    /// Writes AreanaData as a two-entry map holding the ranks array and the newOpened flag.
    /// </summary>
    public sealed class AreanaDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AreanaData>
    {
        /// <summary>
        /// Key numbers 0 and 1 match both the switch in Deserialize and the indexes into
        /// ____stringByteKeys.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public AreanaDataFormatter()
        {
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "ranks", 0 },
                { "newOpened", 1 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("ranks"), 
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("newOpened"), 
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.AreanaData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // 2 pairs fit the one-byte fixmap header.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // ranks goes through the resolver's Rank[] formatter, and offset moves by whatever
            // size it reports.
            offset += formatterResolver.GetFormatterWithVerify<global::App.AreanaData.Rank[]>().Serialize(ref bytes, offset, value.ranks, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.newOpened);
            return offset - startOffset;
        }

        public global::App.AreanaData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // A missing ranks entry leaves null, and a missing newOpened entry leaves false.
            var ___ranks__ = default(global::App.AreanaData.Rank[]);
            var ___newOpened__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // An unrecognised key has its value skipped, so only "ranks" and "newOpened"
                // affect the result.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            ___ranks__ = formatterResolver.GetFormatterWithVerify<global::App.AreanaData.Rank[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            ___newOpened__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Both members are assigned after construction, so absent entries override any
            // constructor values.
            var ____result = new global::App.AreanaData();
            ____result.ranks = ___ranks__;
            ____result.newOpened = ___newOpened__;
            return ____result;
        }
    }
}
