/*
 * Converts BreederData to and from a MessagePack map keyed by field-name strings, so the order of
 * fields on the wire does not matter when reading. The constructor builds two tables that share
 * the indices 0 to 8. One is an automaton from key name to index, used by Deserialize. The other
 * holds the pre-encoded key strings, used by Serialize. Serialize writes each stored key and then
 * its value, and it passes nested types such as Sex, Accessory, ObscuredInt and the skill
 * dictionary to formatters from the resolver. Deserialize reads the pairs into locals, skips
 * unknown keys, and then copies the locals into a new object.
 */
using System;
using System.Collections.Generic;
using App.MasterEnum;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;

namespace MessagePack.Formatters.App
{
    public sealed class BreederDataFormatter : IMessagePackFormatter<global::App.BreederData>
    {
        /// <summary>
        /// Maps each key string to its index 0–8. These indices must match the case labels in
        /// Deserialize and the positions in ____stringByteKeys, or values land in the wrong fields.
        /// </summary>
        private readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        /// <summary>
        /// Key names already encoded as MessagePack strings, one per index, so Serialize copies
        /// bytes instead of encoding each name on every call. The entry order must match the
        /// indices given to keyMapping.
        /// </summary>
        private readonly byte[][] ____stringByteKeys;

        public BreederDataFormatter()
        {
            var keyMapping = new MessagePack.Internal.AutomataDictionary();
            keyMapping.Add("sex", 0);
            keyMapping.Add("equipRodIndex", 1);
            keyMapping.Add("skillPointConsumable", 2);
            keyMapping.Add("boyEquipAcce", 3);
            keyMapping.Add("girlEquipAcce", 4);
            keyMapping.Add("level", 5);
            keyMapping.Add("exp", 6);
            keyMapping.Add("skillLevelByID", 7);
            keyMapping.Add("skillPoint", 8);
            this.____keyMapping = keyMapping;
            this.____stringByteKeys = new byte[][]
            {
                MessagePackBinary.GetEncodedStringBytes("sex"),
                MessagePackBinary.GetEncodedStringBytes("equipRodIndex"),
                MessagePackBinary.GetEncodedStringBytes("skillPointConsumable"),
                MessagePackBinary.GetEncodedStringBytes("boyEquipAcce"),
                MessagePackBinary.GetEncodedStringBytes("girlEquipAcce"),
                MessagePackBinary.GetEncodedStringBytes("level"),
                MessagePackBinary.GetEncodedStringBytes("exp"),
                MessagePackBinary.GetEncodedStringBytes("skillLevelByID"),
                MessagePackBinary.GetEncodedStringBytes("skillPoint")
            };
        }



        public int Serialize(ref byte[] bytes, int offset, global::App.BreederData value, IFormatterResolver formatterResolver)
        {
            // A null object becomes a single nil byte. Deserialize mirrors this by returning null
            // with readSize 1.
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);

            var startOffset = offset;
            // The count is fixed at 9 and must equal the number of key/value pairs written below,
            // so adding a field means changing both. Nine fits the fixmap form, which holds at
            // most 15 entries.
            offset += MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 9);
            
            // Each pair is the raw key bytes followed by the value. offset grows by the count each
            // call returns, and the ref array can be grown by any write.
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[0]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.Sex>().Serialize(ref bytes, offset, value.sex, formatterResolver);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[1]);
            offset += MessagePackBinary.WriteInt32(ref bytes, offset, value.equipRodIndex);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[2]);
            offset += MessagePackBinary.WriteBoolean(ref bytes, offset, value.skillPointConsumable);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[3]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Accessory>().Serialize(ref bytes, offset, value.boyEquipAcce, formatterResolver);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[4]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Accessory>().Serialize(ref bytes, offset, value.girlEquipAcce, formatterResolver);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[5]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.level, formatterResolver);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[6]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.exp, formatterResolver);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[7]);
            // skillLevelByID is a reference and may be null. How null is written is left to the
            // dictionary formatter from the resolver.
            offset += formatterResolver.GetFormatterWithVerify<System.Collections.Generic.Dictionary<int, int>>().Serialize(ref bytes, offset, value.skillLevelByID, formatterResolver);
            
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[8]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.skillPoint, formatterResolver);
            // Returns the total bytes written for the whole map, measured from where it started.
            return offset - startOffset;
        }

        public global::App.BreederData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            // A nil marker yields null and uses exactly one byte.
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }

            var startOffset = offset;
            // Any map size is accepted, so a payload with fewer or more than nine pairs is still
            // read. Keys that are absent leave their locals at default.
            var length = MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;

            // Each local starts at its type's default and keeps it unless its key appears. For
            // example, a map containing only level leaves equipRodIndex at 0, skillPointConsumable
            // false and skillLevelByID null.
            var __sex__ = default(global::App.Sex);
            var __equipRodIndex__ = default(Int32);
            var __skillPointConsumable__ = default(bool);
            var __boyEquipAcce__ = default(global::App.MasterEnum.Accessory);
            var __girlEquipAcce__ = default(global::App.MasterEnum.Accessory);
            var __level__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __exp__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            var __skillLevelByID__ = default(System.Collections.Generic.Dictionary<int, int>);
            var __skillPoint__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);

            for (int i = 0; i < length; i++)
            {
                // The key is taken as a raw byte segment, without building a string, and is then
                // looked up byte-wise in the automaton.
                var stringKey = MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;

                int key;
                if (!____keyMapping.TryGetValueSafe(stringKey, out key))
                {
                    // For an unknown key, its whole value is skipped, so payloads carrying extra
                    // fields still read.
                    readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                }
                else
                {
                    // The index chooses the reader. Each branch sets readSize to the bytes its
                    // value took, which the offset step after the switch relies on.
                    switch (key)
                    {
                        case 0:
                            __sex__ = formatterResolver.GetFormatterWithVerify<global::App.Sex>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 1:
                            __equipRodIndex__ = MessagePackBinary.ReadInt32(bytes, offset, out readSize);
                            break;
                        case 2:
                            __skillPointConsumable__ = MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                            break;
                        case 3:
                            __boyEquipAcce__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Accessory>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 4:
                            __girlEquipAcce__ = formatterResolver.GetFormatterWithVerify<global::App.MasterEnum.Accessory>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 5:
                            __level__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 6:
                            __exp__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 7:
                            __skillLevelByID__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.Dictionary<int, int>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        case 8:
                            __skillPoint__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                            break;
                        default:
                            // No mapped index reaches this branch. It still sets readSize so that
                            // the offset stays correct if the mapping gains an index without a
                            // case.
                            readSize = MessagePackBinary.ReadNextBlock(bytes, offset);
                            break;
                    }
                }
                // Moves past the value so that the next loop starts on the next key.
                offset += readSize;
            }

            // readSize now spans the whole map, header included, which lets callers step past this
            // object.
            readSize = offset - startOffset;

            // The object is built only after every pair is read. If a key repeats in the payload,
            // the last value read wins.
            var ____result = new global::App.BreederData();
            ____result.sex = __sex__;
            ____result.equipRodIndex = __equipRodIndex__;
            ____result.skillPointConsumable = __skillPointConsumable__;
            ____result.boyEquipAcce = __boyEquipAcce__;
            ____result.girlEquipAcce = __girlEquipAcce__;
            ____result.level = __level__;
            ____result.exp = __exp__;
            ____result.skillLevelByID = __skillLevelByID__;
            ____result.skillPoint = __skillPoint__;
            return ____result;
        }
    }
}
