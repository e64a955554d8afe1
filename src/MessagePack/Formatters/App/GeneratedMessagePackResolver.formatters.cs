#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168

namespace MessagePack.Formatters.App {
    using global::System;
    using global::MessagePack;

    /// <summary>
    /// Stores a DragonData as a 20-element array whose index order is the contract: Serialize's
    /// write order and Deserialize's case numbers must change together, or old data will load into
    /// the wrong fields.
    /// </summary>
    public sealed class DragonDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.DragonData>
    {

        /// <summary>
        /// Holds no state, so a single instance can serve any number of calls.
        /// </summary>
        public DragonDataFormatter()
        {
        }

        /// <summary>
        /// Writes value at offset and returns the count of bytes written. The buffer is passed by
        /// ref so the write helpers can put a larger array in its place when the value does not
        /// fit.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::App.DragonData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A null DragonData becomes a single nil byte, which Deserialize checks for before it
            // reads an array header.
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);
            
            // Kept so the return value is the total length written, header included, and not just
            // the length of the last field.
            var startOffset = offset;
            // A count of 20 is above the 15 entries that the MessagePack fixarray form can hold,
            // so this uses the general header writer and not the fixed-header one used for the
            // 3-element types below.
            offset += MessagePackBinary.WriteArrayHeader(ref bytes, offset, 20);
            // Each write helper returns its own byte length and offset moves past it, so the
            // fields land back to back in index order 0 through 19.
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.ID);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.rank);
            // Types without a direct write helper come from the resolver. GetFormatterWithVerify
            // fails when the resolver has no formatter for the type, so every member type here
            // must be resolvable.
            offset += formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref bytes, offset, value.name, formatterResolver);
            // Index 3 holds an ObscuredSByte, which needs its own formatter from the resolver and
            // is not written as a plain sbyte.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte>().Serialize(ref bytes, offset, value.__contractTurn, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.DragonRace>().Serialize(ref bytes, offset, value.race, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.DragonPersonality>().Serialize(ref bytes, offset, value.personality, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData.BattleResult>().Serialize(ref bytes, offset, value.battleResult, formatterResolver);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.prize);
            // Indexes 8 to 13 are the six ObscuredShort base values, in the order _baseHP,
            // _basePOW, _baseHIT, _baseDEF, _baseAVO, _baseSPD.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value._baseHP, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value._basePOW, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value._baseHIT, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value._baseDEF, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value._baseAVO, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Serialize(ref bytes, offset, value._baseSPD, formatterResolver);
            // A null abilities array or individualRates array is left to that array's formatter to
            // encode.
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData.AbilityData[]>().Serialize(ref bytes, offset, value.abilities, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData.Specials>().Serialize(ref bytes, offset, value.specials, formatterResolver);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.aiSetID);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte>().Serialize(ref bytes, offset, value.__contractPeriod, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<float[]>().Serialize(ref bytes, offset, value.individualRates, formatterResolver);
            // contractDate is index 19, the last of the 20 entries that the header announced.
            offset += formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref bytes, offset, value.contractDate, formatterResolver);
            return offset - startOffset;
        }

        /// <summary>
        /// Rebuilds a DragonData starting at offset and sets readSize to the total bytes consumed.
        /// </summary>
        public global::App.DragonData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // readSize is 1 because nil is one byte, the same byte that Serialize writes for null.
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // The element count is taken from the data and is not assumed to be 20, so shorter or
            // longer arrays still parse.
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            
            // Each field starts at its default, so elements missing from a short array keep that
            // default. For example, a 3-element array sets only ID, rank and name, and leaves
            // prize at 0 and abilities at null.
            var __ID__ = default(int);
            var __rank__ = default(int);
            var __name__ = default(string);
            var ____contractTurn__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte);
            var __race__ = default(global::App.MasterEnum.DragonRace);
            var __personality__ = default(global::App.MasterEnum.DragonPersonality);
            var __battleResult__ = default(global::App.DragonData.BattleResult);
            var __prize__ = default(int);
            var ____baseHP__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);
            var ____basePOW__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);
            var ____baseHIT__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);
            var ____baseDEF__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);
            var ____baseAVO__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);
            var ____baseSPD__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort);
            var __abilities__ = default(global::App.DragonData.AbilityData[]);
            var __specials__ = default(global::App.DragonData.Specials);
            var __aiSetID__ = default(int);
            var ____contractPeriod__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte);
            var __individualRates__ = default(float[]);
            var __contractDate__ = default(global::System.DateTime);
            
            // The loop counter is the element's position, and the switch uses it to pick which
            // field the element fills.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __ID__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 1:
                        __rank__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 2:
                        __name__ = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        ____contractTurn__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __race__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.DragonRace>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __personality__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.DragonPersonality>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __battleResult__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData.BattleResult>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __prize__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 8:
                        ____baseHP__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 9:
                        ____basePOW__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 10:
                        ____baseHIT__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 11:
                        ____baseDEF__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 12:
                        ____baseAVO__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 13:
                        ____baseSPD__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 14:
                        __abilities__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData.AbilityData[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 15:
                        __specials__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData.Specials>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 16:
                        __aiSetID__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 17:
                        ____contractPeriod__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 18:
                        __individualRates__ = formatterResolver.GetFormatterWithVerify<float[]>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 19:
                        __contractDate__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    // Indexes past 19 are skipped whole. For example, in a 22-element array,
                    // elements 20 and 21 are stepped over and not read.
                    default:
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                // Every branch above sets readSize to the size of the element it handled, so
                // offset always reaches the next element.
                offset += readSize;
            }
            
            // The total from the nil check or header through the last element, so an enclosing
            // formatter, such as AlbumData_DragonInfoFormatter reading its data element, can
            // continue right after this object.
            readSize = offset - startOffset;

            // The object is built only after the whole array has been read. The order of the
            // assignments here has no effect on the wire format.
            var ____result = new global::App.DragonData()
            {
                ID = __ID__,
                rank = __rank__,
                name = __name__,
                race = __race__,
                personality = __personality__,
                battleResult = __battleResult__,
                prize = __prize__,
                abilities = __abilities__,
                specials = __specials__,
                aiSetID = __aiSetID__,
                individualRates = __individualRates__,
                contractDate = __contractDate__,
                __contractTurn = ____contractTurn__,
                _baseHP = ____baseHP__,
                _basePOW = ____basePOW__,
                _baseHIT = ____baseHIT__,
                _baseDEF = ____baseDEF__,
                _baseAVO = ____baseAVO__,
                _baseSPD = ____baseSPD__,
                __contractPeriod = ____contractPeriod__
            };
            return ____result;
        }
    }

    /// <summary>
    /// Stores an AlbumData.DragonInfo as a 3-element array: uid at 0, a nested DragonData at 1 and
    /// date at 2.
    /// </summary>
    public sealed class AlbumData_DragonInfoFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AlbumData.DragonInfo>
    {

        public AlbumData_DragonInfoFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.AlbumData.DragonInfo value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);
            
            var startOffset = offset;
            // Three entries fit the fixarray form, which the MessagePack spec limits to 15
            // entries.
            offset += MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.uid);
            // The nested DragonData is written through the resolver, so a null data becomes nil
            // inside this array and does not become an empty array.
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData>().Serialize(ref bytes, offset, value.data, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref bytes, offset, value.date, formatterResolver);
            return offset - startOffset;
        }

        /// <summary>
        /// Reads the array written by Serialize. Missing elements keep their defaults and extra
        /// elements are skipped.
        /// </summary>
        public global::App.AlbumData.DragonInfo Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            
            var __uid__ = default(int);
            var __data__ = default(global::App.DragonData);
            var __date__ = default(global::System.DateTime);
            
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        __uid__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                        break;
                    case 1:
                        // readSize comes back as the full size of the nested DragonData, including
                        // all 20 of its elements, so offset lands on the date.
                        __data__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __date__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Any element past index 2 is skipped without being read.
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }
            
            // Reports everything consumed, including the nested DragonData, to the caller.
            readSize = offset - startOffset;

            var ____result = new global::App.AlbumData.DragonInfo()
            {
                uid = __uid__,
                data = __data__,
                date = __date__
            };
            return ____result;
        }
    }

    /// <summary>
    /// Stores an AlbumData as a map keyed by member-name strings, so entries may arrive in any
    /// order and unknown names are skipped.
    /// </summary>
    public sealed class AlbumDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.AlbumData>
    {
        /// <summary>
        /// Maps the encoded bytes of each key name to the number that Deserialize switches on.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        /// <summary>
        /// The encoded form of each key, held by the same number as in ____keyMapping, so Serialize
        /// can copy it directly.
        /// </summary>
        readonly byte[][] ____stringByteKeys;

        /// <summary>
        /// Builds the key mapping and the encoded keys once for each formatter instance, and the
        /// instance reuses them on every call.
        /// </summary>
        public AlbumDataFormatter()
        {
            // The numbers 0 to 3 must match the case labels in Deserialize and the positions in
            // ____stringByteKeys.
            var keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "dragonHistory", 0 },
                { "unlockPersonByID", 1 },
                { "newMarkPersonByID", 2 },
                { "newPerson", 3 }
            };
            this.____keyMapping = keyMapping;
            // The position in this array must equal the key's number in keyMapping, because
            // Serialize picks keys by index.
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("dragonHistory"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("unlockPersonByID"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("newMarkPersonByID"),
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("newPerson")
            };
        }

        /// <summary>
        /// Writes the four members as alternating key and value pairs, and returns the byte count.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::App.AlbumData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            
            var startOffset = offset;
            // Four pairs fit the fixmap form. Adding members past 15 would need the general map
            // header.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 4);
            // WriteRaw copies the pre-encoded key, string header included, so the key is not
            // encoded again on each call.
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.AlbumData.DragonInfo>>().Serialize(ref bytes, offset, value.dragonHistory, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[1]);
            // Both HashSet<int> members use the same formatter type from the resolver. Only the
            // key written before each one tells them apart.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.HashSet<int>>().Serialize(ref bytes, offset, value.unlockPersonByID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[2]);
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.HashSet<int>>().Serialize(ref bytes, offset, value.newMarkPersonByID, formatterResolver);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[3]);
            // newPerson is a plain bool and is written directly, without the resolver.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.newPerson);
            return offset - startOffset;
        }

        /// <summary>
        /// Rebuilds an AlbumData from a map whose entries may be in any order.
        /// </summary>
        public global::App.AlbumData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // length is the number of key and value pairs, not the number of single items.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;
            
            // Members whose key never appears keep these defaults: null collections and newPerson
            // false.
            var __dragonHistory__ = default(global::System.Collections.Generic.List<global::App.AlbumData.DragonInfo>);
            var __unlockPersonByID__ = default(global::System.Collections.Generic.HashSet<int>);
            var __newMarkPersonByID__ = default(global::System.Collections.Generic.HashSet<int>);
            var __newPerson__ = default(bool);
        
            for (int i = 0; i < length; i++)
            {
                // The key is read as a byte segment, and offset moves past it before its value is
                // read.
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // A key not in the mapping has its value skipped. For example, a map of 5 pairs
                // with one unknown name still fills all four known members.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    // If a key appears twice, the later value overwrites the earlier one.
                    switch (key)
                    {
                        case 0:
                            __dragonHistory__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::App.AlbumData.DragonInfo>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __unlockPersonByID__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.HashSet<int>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 2:
                            __newMarkPersonByID__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.HashSet<int>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 3:
                            __newPerson__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        // The mapping holds only 0 to 3, and each of those has a case, so this
                        // branch is reached only if the two fall out of step.
                        default:
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }

                // readSize here is the value's size. The key's size was already added above.
                offset += readSize;
            }
            
            readSize = offset - startOffset;

            // Collections read from the map are assigned as they are, so a nil in the data leaves
            // that member null.
            var ____result = new global::App.AlbumData()
            {
                dragonHistory = __dragonHistory__,
                unlockPersonByID = __unlockPersonByID__,
                newMarkPersonByID = __newMarkPersonByID__,
                newPerson = __newPerson__
            };
            return ____result;
        }
    }

    /// <summary>
    /// Stores a PvPMember.DragonInfo as a 3-element array: data at 0, date at 1 and battleResult at
    /// 2.
    /// </summary>
    public sealed class PvPMember_DragonInfoFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.PvPMember.DragonInfo>
    {

        public PvPMember_DragonInfoFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.PvPMember.DragonInfo value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);
            
            var startOffset = offset;
            // The write order sets the indexes Deserialize expects: data first, then date, then
            // battleResult.
            offset += MessagePackBinary.WriteFixedArrayHeaderUnsafe(ref bytes, offset, 3);
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData>().Serialize(ref bytes, offset, value.data, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref bytes, offset, value.date, formatterResolver);
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData.BattleResult>().Serialize(ref bytes, offset, value.battleResult, formatterResolver);
            return offset - startOffset;
        }

        /// <summary>
        /// Rebuilds the entry, treating a nil byte as null as the other formatters do.
        /// </summary>
        public global::App.PvPMember.DragonInfo Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            var length = MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            offset += readSize;
            
            var __battleResult__ = default(global::App.DragonData.BattleResult);
            var __data__ = default(global::App.DragonData);
            var __date__ = default(global::System.DateTime);
            
            for (int i = 0; i < length; i++)
            {
                // The case labels are listed as 2, 0, 1, but the match is by value, so element 0
                // still fills data and element 2 fills battleResult.
                switch (i)
                {
                    case 2:
                        __battleResult__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData.BattleResult>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 0:
                        __data__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __date__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        // Elements past index 2 are skipped.
                        readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                }
                offset += readSize;
            }
            
            // Includes the nested DragonData's bytes, so the caller resumes after the whole entry.
            readSize = offset - startOffset;

            var ____result = new global::App.PvPMember.DragonInfo()
            {
                battleResult = __battleResult__,
                data = __data__,
                date = __date__
            };
            return ____result;
        }
    }

    /// <summary>
    /// Stores a PvPMember as a map with the single key dragonByRace.
    /// </summary>
    public sealed class PvPMemberFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.PvPMember>
    {
        /// <summary>
        /// Holds one entry, so the only valid key number is 0.
        /// </summary>
        readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        /// <summary>
        /// Prepares the lookup and the encoded key once for this instance.
        /// </summary>
        public PvPMemberFormatter()
        {
            var keyMapping = new global::MessagePack.Internal.AutomataDictionary()
            {
                { "dragonByRace", 0 }
            };
            this.____keyMapping = keyMapping;
            this.____stringByteKeys = new byte[][]
            {
                global::MessagePack.MessagePackBinary.GetEncodedStringBytes("dragonByRace")
            };
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.PvPMember value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            if (value == null) return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            
            var startOffset = offset;
            // A one-pair map header comes before the single key.
            offset += global::MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
            offset += global::MessagePack.MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[0]);
            // The dictionary goes through the resolver, which must also supply a formatter for
            // PvPMember.DragonInfo for its values.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.PvPMember.DragonInfo>>().Serialize(ref bytes, offset, value.dragonByRace, formatterResolver);
            return offset - startOffset;
        }

        public global::App.PvPMember Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Reads the pair count. Zero pairs leaves dragonByRace null.
            var length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;
            
            var __dragonByRace__ = default(global::System.Collections.Generic.Dictionary<int, global::App.PvPMember.DragonInfo>);
        
            for (int i = 0; i < length; i++)
            {
                // Each pair starts with a string key whose bytes are matched against the mapping.
                var stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                int key;
                // An unknown key's value is skipped whole, so newer data with extra members still
                // parses.
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    switch (key)
                    {
                        case 0:
                            // Only key 0 exists, and its value is the whole dictionary, read in
                            // one call.
                            __dragonByRace__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.PvPMember.DragonInfo>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            // Reached only if the mapping held a number without a case, which it
                            // currently does not.
                            readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }

                offset += readSize;
            }
            
            // Bytes consumed from the nil check or header through the last pair.
            readSize = offset - startOffset;

            // If dragonByRace appeared more than once, the last value read is the one kept.
            var ____result = new global::App.PvPMember()
            {
                dragonByRace = __dragonByRace__
            };
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
