// MessagePack formatters of the save data that MessagePackGenerated.cs names, written like their generated siblings.
#pragma warning disable 618
#pragma warning disable 612

namespace MessagePack.Formatters.App
{
    /// <summary>
    /// Writes ChampionshipData.Battle as a three-element array whose positions, not names, identify
    /// the fields: 0 is ID, 1 is cleared, 2 is firstRwdItemIndex. Reordering them would make
    /// existing data read into the wrong fields. A new field must be appended at index 3 and added
    /// to both methods and to the header count.
    /// </summary>
    public sealed class ChampionshipData_BattleFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ChampionshipData.Battle>
    {
        /// <summary>
        /// Holds no state, so a single instance can serve every call.
        /// </summary>
        public ChampionshipData_BattleFormatter()
        {
        }

        /// <summary>
        /// Returns the number of bytes written from offset. The buffer is passed by ref because the
        /// write helpers may replace it with a larger array when it runs out of room.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::App.ChampionshipData.Battle value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null Battle becomes one nil byte, and the method returns 1.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // A fixarray header holds counts up to 15 in one byte. The count here must equal the
            // three writes that follow, or readers will misalign.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            // The enum goes through the resolver rather than a direct integer write, so its stored
            // form is whatever formatter is registered for ChampionShip. GetFormatterWithVerify
            // fails if none is.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.ChampionShip>().Serialize(ref bytes, offset, value.ID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.cleared);
            // WriteInt32 picks the shortest integer form. An index of 2 takes one byte, and 300
            // takes three.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.firstRwdItemIndex);
            // For cleared = true and firstRwdItemIndex = 2, the result is 1 header byte + the
            // enum's bytes + 1 + 1.
            return offset - startOffset;
        }

        /// <summary>
        /// Reads back what Serialize wrote and reports the bytes consumed through readSize. The
        /// caller uses readSize to step to the next value.
        /// </summary>
        public global::App.ChampionshipData.Battle Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Nil is one byte, so readSize is 1 and the result is null, mirroring the null case of
            // Serialize.
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The stored element count drives the loop, so an array shorter or longer than three
            // is still accepted.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Locals start at their defaults. A field whose position is missing from the data
            // keeps that default.
            var __ID__ = default(global::App.MasterEnum.ChampionShip);
            var __cleared__ = default(bool);
            var __firstRwdItemIndex__ = default(int);

            for (int i = 0; i < length; i++)
            {
                // The element's index selects its field, and every case sets readSize to the size
                // it consumed.
                switch (i)
                {
                    case 0:
                        __ID__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.ChampionShip>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __cleared__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 2:
                        __firstRwdItemIndex__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    default:
                        // Elements past index 2 are skipped whole, including any nested content,
                        // so data with extra trailing fields still reads.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                // Advances past the element just read or skipped, whichever branch set readSize.
                offset += readSize;
            }

            // Replaces the last element's size with the total consumed since startOffset, header
            // included.
            readSize = offset - startOffset;
            // The object is built only after the whole array is read. The three serialized fields
            // always take the read values, replacing anything the constructor set.
            var ____result = new global::App.ChampionshipData.Battle();
            ____result.ID = __ID__;
            ____result.cleared = __cleared__;
            ____result.firstRwdItemIndex = __firstRwdItemIndex__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout with four positions: opened, complete, battleList, everCompleteStat. The list
    /// of Battle values is handed to the resolver's formatter for List&lt;Battle&gt;, so nesting
    /// depth follows the data.
    /// </summary>
    public sealed class ChampionshipData_CategoryFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ChampionshipData.Category>
    {
        public ChampionshipData_CategoryFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ChampionshipData.Category value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null Category is stored as a single nil byte.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The four entries announced here must match the four writes below, in this order.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.opened);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.complete);
            // MessagePack's list formatter writes nil for a null list, so a missing battleList
            // reads back as null, not as an empty list.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ChampionshipData.Battle>>().Serialize(ref bytes, offset, value.battleList, formatterResolver);
            // everCompleteStat is last at index 3, so it is the element lost first when data holds
            // a shorter array.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.everCompleteStat);
            return offset - startOffset;
        }

        /// <summary>
        /// Mirrors Serialize position by position. The four locals are copied onto a new Category
        /// only after the loop.
        /// </summary>
        public global::App.ChampionshipData.Category Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // With a stored length of 3, index 3 is never visited and everCompleteStat stays
            // false.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __opened__ = default(bool);
            var __complete__ = default(bool);
            // battleList defaults to null, so data without element 2 leaves the category with no
            // list object.
            var __battleList__ = default(global::System.Collections.Generic.List<global::App.ChampionshipData.Battle>);
            var __everCompleteStat__ = default(bool);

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
                        // Each Battle inside the list is read by the list formatter, which
                        // advances by its own readSize. The value set here covers the whole list.
                        __battleList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.ChampionshipData.Battle>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __everCompleteStat__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // An element at index 4 or above is skipped without touching the result.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // readSize becomes the size of the whole Category, including its nested list.
            readSize = offset - startOffset;
            // All four fields are assigned from the locals, so constructor defaults do not survive
            // for them.
            var ____result = new global::App.ChampionshipData.Category();
            ____result.opened = __opened__;
            ____result.complete = __complete__;
            ____result.battleList = __battleList__;
            ____result.everCompleteStat = __everCompleteStat__;
            return ____result;
        }
    }

    /// <summary>
    /// ChampionshipData uses map layout. Each field is stored under its name, so entries can be
    /// read in any order and unknown names are skipped. Each entry costs its key bytes, and a new
    /// field can be added without moving existing ones.
    /// </summary>
    public sealed class ChampionshipDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ChampionshipData>
    {
        /// <summary>
        /// Maps each key's UTF-8 bytes to the case number used in Deserialize. These numbers must
        /// stay in step with the switch there.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        /// <summary>
        /// Pre-encoded keys, each a complete MessagePack string with header and UTF-8 bytes. They
        /// are indexed in the same order as the case numbers, so Serialize copies them without
        /// encoding per call.
        /// </summary>
        readonly byte[][] ____stringByteKeys;

        public ChampionshipDataFormatter()
        {
            // Both tables are built once per formatter instance and only read afterwards.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "newOpened", 0 },
                { "_categoryByRaceCategory", 1 },
            };

            // "newOpened" is 9 bytes of UTF-8, so its stored key is 10 bytes with the one-byte
            // fixstr header. "_categoryByRaceCategory" is 23 bytes and becomes 24.
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("newOpened"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("_categoryByRaceCategory"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ChampionshipData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null ChampionshipData becomes one nil byte.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Two map entries. The count must match the key/value pairs written below.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
            // WriteRaw copies the pre-encoded key as it is. Writing a key without its value, or a
            // value without its key, would shift every later entry.
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.newOpened);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // The int-keyed dictionary is delegated to the resolver. Each Category value is then
            // written by the formatter registered for Category.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.ChampionshipData.Category>>().Serialize(ref bytes, offset, value._categoryByRaceCategory, formatterResolver);
            return offset - startOffset;
        }

        /// <summary>
        /// Matches entries by name, so the order in which Serialize wrote them does not matter
        /// here.
        /// </summary>
        public global::App.ChampionshipData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The map's entry count bounds the loop, and each entry is a key string followed by
            // its value.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            var __newOpened__ = default(bool);
            var ___categoryByRaceCategory__ = default(global::System.Collections.Generic.Dictionary<int, global::App.ChampionshipData.Category>);

            for (int i = 0; i < length; i++)
            {
                // The key is read as a raw byte segment and matched against ____keyMapping without
                // building a string. The offset moves past the key before the value is read.
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // An unknown key, such as one left by a renamed field, has its value skipped
                // whole. Renaming a key therefore makes existing data read as the default for that
                // field.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    // readSize still holds the key's length here, so it is replaced by the skipped
                    // value's length before the shared offset step.
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    // The case number comes from ____keyMapping, not from the entry's position.
                    switch (key)
                    {
                        case 0:
                            __newOpened__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 1:
                            ___categoryByRaceCategory__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.ChampionshipData.Category>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            // Reached only if ____keyMapping holds a number with no case here.
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // One step covers the value, whether it was read, skipped as unknown or skipped by
                // the default case.
                offset += readSize;
            }

            // Total bytes of the map, header, keys and values.
            readSize = offset - startOffset;
            // A missing "_categoryByRaceCategory" leaves the dictionary null on the result,
            // whatever the constructor assigned.
            var ____result = new global::App.ChampionshipData();
            ____result.newOpened = __newOpened__;
            ____result._categoryByRaceCategory = ___categoryByRaceCategory__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout for one achievement's progress: progress, progressMax, beforeLevelProgressMax
    /// and received, in that order.
    /// </summary>
    public sealed class AchievementData_ProgressFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AchievementData.Progress>
    {
        public AchievementData_ProgressFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.AchievementData.Progress value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null Progress, for example a null value inside the progressByID dictionary, is
            // stored as nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // For progress 3, progressMax 10, beforeLevelProgressMax 5 and received false, the
            // encoding is 5 bytes: this header, three one-byte fixints and one bool.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 4);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.progress);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.progressMax);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.beforeLevelProgressMax);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.received);
            return offset - startOffset;
        }

        public global::App.AchievementData.Progress Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // A stored length shorter than 4 leaves the trailing counters at 0 and received false.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __progress__ = default(int);
            var __progressMax__ = default(int);
            var __beforeLevelProgressMax__ = default(int);
            var __received__ = default(bool);

            // Each position is read with ReadInt32 or ReadBoolean, which accept any compact form
            // the writer chose.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __progress__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 1:
                        __progressMax__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 2:
                        __beforeLevelProgressMax__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 3:
                        __received__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Positions past 3 are skipped, so a longer array from richer data still
                        // loads these four fields.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // The size reported is the whole array, so the caller can step to the next dictionary
            // entry.
            readSize = offset - startOffset;
            // All four fields are overwritten from the locals.
            var ____result = new global::App.AchievementData.Progress();
            ____result.progress = __progress__;
            ____result.progressMax = __progressMax__;
            ____result.beforeLevelProgressMax = __beforeLevelProgressMax__;
            ____result.received = __received__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout with keys "progressByID" and "newMark". The first holds a dictionary of Progress
    /// arrays keyed by int.
    /// </summary>
    public sealed class AchievementDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AchievementData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public AchievementDataFormatter()
        {
            // Case 0 is progressByID and case 1 is newMark. These numbers are the only link to the
            // switch in Deserialize.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "progressByID", 0 },
                { "newMark", 1 },
            };

            // The same two names in the same order, so index 0 here and case 0 there mean the same
            // field.
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("progressByID"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("newMark"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.AchievementData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Two entries, progressByID first. Readers do not depend on this order, because they
            // look each key up.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // The dictionary, null included, is handed to the resolver's formatter, which decides
            // its encoding. Each Progress inside is written by the formatter registered for it.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.AchievementData.Progress>>().Serialize(ref bytes, offset, value.progressByID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // newMark is a single bool, one byte after its key.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.newMark);
            return offset - startOffset;
        }

        public global::App.AchievementData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The count read here is 2 for data written above, but any count is handled.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            var __progressByID__ = default(global::System.Collections.Generic.Dictionary<int, global::App.AchievementData.Progress>);
            var __newMark__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                // The key is compared as raw bytes. A key differing only in letter case counts as
                // unknown and is skipped.
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    // The skipped value may be a whole nested structure. ReadNextBlock measures it
                    // completely so the next key is found.
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            // This one call reads the dictionary and every nested Progress, with
                            // readSize covering all of it.
                            __progressByID__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.AchievementData.Progress>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __newMark__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past the value read or skipped in this pass.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // A missing "progressByID" key leaves progressByID null on the result.
            var ____result = new global::App.AchievementData();
            ____result.progressByID = __progressByID__;
            ____result.newMark = __newMark__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout with two ints: totalBattle, then totalWin.
    /// </summary>
    public sealed class DragonData_BattleResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.DragonData.BattleResult>
    {
        public DragonData_BattleResultFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.DragonData.BattleResult value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null BattleResult is stored as nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Two entries, so the header is a single byte.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.totalBattle);
            // totalBattle 200 and totalWin 50 take 1 header byte, 2 bytes for 200 (above the 127
            // fixint limit) and 1 byte for 50, 4 bytes in all.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.totalWin);
            return offset - startOffset;
        }

        public global::App.DragonData.BattleResult Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // A stored length of 1 leaves totalWin at 0.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __totalBattle__ = default(int);
            var __totalWin__ = default(int);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __totalBattle__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 1:
                        __totalWin__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    default:
                        // Positions past 1 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Reports the full array size.
            readSize = offset - startOffset;
            // Both counters are set from the locals.
            var ____result = new global::App.DragonData.BattleResult();
            ____result.totalBattle = __totalBattle__;
            ____result.totalWin = __totalWin__;
            return ____result;
        }
    }

    /// <summary>
    /// A one-element array around __ID, an ObscuredShort. A field added later would take index 1
    /// and leave __ID at position 0.
    /// </summary>
    public sealed class DragonData_AbilityDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.DragonData.AbilityData>
    {
        public DragonData_AbilityDataFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.DragonData.AbilityData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null AbilityData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 1);
            // The ObscuredShort goes through the resolver, so its stored shape is that
            // formatter's, not a plain short.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value.__ID, formatterResolver);
            return offset - startOffset;
        }

        public global::App.DragonData.AbilityData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // A missing element leaves __ID at the struct's default.
            var ____ID__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        // The resolver's ObscuredShort formatter reports how many bytes its
                        // structure took.
                        ____ID__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Elements after index 0 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            var ____result = new global::App.DragonData.AbilityData();
            // __ID is always overwritten, even when the data had no element 0.
            ____result.__ID = ____ID__;
            return ____result;
        }
    }

    /// <summary>
    /// A one-element array holding the __ary array of ObscuredShort values.
    /// </summary>
    public sealed class DragonData_SpecialsFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.DragonData.Specials>
    {
        public DragonData_SpecialsFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.DragonData.Specials value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null Specials object becomes nil, which is distinct from a Specials whose __ary is
            // null.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 1);
            // The whole array is delegated to the resolver, and a null __ary is passed on
            // unchanged.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]>().Serialize(ref bytes, offset, value.__ary, formatterResolver);
            return offset - startOffset;
        }

        public global::App.DragonData.Specials Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Stays null when the data has no element 0, so callers then see a null __ary rather
            // than an empty array.
            var ____ary__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        // Reads every ObscuredShort element in one call.
                        ____ary__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            var ____result = new global::App.DragonData.Specials();
            // __ary receives the array read, or null.
            ____result.__ary = ____ary__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout for seventeen ObscuredInt counters, each stored under its field name. Every value
    /// uses the same resolver-provided formatter, so all seventeen share one encoding.
    /// </summary>
    public sealed class RecordDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.RecordData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public RecordDataFormatter()
        {
            // Case numbers 0 to 16 follow the order of this list. They must match the switch below
            // and the indices into ____stringByteKeys.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "bredNum", 0 },
                { "adventureNum", 1 },
                { "mapUseNum", 2 },
                { "mapGetNum", 3 },
                { "mapShareNum", 4 },
                { "advTapNum", 5 },
                { "appearBalloonNum", 6 },
                { "appearRareBalloonNum", 7 },
                { "balloonTapNum", 8 },
                { "earnMoney", 9 },
                { "achievedNum", 10 },
                { "maxGaveDamage", 11 },
                { "battleNum", 12 },
                { "winNum", 13 },
                { "PvPNum", 14 },
                { "battlePoint", 15 },
                { "championTurn", 16 },
            };

            // The same seventeen names in the same order as ____keyMapping: index 9 here is
            // "earnMoney", and so is case 9.
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("bredNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("adventureNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("mapUseNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("mapGetNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("mapShareNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("advTapNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("appearBalloonNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("appearRareBalloonNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("balloonTapNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("earnMoney"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("achievedNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("maxGaveDamage"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("battleNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("winNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("PvPNum"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("battlePoint"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("championTurn"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.RecordData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null RecordData becomes one nil byte.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Seventeen entries exceed the fifteen a fixmap header can hold, so WriteMapHeader is
            // used and picks the three-byte map16 form. The other map formatters in this namespace
            // stay within fixmap.
            offset += global::MessagePack.MessagePackBinary.WriteMapHeader(ref bytes, offset, 17);
            // Each pair is a raw key followed by its counter. The index into ____stringByteKeys
            // must match the field written after it, or the counter lands under another name.
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.bredNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.adventureNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.mapUseNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[3]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.mapGetNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[4]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.mapShareNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[5]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.advTapNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[6]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.appearBalloonNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[7]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.appearRareBalloonNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[8]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.balloonTapNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[9]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.earnMoney, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[10]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.achievedNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[11]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.maxGaveDamage, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[12]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.battleNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[13]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.winNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[14]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.PvPNum, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[15]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.battlePoint, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[16]);
            // Last of the seventeen pairs. The header count must change with any pair added or
            // removed.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.championTurn, formatterResolver);
            // The total includes the three-byte header, seventeen keys and seventeen values.
            return offset - startOffset;
        }

        public global::App.RecordData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // ReadMapHeader accepts both fixmap and map16, so this reads 17 for data written
            // above.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // All seventeen locals start at the ObscuredInt default, which a counter missing from
            // the data keeps.
            var __bredNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __adventureNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __mapUseNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __mapGetNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __mapShareNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __advTapNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __appearBalloonNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __appearRareBalloonNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __balloonTapNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __earnMoney__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __achievedNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __maxGaveDamage__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __battleNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __winNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __PvPNum__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __battlePoint__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __championTurn__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);

            // Entries are matched by name, so a map holding only some of the counters still loads.
            for (int i = 0; i < length; i++)
            {
                // Each key is read as bytes and looked up in ____keyMapping.
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // Unknown keys have their values skipped so the next key lines up.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    // Cases 0 to 16 mirror the order of ____keyMapping. Each one reads an
                    // ObscuredInt through the resolver.
                    switch (key)
                    {
                        case 0:
                            __bredNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __adventureNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            __mapUseNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 3:
                            __mapGetNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 4:
                            __mapShareNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 5:
                            __advTapNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 6:
                            __appearBalloonNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 7:
                            __appearRareBalloonNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 8:
                            __balloonTapNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 9:
                            __earnMoney__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 10:
                            __achievedNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 11:
                            __maxGaveDamage__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 12:
                            __battleNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 13:
                            __winNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 14:
                            __PvPNum__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 15:
                            __battlePoint__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 16:
                            __championTurn__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            // Reached only if ____keyMapping maps a name to a number above 16.
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past the counter just read or skipped.
                offset += readSize;
            }

            // Reports the whole map's size.
            readSize = offset - startOffset;
            // Every counter is assigned. If the data lacks, for example, "championTurn", that
            // counter gets the default instead of any value the constructor gave it.
            var ____result = new global::App.RecordData();
            ____result.bredNum = __bredNum__;
            ____result.adventureNum = __adventureNum__;
            ____result.mapUseNum = __mapUseNum__;
            ____result.mapGetNum = __mapGetNum__;
            ____result.mapShareNum = __mapShareNum__;
            ____result.advTapNum = __advTapNum__;
            ____result.appearBalloonNum = __appearBalloonNum__;
            ____result.appearRareBalloonNum = __appearRareBalloonNum__;
            ____result.balloonTapNum = __balloonTapNum__;
            ____result.earnMoney = __earnMoney__;
            ____result.achievedNum = __achievedNum__;
            ____result.maxGaveDamage = __maxGaveDamage__;
            ____result.battleNum = __battleNum__;
            ____result.winNum = __winNum__;
            ____result.PvPNum = __PvPNum__;
            ____result.battlePoint = __battlePoint__;
            ____result.championTurn = __championTurn__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout: two int-to-bool dictionaries, statusByID and newMarkByID, plus the gotNewMedal
    /// flag.
    /// </summary>
    public sealed class MedalDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MedalData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public MedalDataFormatter()
        {
            // Cases 0, 1 and 2 in the order statusByID, newMarkByID, gotNewMedal.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "statusByID", 0 },
                { "newMarkByID", 1 },
                { "gotNewMedal", 2 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("statusByID"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("newMarkByID"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("gotNewMedal"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MedalData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null MedalData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Three entries, in the order of ____stringByteKeys.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 3);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // statusByID and newMarkByID share a value type, so only the key bytes before each
            // tell them apart. Swapping the indices would swap the dictionaries on the next load.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Serialize(ref bytes, offset, value.statusByID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Serialize(ref bytes, offset, value.newMarkByID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            // gotNewMedal is one bool byte after its key.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.gotNewMedal);
            return offset - startOffset;
        }

        public global::App.MedalData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Reads the entry count, 3 for data written above.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // Both dictionaries default to null when their key is absent.
            var __statusByID__ = default(global::System.Collections.Generic.Dictionary<int, bool>);
            var __newMarkByID__ = default(global::System.Collections.Generic.Dictionary<int, bool>);
            var __gotNewMedal__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // Unknown keys are skipped along with their values.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            // The resolver's dictionary formatter reads every int/bool pair in one
                            // call.
                            __statusByID__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __newMarkByID__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            __gotNewMedal__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past each value in turn.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // All three fields are assigned from the locals.
            var ____result = new global::App.MedalData();
            ____result.statusByID = __statusByID__;
            ____result.newMarkByID = __newMarkByID__;
            ____result.gotNewMedal = __gotNewMedal__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout of four int-to-bool flag dictionaries: systemFlags, episodeFlags, tutorialFlags
    /// and eventFlags.
    /// </summary>
    public sealed class SystemFlagDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.SystemFlagData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public SystemFlagDataFormatter()
        {
            // Cases 0 to 3 in that order, shared with ____stringByteKeys below.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "systemFlags", 0 },
                { "episodeFlags", 1 },
                { "tutorialFlags", 2 },
                { "eventFlags", 3 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("systemFlags"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("episodeFlags"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("tutorialFlags"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("eventFlags"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.SystemFlagData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null SystemFlagData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Four entries. Each key must precede its own dictionary, because the four values have
            // the same type and cannot be told apart otherwise.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 4);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Serialize(ref bytes, offset, value.systemFlags, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Serialize(ref bytes, offset, value.episodeFlags, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Serialize(ref bytes, offset, value.tutorialFlags, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[3]);
            // Last pair. Changing the count of pairs means changing the header too.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Serialize(ref bytes, offset, value.eventFlags, formatterResolver);
            return offset - startOffset;
        }

        public global::App.SystemFlagData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The count bounds the loop, not the number of known fields.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // The four dictionaries each stay null when their key is missing.
            var __systemFlags__ = default(global::System.Collections.Generic.Dictionary<int, bool>);
            var __episodeFlags__ = default(global::System.Collections.Generic.Dictionary<int, bool>);
            var __tutorialFlags__ = default(global::System.Collections.Generic.Dictionary<int, bool>);
            var __eventFlags__ = default(global::System.Collections.Generic.Dictionary<int, bool>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // An unknown key's dictionary is skipped whole.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    // Because all four cases read the same type, a key mapped to the wrong case
                    // would load into the wrong dictionary without any error.
                    switch (key)
                    {
                        case 0:
                            __systemFlags__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __episodeFlags__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            __tutorialFlags__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 3:
                            __eventFlags__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, bool>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past the dictionary just read or skipped.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Every dictionary field is assigned, null included.
            var ____result = new global::App.SystemFlagData();
            ____result.systemFlags = __systemFlags__;
            ____result.episodeFlags = __episodeFlags__;
            ____result.tutorialFlags = __tutorialFlags__;
            ____result.eventFlags = __eventFlags__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout with a single entry, consumedNumByLimitLv, an int-to-int dictionary.
    /// </summary>
    public sealed class FoodConsumeDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.FoodConsumeData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public FoodConsumeDataFormatter()
        {
            // The one key maps to case 0.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "consumedNumByLimitLv", 0 },
            };

            // The key is 20 bytes of UTF-8, within the 31-byte fixstr limit, so its stored form is
            // 21 bytes.
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("consumedNumByLimitLv"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.FoodConsumeData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null FoodConsumeData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // One entry, so the fixmap header is a single byte.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // The dictionary, null included, is delegated to the resolver.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, int>>().Serialize(ref bytes, offset, value.consumedNumByLimitLv, formatterResolver);
            return offset - startOffset;
        }

        public global::App.FoodConsumeData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Any entry count is accepted, and keys other than consumedNumByLimitLv are skipped.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // Null when the key is missing, even though the map itself was read.
            var __consumedNumByLimitLv__ = default(global::System.Collections.Generic.Dictionary<int, int>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    // Skips the value of an unknown key.
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            // Reads the whole int-to-int dictionary in one call.
                            __consumedNumByLimitLv__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, int>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            var ____result = new global::App.FoodConsumeData();
            // The field is replaced with the value read, or null.
            ____result.consumedNumByLimitLv = __consumedNumByLimitLv__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout for six fields: goingOn, destinations, cancel, cancelDate, clearCountForPresent
    /// and lastUpdateClockTicks.
    /// </summary>
    public sealed class ADVDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ADVData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public ADVDataFormatter()
        {
            // Cases 0 to 5 follow this order and match ____stringByteKeys index for index.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "goingOn", 0 },
                { "destinations", 1 },
                { "cancel", 2 },
                { "cancelDate", 3 },
                { "clearCountForPresent", 4 },
                { "lastUpdateClockTicks", 5 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("goingOn"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("destinations"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("cancel"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("cancelDate"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("clearCountForPresent"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("lastUpdateClockTicks"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ADVData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null ADVData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Six entries, written in case order.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 6);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.goingOn);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // The Destination array is delegated to the resolver, so each element uses whatever
            // formatter is registered for Destination.
            offset += formatterResolver.GetFormatterWithVerify<global::App.ADVData.Destination[]>().Serialize(ref bytes, offset, value.destinations, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.cancel);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[3]);
            // cancelDate goes through the resolver's DateTime formatter, which decides how the
            // value is stored.
            offset += formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref bytes, offset, value.cancelDate, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[4]);
            // A compact int: 0 takes one byte, 1000 takes three.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.clearCountForPresent);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[5]);
            // WriteInt64 also picks the shortest form. A value above 4294967295 needs the 9-byte
            // 64-bit form, while 0 takes one byte.
            offset += global::MessagePack.MessagePackBinary.WriteInt64(ref bytes, offset, value.lastUpdateClockTicks);
            return offset - startOffset;
        }

        public global::App.ADVData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The entry count read here bounds the loop.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            var __goingOn__ = default(bool);
            // destinations stays null when its key is missing.
            var __destinations__ = default(global::App.ADVData.Destination[]);
            var __cancel__ = default(bool);
            // cancelDate defaults to DateTime's default value when its key is absent.
            var __cancelDate__ = default(global::System.DateTime);
            var __clearCountForPresent__ = default(int);
            // lastUpdateClockTicks defaults to 0.
            var __lastUpdateClockTicks__ = default(long);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // Keys not in ____keyMapping are skipped with their values.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            __goingOn__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 1:
                            // Reads the whole Destination array, including every nested element.
                            __destinations__ = formatterResolver.GetFormatterWithVerify<global::App.ADVData.Destination[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            __cancel__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 3:
                            __cancelDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 4:
                            __clearCountForPresent__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                            break;
                        case 5:
                            // ReadInt64 accepts any integer form, including the short ones
                            // WriteInt64 produced for small values.
                            __lastUpdateClockTicks__ = global::MessagePack.MessagePackBinary.ReadInt64(bytes, offset, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past the value read or skipped.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // All six fields are overwritten, so keys absent from the data reset their fields to
            // the defaults above.
            var ____result = new global::App.ADVData();
            ____result.goingOn = __goingOn__;
            ____result.destinations = __destinations__;
            ____result.cancel = __cancel__;
            ____result.cancelDate = __cancelDate__;
            ____result.clearCountForPresent = __clearCountForPresent__;
            ____result.lastUpdateClockTicks = __lastUpdateClockTicks__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout of two int-to-Status dictionaries: statusOfLocations at index 0, statusOfADVs
    /// at index 1.
    /// </summary>
    public sealed class ADVOpenDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ADVOpenData>
    {
        public ADVOpenDataFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ADVOpenData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null ADVOpenData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Two entries, one header byte.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            // Both dictionaries share a type, so only their positions tell them apart. Swapping
            // these two writes would swap them on load.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>>().Serialize(ref bytes, offset, value.statusOfLocations, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>>().Serialize(ref bytes, offset, value.statusOfADVs, formatterResolver);
            return offset - startOffset;
        }

        public global::App.ADVOpenData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // A stored length of 1 leaves statusOfADVs null.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Both dictionaries default to null.
            var __statusOfLocations__ = default(global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>);
            var __statusOfADVs__ = default(global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __statusOfLocations__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __statusOfADVs__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Positions past 1 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Both fields are set from the locals.
            var ____result = new global::App.ADVOpenData();
            ____result.statusOfLocations = __statusOfLocations__;
            ____result.statusOfADVs = __statusOfADVs__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout: id, an Event value, at 0 and nextEpisode, an Episode value, at 1. Both go
    /// through the resolver's enum formatters.
    /// </summary>
    public sealed class EventData_OpenEventFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.EventData.OpenEvent>
    {
        public EventData_OpenEventFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.EventData.OpenEvent value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null OpenEvent, such as a null entry in openEventList, becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 2);
            // The enum formatters decide the stored integer form.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Event>().Serialize(ref bytes, offset, value.id, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Episode>().Serialize(ref bytes, offset, value.nextEpisode, formatterResolver);
            return offset - startOffset;
        }

        public global::App.EventData.OpenEvent Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Shorter arrays leave nextEpisode at its default.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // Both enums default to their zero value when their element is missing.
            var __id__ = default(global::App.MasterEnum.Event);
            var __nextEpisode__ = default(global::App.MasterEnum.Episode);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __id__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Event>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __nextEpisode__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Episode>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Positions past 1 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Both fields are assigned from the locals.
            var ____result = new global::App.EventData.OpenEvent();
            ____result.id = __id__;
            ____result.nextEpisode = __nextEpisode__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout: id, randomSeed and consume, in that order.
    /// </summary>
    public sealed class EventData_HappenEventFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.EventData.HappenEvent>
    {
        public EventData_HappenEventFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.EventData.HappenEvent value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null HappenEvent becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Three entries, one header byte.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Event>().Serialize(ref bytes, offset, value.id, formatterResolver);
            // randomSeed is a signed int, so negative seeds are kept. WriteInt32 stores -1 in one
            // byte and -100000 in five.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.randomSeed);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.consume);
            return offset - startOffset;
        }

        public global::App.EventData.HappenEvent Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // A stored length of 2 leaves consume false.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            var __id__ = default(global::App.MasterEnum.Event);
            var __randomSeed__ = default(int);
            // consume defaults to false when its element is missing.
            var __consume__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __id__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Event>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        // ReadInt32 reads whichever signed or unsigned form the writer used.
                        __randomSeed__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 2:
                        __consume__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Positions past 2 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // The three fields are set from the locals.
            var ____result = new global::App.EventData.HappenEvent();
            ____result.id = __id__;
            ____result.randomSeed = __randomSeed__;
            ____result.consume = __consume__;
            return ____result;
        }
    }

    /// <summary>
    /// Array layout: index, randomSeed and consume. Positions 1 and 2 match HappenEvent, but
    /// position 0 is a plain int here rather than an Event value.
    /// </summary>
    public sealed class EventData_LuckyEventFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.EventData.LuckyEvent>
    {
        public EventData_LuckyEventFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.EventData.LuckyEvent value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null LuckyEvent becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            // index is written as a compact int, so 0 takes one byte.
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.index);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.randomSeed);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.consume);
            return offset - startOffset;
        }

        public global::App.EventData.LuckyEvent Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Shorter arrays leave the trailing fields at 0 or false.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // index defaults to 0 when missing.
            var __index__ = default(int);
            var __randomSeed__ = default(int);
            var __consume__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __index__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 1:
                        __randomSeed__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 2:
                        __consume__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Positions past 2 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            // All three fields are set from the locals.
            var ____result = new global::App.EventData.LuckyEvent();
            ____result.index = __index__;
            ____result.randomSeed = __randomSeed__;
            ____result.consume = __consume__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout with progress, an int, and madeRod, a Rod value. EventData stores one of these
    /// under "rodSmithEvent".
    /// </summary>
    public sealed class EventData_RodSmithEventFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.EventData.RodSmithEvent>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public EventData_RodSmithEventFormatter()
        {
            // progress is case 0 and madeRod is case 1.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "progress", 0 },
                { "madeRod", 1 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("progress"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("madeRod"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.EventData.RodSmithEvent value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null RodSmithEvent becomes nil, which is how EventData stores a missing one.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Two entries in the order of ____stringByteKeys.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            offset += global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, value.progress);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // The Rod enum goes through the resolver's formatter for Rod.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Rod>().Serialize(ref bytes, offset, value.madeRod, formatterResolver);
            return offset - startOffset;
        }

        public global::App.EventData.RodSmithEvent Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Entries are matched by name.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            var __progress__ = default(int);
            // madeRod defaults to the enum's zero value when its key is absent.
            var __madeRod__ = default(global::App.MasterEnum.Rod);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    // Unknown keys are skipped with their values.
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            __progress__ = global::MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                            break;
                        case 1:
                            __madeRod__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Rod>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past the value read or skipped.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // Both fields are set from the locals.
            var ____result = new global::App.EventData.RodSmithEvent();
            ____result.progress = __progress__;
            ____result.madeRod = __madeRod__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout for six fields: three event lists, the rodSmithEvent record, the
    /// preferredLotteryList of Event values and the advRareDestCaveIDs array. Each value is
    /// delegated to the resolver. The nested OpenEvent, HappenEvent, LuckyEvent and RodSmithEvent
    /// types have their formatters in this namespace.
    /// </summary>
    public sealed class EventDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.EventData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public EventDataFormatter()
        {
            // Cases 0 to 5 in this order, shared with ____stringByteKeys.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "openEventList", 0 },
                { "happenEventList", 1 },
                { "happenLuckyEventList", 2 },
                { "rodSmithEvent", 3 },
                { "preferredLotteryList", 4 },
                { "advRareDestCaveIDs", 5 },
            };

            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("openEventList"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("happenEventList"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("happenLuckyEventList"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("rodSmithEvent"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("preferredLotteryList"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("advRareDestCaveIDs"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.EventData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null EventData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // Six entries, written in case order.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 6);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // Each OpenEvent in the list is written by the OpenEvent formatter's two-element array
            // layout.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.EventData.OpenEvent>>().Serialize(ref bytes, offset, value.openEventList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[1]);
            // Each HappenEvent becomes a three-element array.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.EventData.HappenEvent>>().Serialize(ref bytes, offset, value.happenEventList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[2]);
            // Each LuckyEvent becomes a three-element array, positionally distinct from
            // HappenEvent only at index 0.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.EventData.LuckyEvent>>().Serialize(ref bytes, offset, value.happenLuckyEventList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[3]);
            // rodSmithEvent is a single object. Its formatter writes nil for null, so a null field
            // round-trips as null.
            offset += formatterResolver.GetFormatterWithVerify<global::App.EventData.RodSmithEvent>().Serialize(ref bytes, offset, value.rodSmithEvent, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[4]);
            // The list of Event values is written by the resolver's list formatter.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.MasterEnum.Event>>().Serialize(ref bytes, offset, value.preferredLotteryList, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[5]);
            // The array of ADVRareCave values is delegated whole, and a null array is passed on
            // unchanged.
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.ADVRareCave[]>().Serialize(ref bytes, offset, value.advRareDestCaveIDs, formatterResolver);
            return offset - startOffset;
        }

        public global::App.EventData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The entry count bounds the loop.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // All six locals default to null, so a missing key leaves that list, record or array
            // null on the result.
            var __openEventList__ = default(global::System.Collections.Generic.List<global::App.EventData.OpenEvent>);
            var __happenEventList__ = default(global::System.Collections.Generic.List<global::App.EventData.HappenEvent>);
            var __happenLuckyEventList__ = default(global::System.Collections.Generic.List<global::App.EventData.LuckyEvent>);
            var __rodSmithEvent__ = default(global::App.EventData.RodSmithEvent);
            var __preferredLotteryList__ = default(global::System.Collections.Generic.List<global::App.MasterEnum.Event>);
            var __advRareDestCaveIDs__ = default(global::App.MasterEnum.ADVRareCave[]);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // Unknown keys are skipped with their whole nested value.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            __openEventList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.EventData.OpenEvent>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __happenEventList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.EventData.HappenEvent>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            __happenLuckyEventList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.EventData.LuckyEvent>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 3:
                            // Reads the nested RodSmithEvent map, which does its own key lookup.
                            __rodSmithEvent__ = formatterResolver.GetFormatterWithVerify<global::App.EventData.RodSmithEvent>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 4:
                            __preferredLotteryList__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.MasterEnum.Event>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 5:
                            __advRareDestCaveIDs__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.ADVRareCave[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Advances past the value read or skipped.
                offset += readSize;
            }

            readSize = offset - startOffset;
            // All six fields are assigned from the locals.
            var ____result = new global::App.EventData();
            ____result.openEventList = __openEventList__;
            ____result.happenEventList = __happenEventList__;
            ____result.happenLuckyEventList = __happenLuckyEventList__;
            ____result.rodSmithEvent = __rodSmithEvent__;
            ____result.preferredLotteryList = __preferredLotteryList__;
            ____result.advRareDestCaveIDs = __advRareDestCaveIDs__;
            return ____result;
        }
    }

    /// <summary>
    /// Map layout with one entry, highestRank, an ObscuredInt delegated to the resolver.
    /// </summary>
    public sealed class GameData_EachRaceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.GameData.EachRaceData>
    {
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public GameData_EachRaceDataFormatter()
        {
            // highestRank is case 0.
            this.____keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "highestRank", 0 },
            };

            // "highestRank" is 11 bytes, so its stored key is 12 bytes including the fixstr
            // header.
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("highestRank"),
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.GameData.EachRaceData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null EachRaceData becomes nil.
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // One entry, a one-byte fixmap header.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, ____stringByteKeys[0]);
            // The ObscuredInt's stored shape is decided by its registered formatter.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.highestRank, formatterResolver);
            return offset - startOffset;
        }

        public global::App.GameData.EachRaceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Any count is accepted, and unknown keys are skipped.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // highestRank keeps the ObscuredInt default when its key is missing.
            var __highestRank__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            // Reads the ObscuredInt through the resolver.
                            __highestRank__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                offset += readSize;
            }

            readSize = offset - startOffset;
            var ____result = new global::App.GameData.EachRaceData();
            // highestRank is always assigned from the local.
            ____result.highestRank = __highestRank__;
            return ____result;
        }
    }
}

namespace MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// Writes the ObscuredSByte struct field by field as a five-element array: __currentCryptoKey,
    /// __hiddenValue, __inited, __fakeValue and __fakeValueActive. All five are stored as they sit
    /// in the struct, so reading them back restores the same internal state rather than recomputing
    /// it.
    /// </summary>
    public sealed class ObscuredSByteFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte>
    {
        /// <summary>
        /// Holds no state, so one instance serves every call.
        /// </summary>
        public ObscuredSByteFormatter()
        {
        }

        /// <summary>
        /// There is no null check, because a struct value cannot be null. Every call writes the
        /// full five-element array.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            var startOffset = offset;
            // Five entries fit a one-byte fixarray header.
            offset += global::MessagePack.MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 5);
            // Each sbyte is written compactly: one byte for values from -32 to 127, two bytes
            // otherwise.
            offset += global::MessagePack.MessagePackBinary.WriteSByte(ref bytes, offset, value.__currentCryptoKey);
            offset += global::MessagePack.MessagePackBinary.WriteSByte(ref bytes, offset, value.__hiddenValue);
            // __inited is one bool byte.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.__inited);
            offset += global::MessagePack.MessagePackBinary.WriteSByte(ref bytes, offset, value.__fakeValue);
            // The five writes must stay in this order, because Deserialize reads them by position.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.__fakeValueActive);
            return offset - startOffset;
        }

        /// <summary>
        /// Reads the five positions back into a new struct.
        /// </summary>
        public global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Nil cannot become a struct, so this throws instead of returning a default the way
            // the class formatters return null.
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { throw new global::System.InvalidOperationException("typecode is null, struct not supported"); }

            var startOffset = offset;
            // A shorter array leaves its trailing fields at their defaults.
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;

            // All five locals start at 0 or false.
            var ____currentCryptoKey__ = default(sbyte);
            var ____hiddenValue__ = default(sbyte);
            var ____inited__ = default(bool);
            var ____fakeValue__ = default(sbyte);
            var ____fakeValueActive__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        // Each sbyte is read from whichever compact form was written.
                        ____currentCryptoKey__ = global::MessagePack.MessagePackBinary.ReadSByte(bytes, offset, out readSize);
                        break;
                    case 1:
                        ____hiddenValue__ = global::MessagePack.MessagePackBinary.ReadSByte(bytes, offset, out readSize);
                        break;
                    case 2:
                        ____inited__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 3:
                        ____fakeValue__ = global::MessagePack.MessagePackBinary.ReadSByte(bytes, offset, out readSize);
                        break;
                    case 4:
                        ____fakeValueActive__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    default:
                        // Positions past 4 are skipped.
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }

            // Reports the size of the whole array.
            readSize = offset - startOffset;
            // The struct is created with its default constructor, and every field is then
            // overwritten with what was read. Missing trailing elements stay 0 or false.
            var ____result = new global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte();
            ____result.__currentCryptoKey = ____currentCryptoKey__;
            ____result.__hiddenValue = ____hiddenValue__;
            ____result.__inited = ____inited__;
            ____result.__fakeValue = ____fakeValue__;
            ____result.__fakeValueActive = ____fakeValueActive__;
            return ____result;
        }
    }
}

#pragma warning restore 618
#pragma warning restore 612
