/*
 * Maps a run-time Type to a MessagePack formatter for the game's data classes, collections and
 * anti-cheat wrapper types, and defines formatters that store each listed enum as a 32-bit
 * integer. GetFormatter looks up the exact Type in the lookup table to get a small integer key,
 * then switches on that key to build a new formatter. It returns null when the type is absent. The
 * enum formatters hold no state: Serialize casts the value to int and writes it at the given
 * offset, and Deserialize reads an integer back and casts it to the enum. Warning 105 (a repeated
 * using directive) is muted because the namespace block below repeats the file's own usings.
 */
#pragma warning disable 105
using System;
using System.Collections.Generic;
using MessagePack;

namespace MessagePack.Resolvers
{
    using System;
    using MessagePack;

    /// <summary>
    /// Holds no instances. Its table and switch must stay in step, since every key in lookup
    /// selects the case with the same number in GetFormatter; adding a type means adding both an
    /// entry and a case.
    /// </summary>
    internal static class GeneratedResolverGetFormatterHelper
    {
        /// <summary>
        /// Keyed by exact Type, so a lookup matches only that closed type:
        /// List&lt;App.Inventory.Rod&gt; hits key 3, while IList&lt;App.Inventory.Rod&gt; or a
        /// subclass of a listed class finds nothing. The capacity of 106 equals the entry count
        /// (keys 0 through 105), so filling the table needs no regrowth. The initializer calls Add,
        /// so a repeated Type would throw when the class is first initialized and leave the helper
        /// unusable.
        /// </summary>
        static readonly global::System.Collections.Generic.Dictionary<Type, int> lookup = new global::System.Collections.Generic.Dictionary<Type, int>(106)
        {
            {typeof(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[]), 0 },
            {typeof(global::System.Collections.Generic.Dictionary<int, int>), 1 },
            {typeof(global::App.MasterEnum.RodEffect[]), 2 },
            {typeof(global::System.Collections.Generic.List<global::App.Inventory.Rod>), 3 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.Inventory.Item>), 4 },
            {typeof(global::System.Collections.Generic.List<global::App.MapData>), 5 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.MasterEnum.ContractItem>), 6 },
            {typeof(global::System.Collections.Generic.List<global::App.ShopOpenData.OpenProduct>), 7 },
            {typeof(global::System.Collections.Generic.List<global::App.AreanaData.Battle>), 8 },
            {typeof(global::App.AreanaData.Rank[]), 9 },
            {typeof(global::System.Collections.Generic.List<global::App.ChampionshipData.Battle>), 10 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.ChampionshipData.Category>), 11 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.AchievementData.Progress>), 12 },
            {typeof(global::App.DragonData.AbilityData[]), 13 },
            {typeof(global::System.Collections.Generic.List<global::App.AlbumData.DragonInfo>), 14 },
            {typeof(global::System.Collections.Generic.HashSet<int>), 15 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.PvPMember.DragonInfo>), 16 },
            {typeof(global::System.Collections.Generic.Dictionary<int, bool>), 17 },
            {typeof(global::App.MasterEnum.Ability[]), 18 },
            {typeof(global::App.MasterEnum.Special[]), 19 },
            {typeof(global::App.MasterEnum.Item[]), 20 },
            {typeof(global::App.ADVData.Balloon[]), 21 },
            {typeof(global::App.ADVData.Destination[]), 22 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.ADVOpenData.Status>), 23 },
            {typeof(global::App.MasterEnum.ADVRareCave[]), 24 },
            {typeof(global::System.Collections.Generic.List<global::App.EventData.OpenEvent>), 25 },
            {typeof(global::System.Collections.Generic.List<global::App.EventData.HappenEvent>), 26 },
            {typeof(global::System.Collections.Generic.List<global::App.EventData.LuckyEvent>), 27 },
            {typeof(global::System.Collections.Generic.List<global::App.MasterEnum.Event>), 28 },
            {typeof(global::System.Collections.Generic.Dictionary<int, global::App.GameData.EachRaceData>), 29 },
            {typeof(global::System.Collections.Generic.List<global::App.MapHistoryData.Map>), 30 },
            {typeof(global::App.MasterEnum.MapCategory), 31 },
            {typeof(global::App.MapLevel), 32 },
            {typeof(global::App.MapEarnReason), 33 },
            {typeof(global::App.Sex), 34 },
            {typeof(global::App.MasterEnum.Accessory), 35 },
            {typeof(global::App.MasterEnum.Rod), 36 },
            {typeof(global::App.MasterEnum.RodEffect), 37 },
            {typeof(global::App.MasterEnum.Item), 38 },
            {typeof(global::App.MasterEnum.ContractItem), 39 },
            {typeof(global::App.MasterEnum.Areana), 40 },
            {typeof(global::App.MasterEnum.ChampionShip), 41 },
            {typeof(global::App.MasterEnum.DragonRace), 42 },
            {typeof(global::App.MasterEnum.DragonPersonality), 43 },
            {typeof(global::App.ADVData.DestStatus), 44 },
            {typeof(global::App.MasterEnum.ADV), 45 },
            {typeof(global::App.ADVResult.CaveBattleResult), 46 },
            {typeof(global::App.MasterEnum.Ability), 47 },
            {typeof(global::App.MasterEnum.Special), 48 },
            {typeof(global::App.ADVOpenData.Status), 49 },
            {typeof(global::App.MasterEnum.ADVRareCave), 50 },
            {typeof(global::App.MasterEnum.Event), 51 },
            {typeof(global::App.MasterEnum.Episode), 52 },
            {typeof(global::App.StoryProgress), 53 },
            {typeof(global::App.AreanaRank), 54 },
            {typeof(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort), 55 },
            {typeof(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredBool), 56 },
            {typeof(global::App.MapData), 57 },
            {typeof(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredInt), 58 },
            {typeof(global::App.BreederData), 59 },
            {typeof(global::App.Inventory.Rod), 60 },
            {typeof(global::App.Inventory.Item), 61 },
            {typeof(global::App.Inventory.MapFixedFIFO), 62 },
            {typeof(global::App.Inventory), 63 },
            {typeof(global::App.ShopOpenData.OpenProduct), 64 },
            {typeof(global::App.ShopOpenData), 65 },
            {typeof(global::App.AreanaData.Battle), 66 },
            {typeof(global::App.AreanaData.Rank), 67 },
            {typeof(global::App.AreanaData), 68 },
            {typeof(global::App.ChampionshipData.Battle), 69 },
            {typeof(global::App.ChampionshipData.Category), 70 },
            {typeof(global::App.ChampionshipData), 71 },
            {typeof(global::App.AchievementData.Progress), 72 },
            {typeof(global::App.AchievementData), 73 },
            {typeof(global::App.DragonData.BattleResult), 74 },
            {typeof(global::App.DragonData.AbilityData), 75 },
            {typeof(global::App.DragonData.Specials), 76 },
            {typeof(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte), 77 },
            {typeof(global::App.DragonData), 78 },
            {typeof(global::App.AlbumData.DragonInfo), 79 },
            {typeof(global::App.AlbumData), 80 },
            {typeof(global::App.PvPMember.DragonInfo), 81 },
            {typeof(global::App.PvPMember), 82 },
            {typeof(global::App.RecordData), 83 },
            {typeof(global::App.MedalData), 84 },
            {typeof(global::App.SystemFlagData), 85 },
            {typeof(global::App.FoodConsumeData), 86 },
            {typeof(global::CodeStage.AntiCheat.ObscuredTypes.ObscuredLong), 87 },
            {typeof(global::App.GameClock), 88 },
            {typeof(global::App.ADVResult), 89 },
            {typeof(global::App.ADVData.Balloon), 90 },
            {typeof(global::App.ADVData.Destination), 91 },
            {typeof(global::App.ADVData), 92 },
            {typeof(global::App.ADVOpenData), 93 },
            {typeof(global::App.EventData.OpenEvent), 94 },
            {typeof(global::App.EventData.HappenEvent), 95 },
            {typeof(global::App.EventData.LuckyEvent), 96 },
            {typeof(global::App.EventData.RodSmithEvent), 97 },
            {typeof(global::App.EventData), 98 },
            {typeof(global::App.GameData.EachRaceData), 99 },
            {typeof(global::App.GameData), 100 },
            {typeof(global::App.MapHistoryData.Map), 101 },
            {typeof(global::App.MapHistoryData), 102 },
            {typeof(global::App.PurchaseData), 103 },
            {typeof(global::App.AlbumData[]), 104 },
            {typeof(global::App.PvPMember[]), 105 },
        };

        /// <summary>
        /// Returns object rather than a typed formatter because one method serves every listed
        /// type; the caller must cast the result to the formatter interface for t. Each call builds
        /// a new instance, and nothing here caches it. Example: typeof(Dictionary&lt;int, int&gt;)
        /// gives key 1 and a new DictionaryFormatter&lt;int, int&gt;, while typeof(string) is not
        /// in the table and gives null.
        /// </summary>
        internal static object GetFormatter(Type t)
        {
            int key;
            // A type that is not in the table returns null at once rather than throwing, so null
            // means this helper has no formatter for t.
            if (!lookup.TryGetValue(t, out key)) return null;

            // Keys 0 to 30 and 104 to 105 build the library's generic array, list, dictionary and
            // set formatters. Keys 31 to 54 build enum formatters. Keys 55 to 103 build named
            // formatters for the anti-cheat wrapper types and the game's data classes.
            switch (key)
            {
                // A collection entry only wraps its elements, so the element type needs its own
                // entry too. Here ObscuredShort[] at key 0 pairs with ObscuredShort at key 55,
                // which supplies the formatter for each element.
                case 0: return new MessagePack.Formatters.ArrayFormatter<global::CodeStage.AntiCheat.ObscuredTypes.ObscuredShort>();
                case 1: return new MessagePack.Formatters.DictionaryFormatter<int, int>();
                case 2: return new MessagePack.Formatters.ArrayFormatter<global::App.MasterEnum.RodEffect>();
                // App.Inventory.Rod here is the nested class, served by Inventory_RodFormatter at
                // key 60. It is not the enum App.MasterEnum.Rod at key 36; the two share a simple
                // name but are different Types.
                case 3: return new MessagePack.Formatters.ListFormatter<global::App.Inventory.Rod>();
                case 4: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.Inventory.Item>();
                case 5: return new MessagePack.Formatters.ListFormatter<global::App.MapData>();
                case 6: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.MasterEnum.ContractItem>();
                case 7: return new MessagePack.Formatters.ListFormatter<global::App.ShopOpenData.OpenProduct>();
                case 8: return new MessagePack.Formatters.ListFormatter<global::App.AreanaData.Battle>();
                case 9: return new MessagePack.Formatters.ArrayFormatter<global::App.AreanaData.Rank>();
                case 10: return new MessagePack.Formatters.ListFormatter<global::App.ChampionshipData.Battle>();
                case 11: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.ChampionshipData.Category>();
                case 12: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.AchievementData.Progress>();
                case 13: return new MessagePack.Formatters.ArrayFormatter<global::App.DragonData.AbilityData>();
                case 14: return new MessagePack.Formatters.ListFormatter<global::App.AlbumData.DragonInfo>();
                case 15: return new MessagePack.Formatters.HashSetFormatter<int>();
                case 16: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.PvPMember.DragonInfo>();
                case 17: return new MessagePack.Formatters.DictionaryFormatter<int, bool>();
                case 18: return new MessagePack.Formatters.ArrayFormatter<global::App.MasterEnum.Ability>();
                case 19: return new MessagePack.Formatters.ArrayFormatter<global::App.MasterEnum.Special>();
                case 20: return new MessagePack.Formatters.ArrayFormatter<global::App.MasterEnum.Item>();
                case 21: return new MessagePack.Formatters.ArrayFormatter<global::App.ADVData.Balloon>();
                case 22: return new MessagePack.Formatters.ArrayFormatter<global::App.ADVData.Destination>();
                case 23: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.ADVOpenData.Status>();
                case 24: return new MessagePack.Formatters.ArrayFormatter<global::App.MasterEnum.ADVRareCave>();
                case 25: return new MessagePack.Formatters.ListFormatter<global::App.EventData.OpenEvent>();
                case 26: return new MessagePack.Formatters.ListFormatter<global::App.EventData.HappenEvent>();
                case 27: return new MessagePack.Formatters.ListFormatter<global::App.EventData.LuckyEvent>();
                case 28: return new MessagePack.Formatters.ListFormatter<global::App.MasterEnum.Event>();
                case 29: return new MessagePack.Formatters.DictionaryFormatter<int, global::App.GameData.EachRaceData>();
                case 30: return new MessagePack.Formatters.ListFormatter<global::App.MapHistoryData.Map>();
                // MapCategoryFormatter, like the other enum formatters below, keeps no fields, so
                // building a fresh one per call costs only the allocation.
                case 31: return new MessagePack.Formatters.App.MasterEnum.MapCategoryFormatter();
                case 32: return new MessagePack.Formatters.App.MapLevelFormatter();
                case 33: return new MessagePack.Formatters.App.MapEarnReasonFormatter();
                case 34: return new MessagePack.Formatters.App.SexFormatter();
                case 35: return new MessagePack.Formatters.App.MasterEnum.AccessoryFormatter();
                case 36: return new MessagePack.Formatters.App.MasterEnum.RodFormatter();
                case 37: return new MessagePack.Formatters.App.MasterEnum.RodEffectFormatter();
                case 38: return new MessagePack.Formatters.App.MasterEnum.ItemFormatter();
                case 39: return new MessagePack.Formatters.App.MasterEnum.ContractItemFormatter();
                case 40: return new MessagePack.Formatters.App.MasterEnum.AreanaFormatter();
                case 41: return new MessagePack.Formatters.App.MasterEnum.ChampionShipFormatter();
                case 42: return new MessagePack.Formatters.App.MasterEnum.DragonRaceFormatter();
                case 43: return new MessagePack.Formatters.App.MasterEnum.DragonPersonalityFormatter();
                // DestStatus is nested in App.ADVData, yet its formatter is named by its simple
                // name alone. Compare ADVData_BalloonFormatter at key 90, which carries the
                // container's name.
                case 44: return new MessagePack.Formatters.App.DestStatusFormatter();
                case 45: return new MessagePack.Formatters.App.MasterEnum.ADVFormatter();
                // CaveBattleResult is likewise nested, in App.ADVResult, and its formatter is
                // separate from ADVResultFormatter at key 89.
                case 46: return new MessagePack.Formatters.App.CaveBattleResultFormatter();
                case 47: return new MessagePack.Formatters.App.MasterEnum.AbilityFormatter();
                case 48: return new MessagePack.Formatters.App.MasterEnum.SpecialFormatter();
                case 49: return new MessagePack.Formatters.App.StatusFormatter();
                case 50: return new MessagePack.Formatters.App.MasterEnum.ADVRareCaveFormatter();
                case 51: return new MessagePack.Formatters.App.MasterEnum.EventFormatter();
                case 52: return new MessagePack.Formatters.App.MasterEnum.EpisodeFormatter();
                case 53: return new MessagePack.Formatters.App.StoryProgressFormatter();
                case 54: return new MessagePack.Formatters.App.AreanaRankFormatter();
                // The CodeStage.AntiCheat wrapper types get dedicated formatters at keys 55, 56,
                // 58, 77 and 87.
                case 55: return new MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes.ObscuredShortFormatter();
                case 56: return new MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes.ObscuredBoolFormatter();
                case 57: return new MessagePack.Formatters.App.MapDataFormatter();
                case 58: return new MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes.ObscuredIntFormatter();
                case 59: return new MessagePack.Formatters.App.BreederDataFormatter();
                // Nested classes map to formatter names that join the container and member with an
                // underscore, as with Inventory_RodFormatter for App.Inventory.Rod.
                case 60: return new MessagePack.Formatters.App.Inventory_RodFormatter();
                case 61: return new MessagePack.Formatters.App.Inventory_ItemFormatter();
                case 62: return new MessagePack.Formatters.App.Inventory_MapFixedFIFOFormatter();
                // App.Inventory comes after its nested Rod, Item and MapFixedFIFO at keys 60 to
                // 62. The same order, nested types before their container, holds for ShopOpenData,
                // AreanaData and the other container classes below.
                case 63: return new MessagePack.Formatters.App.InventoryFormatter();
                case 64: return new MessagePack.Formatters.App.ShopOpenData_OpenProductFormatter();
                case 65: return new MessagePack.Formatters.App.ShopOpenDataFormatter();
                case 66: return new MessagePack.Formatters.App.AreanaData_BattleFormatter();
                case 67: return new MessagePack.Formatters.App.AreanaData_RankFormatter();
                case 68: return new MessagePack.Formatters.App.AreanaDataFormatter();
                case 69: return new MessagePack.Formatters.App.ChampionshipData_BattleFormatter();
                case 70: return new MessagePack.Formatters.App.ChampionshipData_CategoryFormatter();
                case 71: return new MessagePack.Formatters.App.ChampionshipDataFormatter();
                case 72: return new MessagePack.Formatters.App.AchievementData_ProgressFormatter();
                case 73: return new MessagePack.Formatters.App.AchievementDataFormatter();
                case 74: return new MessagePack.Formatters.App.DragonData_BattleResultFormatter();
                case 75: return new MessagePack.Formatters.App.DragonData_AbilityDataFormatter();
                case 76: return new MessagePack.Formatters.App.DragonData_SpecialsFormatter();
                case 77: return new MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes.ObscuredSByteFormatter();
                case 78: return new MessagePack.Formatters.App.DragonDataFormatter();
                case 79: return new MessagePack.Formatters.App.AlbumData_DragonInfoFormatter();
                case 80: return new MessagePack.Formatters.App.AlbumDataFormatter();
                case 81: return new MessagePack.Formatters.App.PvPMember_DragonInfoFormatter();
                case 82: return new MessagePack.Formatters.App.PvPMemberFormatter();
                case 83: return new MessagePack.Formatters.App.RecordDataFormatter();
                case 84: return new MessagePack.Formatters.App.MedalDataFormatter();
                case 85: return new MessagePack.Formatters.App.SystemFlagDataFormatter();
                case 86: return new MessagePack.Formatters.App.FoodConsumeDataFormatter();
                case 87: return new MessagePack.Formatters.CodeStage.AntiCheat.ObscuredTypes.ObscuredLongFormatter();
                case 88: return new MessagePack.Formatters.App.GameClockFormatter();
                case 89: return new MessagePack.Formatters.App.ADVResultFormatter();
                case 90: return new MessagePack.Formatters.App.ADVData_BalloonFormatter();
                case 91: return new MessagePack.Formatters.App.ADVData_DestinationFormatter();
                case 92: return new MessagePack.Formatters.App.ADVDataFormatter();
                case 93: return new MessagePack.Formatters.App.ADVOpenDataFormatter();
                case 94: return new MessagePack.Formatters.App.EventData_OpenEventFormatter();
                case 95: return new MessagePack.Formatters.App.EventData_HappenEventFormatter();
                case 96: return new MessagePack.Formatters.App.EventData_LuckyEventFormatter();
                case 97: return new MessagePack.Formatters.App.EventData_RodSmithEventFormatter();
                case 98: return new MessagePack.Formatters.App.EventDataFormatter();
                case 99: return new MessagePack.Formatters.App.GameData_EachRaceDataFormatter();
                case 100: return new MessagePack.Formatters.App.GameDataFormatter();
                case 101: return new MessagePack.Formatters.App.MapHistoryData_MapFormatter();
                case 102: return new MessagePack.Formatters.App.MapHistoryDataFormatter();
                case 103: return new MessagePack.Formatters.App.PurchaseDataFormatter();
                // AlbumData[] and PvPMember[] come last, after their element types at keys 80 and
                // 82.
                case 104: return new MessagePack.Formatters.ArrayFormatter<global::App.AlbumData>();
                case 105: return new MessagePack.Formatters.ArrayFormatter<global::App.PvPMember>();
                // Reached only by a key that has no case. It returns null, just as for a type
                // missing from lookup.
                default: return null;
            }
        }
    }
}

#pragma warning restore 105
namespace MessagePack.Formatters.App.MasterEnum
{
    using System;
    using MessagePack;
    using App.MasterEnum;

    /// <summary>
    /// Stores App.MasterEnum.MapCategory as its underlying number, so the encoded bytes depend on
    /// the members' numeric values and not their names. Renumbering a member changes what existing
    /// bytes decode to.
    /// </summary>
    public sealed class MapCategoryFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.MapCategory>
    {

        /// <summary>
        /// The empty public constructor lets GetFormatter create this formatter with new in case
        /// 31.
        /// </summary>
        public MapCategoryFormatter()
        {
        }

        /// <summary>
        /// Returns the number of bytes written so the caller can advance its offset. bytes is
        /// passed by ref because the writer may replace it with a larger array when the offset is
        /// near the end.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.MapCategory value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // WriteInt32 picks the shortest MessagePack integer form. A value of 3 takes one byte,
            // while 200 needs a type byte plus a one-byte payload, two bytes in all.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        /// <summary>
        /// readSize reports how many bytes the integer took, as given by its leading format byte,
        /// so the caller knows where the next value starts.
        /// </summary>
        public global::App.MasterEnum.MapCategory Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // The cast does not check that the number names a defined member. An unknown value
            // such as 99 comes back as a MapCategory holding 99.
            return (global::App.MasterEnum.MapCategory)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App
{
    using System;
    using MessagePack;
    using App;

    /// <summary>
    /// Handles App.MapLevel, case 32, with the same Int32 round trip. A negative value uses the
    /// signed forms; for example, -1 is written as a single negative fixint byte.
    /// </summary>
    public sealed class MapLevelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MapLevel>
    {

        public MapLevelFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MapLevel value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Example: 1000 exceeds one byte, so it is written as a type byte plus two bytes, and
            // 3 is returned.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MapLevel Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Reads back whichever compact form Serialize chose, so readSize ranges from one byte
            // to five.
            return (global::App.MapLevel)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App
{
    using System;
    using MessagePack;
    using App;

    /// <summary>
    /// Handles App.MapEarnReason, case 33. formatterResolver is ignored in both methods because an
    /// enum number has no nested values to resolve.
    /// </summary>
    public sealed class MapEarnReasonFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MapEarnReason>
    {

        public MapEarnReasonFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MapEarnReason value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Writes at offset with no header or type tag, so a reader must already know that this
            // slot holds a MapEarnReason.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MapEarnReason Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // offset must point at the first byte of the integer; starting anywhere else decodes a
            // different number or fails.
            return (global::App.MapEarnReason)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App
{
    using System;
    using MessagePack;
    using App;

    /// <summary>
    /// Handles App.Sex, case 34. It keeps no fields, so one instance could serve many calls,
    /// although GetFormatter builds a new one each time.
    /// </summary>
    public sealed class SexFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.Sex>
    {

        public SexFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.Sex value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // A value of 0 becomes the single byte 0x00, the smallest encoding.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.Sex Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // An enum is a value type, so this method never returns null.
            return (global::App.Sex)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App.MasterEnum
{
    using System;
    using MessagePack;
    using App.MasterEnum;

    /// <summary>
    /// Handles App.MasterEnum.Accessory, case 35. Because only the number is stored, a member added
    /// with a new number leaves every existing number, and so existing bytes, unchanged.
    /// </summary>
    public sealed class AccessoryFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.Accessory>
    {

        public AccessoryFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.Accessory value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Boundary example: 127 is the largest value that fits in one byte, and 128 already
            // needs two.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.Accessory Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // readSize is 1 for values 0 to 127 and for -32 to -1, the two single-byte ranges.
            return (global::App.MasterEnum.Accessory)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles the enum App.MasterEnum.Rod, case 36. This is a different Type from the
    /// App.Inventory.Rod class handled at case 60.
    /// </summary>
    public sealed class RodFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.Rod>
    {

        public RodFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.Rod value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // 255 is written in two bytes and 256 in three, since 256 no longer fits in an
            // unsigned byte.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.Rod Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Always yields the enum App.MasterEnum.Rod, never the Inventory class, because the
            // cast target is fixed by this formatter's interface.
            return (global::App.MasterEnum.Rod)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.RodEffect, case 37. The array formatter at case 2 needs an element
    /// formatter for RodEffect, which this entry supplies.
    /// </summary>
    public sealed class RodEffectFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.RodEffect>
    {

        public RodEffectFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.RodEffect value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // 65535 still fits in three bytes; 65536 moves to the five-byte form, a type byte plus
            // four payload bytes.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.RodEffect Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // A value of 65536 read back reports readSize 5.
            return (global::App.MasterEnum.RodEffect)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles the enum App.MasterEnum.Item, case 38, which is the element type of Item[] at case
    /// 20. The class App.Inventory.Item is a separate Type with its own formatter at case 61.
    /// </summary>
    public sealed class ItemFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.Item>
    {

        public ItemFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.Item value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Negative numbers take the signed forms: -32 fits in one byte, while -33 takes two.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.Item Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // A value of -33 read back reports readSize 2: one type byte and one payload byte.
            return (global::App.MasterEnum.Item)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.ContractItem, case 39, which is also the value type of the
    /// Dictionary&lt;int, ContractItem&gt; at case 6.
    /// </summary>
    public sealed class ContractItemFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.ContractItem>
    {

        public ContractItemFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.ContractItem value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // -128 still uses two bytes; -129 needs the three-byte signed 16-bit form.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.ContractItem Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // readSize is 3 for values from -32768 to -129, as well as for 256 to 65535.
            return (global::App.MasterEnum.ContractItem)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.Areana, case 40. App.AreanaRank at case 54 and the nested
    /// App.AreanaData.Rank at case 67 are other Types with their own formatters.
    /// </summary>
    public sealed class AreanaFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.Areana>
    {

        public AreanaFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.Areana value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // -32768 is the lowest value that fits in three bytes; -32769 and anything lower take
            // five.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.Areana Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // This method does not advance offset itself; the caller adds readSize before reading
            // the next value.
            return (global::App.MasterEnum.Areana)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.ChampionShip, case 41. The spelling differs from the
    /// App.ChampionshipData class at case 71, but the lookup compares Types, not names.
    /// </summary>
    public sealed class ChampionShipFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.ChampionShip>
    {

        public ChampionShipFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.ChampionShip value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // int.MaxValue and int.MinValue both take the full five bytes.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.ChampionShip Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // The payload is the full 32-bit integer, with no member name, so the result depends
            // only on the number in the bytes.
            return (global::App.MasterEnum.ChampionShip)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.DragonRace, case 42. The same bytes decode to whichever DragonRace
    /// member carries that number at read time.
    /// </summary>
    public sealed class DragonRaceFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.DragonRace>
    {

        public DragonRaceFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.DragonRace value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Casting to int before writing fixes the encoding to the member's number, such as 5
            // to one byte 0x05.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.DragonRace Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // If a number has no matching member, it passes through unchanged instead of failing.
            return (global::App.MasterEnum.DragonRace)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.DragonPersonality, case 43, with the same stateless Int32 round trip.
    /// </summary>
    public sealed class DragonPersonalityFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.DragonPersonality>
    {

        public DragonPersonalityFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.DragonPersonality value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // The return value is the byte count for this one value only, ranging from 1 to 5.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.DragonPersonality Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // The result depends on bytes from offset onward; earlier bytes in the array are not
            // read.
            return (global::App.MasterEnum.DragonPersonality)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App
{
    using System;
    using MessagePack;
    using App;

    /// <summary>
    /// Handles App.ADVData.DestStatus, case 44. Although the type is nested in ADVData, its
    /// formatter is declared in MessagePack.Formatters.App rather than in a MasterEnum namespace.
    /// </summary>
    public sealed class DestStatusFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ADVData.DestStatus>
    {

        public DestStatusFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ADVData.DestStatus value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Values from 0 to 127 take one byte, so small enums like this usually cost a single
            // byte each.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.ADVData.DestStatus Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Any int produced by ReadInt32 is accepted by the cast, so range checks, if needed,
            // fall to the code that uses the result.
            return (global::App.ADVData.DestStatus)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App.MasterEnum
{
    using System;
    using MessagePack;
    using App.MasterEnum;

    /// <summary>
    /// Handles App.MasterEnum.ADV, case 45. ADVData, ADVResult and ADVOpenData, at cases 92, 89 and
    /// 93, are classes with their own formatters.
    /// </summary>
    public sealed class ADVFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.ADV>
    {

        public ADVFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.ADV value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Example: 300 does not fit in a byte, so it takes a type byte and two payload bytes,
            // and 3 is returned.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.ADV Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // readSize matches the count that Serialize returned for the same value, so writing
            // and reading keep offsets in step.
            return (global::App.MasterEnum.ADV)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App
{
    using System;
    using MessagePack;
    using App;

    /// <summary>
    /// Handles App.ADVResult.CaveBattleResult, case 46, an enum nested in ADVResult; it is separate
    /// from ADVResultFormatter at case 89.
    /// </summary>
    public sealed class CaveBattleResultFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.ADVResult.CaveBattleResult>
    {

        public CaveBattleResultFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.ADVResult.CaveBattleResult value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // formatterResolver goes unused; the value is written on its own, with no reference to
            // any enclosing ADVResult.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.ADVResult.CaveBattleResult Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // An enum is a value type, so the result always holds some number, with 0 as its
            // default if the data held 0.
            return (global::App.ADVResult.CaveBattleResult)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}

namespace MessagePack.Formatters.App.MasterEnum
{
    using System;
    using MessagePack;
    using App.MasterEnum;

    /// <summary>
    /// Handles App.MasterEnum.Ability, case 47, which is also the element type of Ability[] at case
    /// 18.
    /// </summary>
    public sealed class AbilityFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.Ability>
    {

        public AbilityFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.Ability value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Example: -5 lies within -32 to -1, so it is written as one negative fixint byte.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.Ability Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // Reading that byte back gives -5 cast to Ability, with readSize 1.
            return (global::App.MasterEnum.Ability)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

    /// <summary>
    /// Handles App.MasterEnum.Special, case 48, the element type of Special[] at case 19.
    /// App.DragonData.Specials at case 76 is a different Type.
    /// </summary>
    public sealed class SpecialFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::App.MasterEnum.Special>
    {

        public SpecialFormatter()
        {
        }

        public int Serialize(ref byte[] bytes, int offset, global::App.MasterEnum.Special value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            // Example: 70000 exceeds 65535, so it is written in five bytes.
            return global::MessagePack.MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
        }

        public global::App.MasterEnum.Special Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            // That five-byte value reads back as 70000 cast to Special, with readSize 5.
            return (global::App.MasterEnum.Special)MessagePack.MessagePackBinary.ReadInt32(bytes, offset, out readSize);
        }
    }

}
