/*
 * Converts App.GameData objects to and from MessagePack bytes as a map whose keys are field-name
 * strings. The constructor builds two lookups that share one index per field: a dictionary from
 * key bytes to index for reading, and an array of pre-encoded key bytes for writing. Serialize
 * writes all 31 key/value pairs in index order and hands nested types to formatters from the
 * resolver. Deserialize accepts keys in any order and skips unknown ones. It collects values in
 * locals, then builds a new GameData from them at the end.
 */
namespace MessagePack.Formatters.App {
    using System;
    using MessagePack;
    
    
    public sealed class GameDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.GameData> {
        /// <summary>
        /// Maps a key's UTF-8 bytes, as read from the input, to the field index 0–30 that
        /// Deserialize switches on. It is filled once in the constructor and only read afterwards.
        /// </summary>
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        
        /// <summary>
        /// Holds each key already encoded as a MessagePack string, so Serialize can copy it with
        /// WriteRaw. Entry N must be the same name that the dictionary maps to N, and Serialize
        /// writes entry N just before field N.
        /// </summary>
        private readonly byte[][] ____stringByteKeys;
        
        /// <summary>
        /// Both tables are built once for each formatter instance. The same instance then serves
        /// every Serialize and Deserialize call.
        /// </summary>
        public GameDataFormatter() {
            global::MessagePack.Internal.AutomataDictionary __10 = new global::MessagePack.Internal.AutomataDictionary();
            // These key strings are the wire names, including the leading underscores in some of
            // them. Renaming one changes the format: data saved under the old name becomes an
            // unknown key and is skipped on read.
            __10.Add("currentDragon", 0);
            __10.Add("currentDragonPvPBattleResult", 1);
            __10.Add("breederData", 2);
            __10.Add("advData", 3);
            __10.Add("advOpenData", 4);
            __10.Add("inventory", 5);
            __10.Add("shopOpenData", 6);
            __10.Add("areanaData", 7);
            __10.Add("championshipData", 8);
            __10.Add("achievementData", 9);
            __10.Add("albumData", 10);
            __10.Add("recordData", 11);
            __10.Add("medalData", 12);
            __10.Add("pvpMemberData", 13);
            __10.Add("systemFlagData", 14);
            __10.Add("eventData", 15);
            __10.Add("foodConsumeData", 16);
            __10.Add("autoBattle", 17);
            __10.Add("muteBGM", 18);
            __10.Add("muteSE", 19);
            __10.Add("storyProgress", 20);
            __10.Add("clock", 21);
            __10.Add("version", 22);
            __10.Add("releaseVer", 23);
            __10.Add("__money", 24);
            __10.Add("dataByRace", 25);
            __10.Add("__lastMapShareLimitResetDatTick", 26);
            __10.Add("mapShareCount", 27);
            __10.Add("additionalTurn", 28);
            __10.Add("turnRandomSeed", 29);
            __10.Add("totalTurn", 30);
            this.____keyMapping = __10;
            // Each entry is a string header plus the UTF-8 bytes. For example, "clock" has 5
            // characters, so it takes a 1-byte fixstr header plus 5 bytes, 6 bytes in all.
            this.____stringByteKeys = new byte[][] {
                    MessagePackBinary.GetEncodedStringBytes("currentDragon"),
                    MessagePackBinary.GetEncodedStringBytes("currentDragonPvPBattleResult"),
                    MessagePackBinary.GetEncodedStringBytes("breederData"),
                    MessagePackBinary.GetEncodedStringBytes("advData"),
                    MessagePackBinary.GetEncodedStringBytes("advOpenData"),
                    MessagePackBinary.GetEncodedStringBytes("inventory"),
                    MessagePackBinary.GetEncodedStringBytes("shopOpenData"),
                    MessagePackBinary.GetEncodedStringBytes("areanaData"),
                    MessagePackBinary.GetEncodedStringBytes("championshipData"),
                    MessagePackBinary.GetEncodedStringBytes("achievementData"),
                    MessagePackBinary.GetEncodedStringBytes("albumData"),
                    MessagePackBinary.GetEncodedStringBytes("recordData"),
                    MessagePackBinary.GetEncodedStringBytes("medalData"),
                    MessagePackBinary.GetEncodedStringBytes("pvpMemberData"),
                    MessagePackBinary.GetEncodedStringBytes("systemFlagData"),
                    MessagePackBinary.GetEncodedStringBytes("eventData"),
                    MessagePackBinary.GetEncodedStringBytes("foodConsumeData"),
                    MessagePackBinary.GetEncodedStringBytes("autoBattle"),
                    MessagePackBinary.GetEncodedStringBytes("muteBGM"),
                    MessagePackBinary.GetEncodedStringBytes("muteSE"),
                    MessagePackBinary.GetEncodedStringBytes("storyProgress"),
                    MessagePackBinary.GetEncodedStringBytes("clock"),
                    MessagePackBinary.GetEncodedStringBytes("version"),
                    MessagePackBinary.GetEncodedStringBytes("releaseVer"),
                    MessagePackBinary.GetEncodedStringBytes("__money"),
                    MessagePackBinary.GetEncodedStringBytes("dataByRace"),
                    MessagePackBinary.GetEncodedStringBytes("__lastMapShareLimitResetDatTick"),
                    MessagePackBinary.GetEncodedStringBytes("mapShareCount"),
                    MessagePackBinary.GetEncodedStringBytes("additionalTurn"),
                    MessagePackBinary.GetEncodedStringBytes("turnRandomSeed"),
                    MessagePackBinary.GetEncodedStringBytes("totalTurn")};
        }
        
        /// <summary>
        /// Writes value starting at offset and returns the number of bytes written. Each step adds
        /// the length just written to offset, so the next write lands directly after it. The
        /// library may replace the buffer behind bytes with a larger one, which is why bytes is
        /// passed by ref.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::App.GameData value, global::MessagePack.IFormatterResolver formatterResolver) {
            // A null GameData becomes a single nil byte instead of a map, and Deserialize reads it
            // back as null.
            if ((value == null)) {
                return global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
            }
            int startOffset = offset;
            // The count is fixed at 31 and must equal the number of key/value pairs written below.
            // A reader trusts this count to know how many pairs follow. Because 31 is above the
            // fixmap limit of 15, the MessagePack header here is map16: one type byte plus a
            // 2-byte count, 3 bytes in all.
            offset += global::MessagePack.MessagePackBinary.WriteMapHeader(ref bytes, offset, 31);
            // Every pair has the same shape: the pre-encoded key for index N, then the value for
            // field N. The key bytes are copied as they are, with no encoding at write time.
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[0]);
            // Nested game types are written by whatever formatter the resolver returns.
            // GetFormatterWithVerify throws if the resolver has none for that type, so every type
            // used here must be registered.
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData>().Serialize(ref bytes, offset, value.currentDragon, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[1]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.DragonData.BattleResult>().Serialize(ref bytes, offset, value.currentDragonPvPBattleResult, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[2]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.BreederData>().Serialize(ref bytes, offset, value.breederData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[3]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.ADVData>().Serialize(ref bytes, offset, value.advData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[4]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.ADVOpenData>().Serialize(ref bytes, offset, value.advOpenData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[5]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.Inventory>().Serialize(ref bytes, offset, value.inventory, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[6]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.ShopOpenData>().Serialize(ref bytes, offset, value.shopOpenData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[7]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.AreanaData>().Serialize(ref bytes, offset, value.areanaData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[8]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.ChampionshipData>().Serialize(ref bytes, offset, value.championshipData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[9]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.AchievementData>().Serialize(ref bytes, offset, value.achievementData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[10]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.AlbumData>().Serialize(ref bytes, offset, value.albumData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[11]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.RecordData>().Serialize(ref bytes, offset, value.recordData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[12]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.MedalData>().Serialize(ref bytes, offset, value.medalData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[13]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.PvPMember>().Serialize(ref bytes, offset, value.pvpMemberData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[14]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.SystemFlagData>().Serialize(ref bytes, offset, value.systemFlagData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[15]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.EventData>().Serialize(ref bytes, offset, value.eventData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[16]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.FoodConsumeData>().Serialize(ref bytes, offset, value.foodConsumeData, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[17]);
            // The three bool fields are written directly as one-byte MessagePack true/false, with
            // no formatter lookup.
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.autoBattle);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[18]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.muteBGM);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[19]);
            offset += global::MessagePack.MessagePackBinary.WriteBoolean(ref bytes, offset, value.muteSE);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[20]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.StoryProgress>().Serialize(ref bytes, offset, value.storyProgress, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[21]);
            offset += formatterResolver.GetFormatterWithVerify<global::App.GameClock>().Serialize(ref bytes, offset, value.clock, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[22]);
            // ObscuredInt and ObscuredLong values also go through formatters from the resolver.
            // Their byte layout is set by those formatters, not here, and the same types must
            // resolve on read.
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.version, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[23]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.releaseVer, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[24]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Serialize(ref bytes, offset, value.__money, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[25]);
            // The dictionary keyed by int is written by the resolver's formatter for that exact
            // generic type.
            offset += formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.GameData.EachRaceData>>().Serialize(ref bytes, offset, value.dataByRace, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[26]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Serialize(ref bytes, offset, value.__lastMapShareLimitResetDatTick, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[27]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.mapShareCount, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[28]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.additionalTurn, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[29]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.turnRandomSeed, formatterResolver);
            offset += MessagePackBinary.WriteRaw(ref bytes, offset, this.____stringByteKeys[30]);
            offset += formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Serialize(ref bytes, offset, value.totalTurn, formatterResolver);
            // The result is the total length of this map, counted from the header to the end of
            // the last value.
            return (offset - startOffset);
        }
        
        /// <summary>
        /// Reads one GameData starting at offset and reports the bytes consumed through readSize.
        /// Values are matched by key, not by position, so pairs may arrive in any order. A key that
        /// appears twice leaves the later value in place, because each case simply assigns its
        /// local.
        /// </summary>
        public global::App.GameData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
            // A nil at offset counts as one byte and yields null, matching what Serialize writes
            // for null.
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) {
                readSize = 1;
                return null;
            }
            int startOffset = offset;
            // The map count here sets how many key/value pairs the loop reads. It can differ from
            // 31 when the data came from another writer.
            int length = global::MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
            offset += readSize;
            // Each field starts at its type's default: null for reference types, false for the
            // bools, zero for value types. A key missing from the input leaves that default in
            // place.
            global::App.DragonData __currentDragon__ = default(global::App.DragonData);
            global::App.DragonData.BattleResult __currentDragonPvPBattleResult__ = default(global::App.DragonData.BattleResult);
            global::App.BreederData __breederData__ = default(global::App.BreederData);
            global::App.ADVData __advData__ = default(global::App.ADVData);
            global::App.ADVOpenData __advOpenData__ = default(global::App.ADVOpenData);
            global::App.Inventory __inventory__ = default(global::App.Inventory);
            global::App.ShopOpenData __shopOpenData__ = default(global::App.ShopOpenData);
            global::App.AreanaData __areanaData__ = default(global::App.AreanaData);
            global::App.ChampionshipData __championshipData__ = default(global::App.ChampionshipData);
            global::App.AchievementData __achievementData__ = default(global::App.AchievementData);
            global::App.AlbumData __albumData__ = default(global::App.AlbumData);
            global::App.RecordData __recordData__ = default(global::App.RecordData);
            global::App.MedalData __medalData__ = default(global::App.MedalData);
            global::App.PvPMember __pvpMemberData__ = default(global::App.PvPMember);
            global::App.SystemFlagData __systemFlagData__ = default(global::App.SystemFlagData);
            global::App.EventData __eventData__ = default(global::App.EventData);
            global::App.FoodConsumeData __foodConsumeData__ = default(global::App.FoodConsumeData);
            bool __autoBattle__ = default(bool);
            bool __muteBGM__ = default(bool);
            bool __muteSE__ = default(bool);
            // storyProgress is the one field whose missing-key value is StoryProgress.Initial
            // rather than default(StoryProgress).
            global::App.StoryProgress __storyProgress__ = global::App.StoryProgress.Initial;
            global::App.GameClock __clock__ = default(global::App.GameClock);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __version__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __releaseVer__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong ____money__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong);
            global::System.Collections.Generic.Dictionary<int, global::App.GameData.EachRaceData> __dataByRace__ = default(global::System.Collections.Generic.Dictionary<int, global::App.GameData.EachRaceData>);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong ____lastMapShareLimitResetDatTick__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __mapShareCount__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __additionalTurn__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __turnRandomSeed__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __totalTurn__ = default(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt);
            // Each pass reads one key and then one value. Every branch below sets readSize to the
            // length of the value, so the shared offset update at the bottom of the loop moves
            // past it.
            for (int i = 0; (i < length); i++) {
                // The key is taken as a byte segment pointing into the input, not as a new string.
                // It is looked up directly against the dictionary's byte keys.
                ArraySegment<byte> stringKey = global::MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
                offset += readSize;
                // For a key that is not in the dictionary, ReadNextBlock measures the whole next
                // value, however deeply nested, and that length is used to skip it. So extra or
                // renamed keys in the input are ignored instead of failing the read.
                int key = 0; if (!____keyMapping.TryGetValueSafe(stringKey, out key)) { readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset); } else {
                switch (key) {
                    case 0:
                        // Each case reads with the same formatter type that Serialize used for
                        // that index. That formatter reports through readSize how many bytes its
                        // value used.
                        __currentDragon__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 1:
                        __currentDragonPvPBattleResult__ = formatterResolver.GetFormatterWithVerify<global::App.DragonData.BattleResult>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 2:
                        __breederData__ = formatterResolver.GetFormatterWithVerify<global::App.BreederData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 3:
                        __advData__ = formatterResolver.GetFormatterWithVerify<global::App.ADVData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 4:
                        __advOpenData__ = formatterResolver.GetFormatterWithVerify<global::App.ADVOpenData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 5:
                        __inventory__ = formatterResolver.GetFormatterWithVerify<global::App.Inventory>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 6:
                        __shopOpenData__ = formatterResolver.GetFormatterWithVerify<global::App.ShopOpenData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 7:
                        __areanaData__ = formatterResolver.GetFormatterWithVerify<global::App.AreanaData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 8:
                        __championshipData__ = formatterResolver.GetFormatterWithVerify<global::App.ChampionshipData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 9:
                        __achievementData__ = formatterResolver.GetFormatterWithVerify<global::App.AchievementData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 10:
                        __albumData__ = formatterResolver.GetFormatterWithVerify<global::App.AlbumData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 11:
                        __recordData__ = formatterResolver.GetFormatterWithVerify<global::App.RecordData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 12:
                        __medalData__ = formatterResolver.GetFormatterWithVerify<global::App.MedalData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 13:
                        __pvpMemberData__ = formatterResolver.GetFormatterWithVerify<global::App.PvPMember>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 14:
                        __systemFlagData__ = formatterResolver.GetFormatterWithVerify<global::App.SystemFlagData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 15:
                        __eventData__ = formatterResolver.GetFormatterWithVerify<global::App.EventData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 16:
                        __foodConsumeData__ = formatterResolver.GetFormatterWithVerify<global::App.FoodConsumeData>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 17:
                        // The bools are read directly, matching the direct WriteBoolean calls in
                        // Serialize.
                        __autoBattle__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 18:
                        __muteBGM__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 19:
                        __muteSE__ = global::MessagePack.MessagePackBinary.ReadBoolean(bytes, offset, out readSize);
                        break;
                    case 20:
                        // A storyProgress key that is present replaces the Initial default with
                        // whatever the formatter reads, including the type's default if that is
                        // what was stored.
                        __storyProgress__ = formatterResolver.GetFormatterWithVerify<global::App.StoryProgress>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 21:
                        __clock__ = formatterResolver.GetFormatterWithVerify<global::App.GameClock>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 22:
                        __version__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 23:
                        __releaseVer__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 24:
                        ____money__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 25:
                        __dataByRace__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.Dictionary<int, global::App.GameData.EachRaceData>>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 26:
                        ____lastMapShareLimitResetDatTick__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 27:
                        __mapShareCount__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 28:
                        __additionalTurn__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 29:
                        __turnRandomSeed__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    case 30:
                        __totalTurn__ = formatterResolver.GetFormatterWithVerify<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>().Deserialize(bytes, offset, formatterResolver, out readSize);
                        break;
                    default:
                        readSize = global::MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
                        break;
                } }
                // Advances past the value just read or skipped, so the next pass starts at the
                // following key.
                offset += readSize;
            }
            // Total bytes consumed from the map header through the last value, so a caller can
            // continue reading right after this map.
            readSize = (offset - startOffset);
            // The object is built only after every pair has been read. All 31 fields are then
            // assigned from the locals, so any value set by the parameterless constructor is
            // replaced, either by the stored value or by the local's default when the key was
            // absent.
            global::App.GameData __result = new global::App.GameData();
            __result.currentDragon = __currentDragon__;
            __result.currentDragonPvPBattleResult = __currentDragonPvPBattleResult__;
            __result.breederData = __breederData__;
            __result.advData = __advData__;
            __result.advOpenData = __advOpenData__;
            __result.inventory = __inventory__;
            __result.shopOpenData = __shopOpenData__;
            __result.areanaData = __areanaData__;
            __result.championshipData = __championshipData__;
            __result.achievementData = __achievementData__;
            __result.albumData = __albumData__;
            __result.recordData = __recordData__;
            __result.medalData = __medalData__;
            __result.pvpMemberData = __pvpMemberData__;
            __result.systemFlagData = __systemFlagData__;
            __result.eventData = __eventData__;
            __result.foodConsumeData = __foodConsumeData__;
            __result.autoBattle = __autoBattle__;
            __result.muteBGM = __muteBGM__;
            __result.muteSE = __muteSE__;
            __result.storyProgress = __storyProgress__;
            __result.clock = __clock__;
            __result.version = __version__;
            __result.releaseVer = __releaseVer__;
            __result.__money = ____money__;
            __result.dataByRace = __dataByRace__;
            __result.__lastMapShareLimitResetDatTick = ____lastMapShareLimitResetDatTick__;
            __result.mapShareCount = __mapShareCount__;
            __result.additionalTurn = __additionalTurn__;
            __result.turnRandomSeed = __turnRandomSeed__;
            __result.totalTurn = __totalTurn__;
            return __result;
        }
    }
}
