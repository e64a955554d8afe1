/*
 * Fixed table of 32 dragon records, built once in the static constructor. Each record holds an id,
 * a name, a rank, a race, a personality, six combat stats, an ability list, a special list and an
 * AI set number. The records go into an array in declaration order, and a dictionary then maps
 * each id string to its array slot through the RIDX indexes. Callers either walk recoards or look
 * up one record with Select, which gives null for an id not in the table. Each property is
 * assigned only in the constructor.
 */
using App.MasterEnum;
using System.Collections.Generic;
namespace App.MasterData
{
    public class DebugDragonData
    {
        /// <summary>
        /// Array positions the static constructor uses to pair each id key with its record; each
        /// member's value is its index, so _0 is 0 and _31 is 31, covering all 32 records.
        /// </summary>
        private enum RIDX
        {
            /// <summary>
            /// Index 0, record DRAGON_0001, race Race_0101; the only record whose abilities start
            /// with Ability_0423 and Ability_0193 instead of Ability_0723 and Ability_0693, and
            /// whose first special is Special_0121.
            /// </summary>
            _0,
            /// <summary>
            /// Index 1, DRAGON_0002, race Race_0102; POW through SPD are 100, and its specials are
            /// Special_0011 followed by two None slots.
            /// </summary>
            _1,
            /// <summary>
            /// Index 2, DRAGON_0003, race Race_0103; the same as index 1 except that its first
            /// special is Special_0391.
            /// </summary>
            _2,
            /// <summary>
            /// Index 3, DRAGON_0004, race Race_0201; first special Special_0231, and the other two
            /// special slots are None.
            /// </summary>
            _3,
            /// <summary>
            /// Index 4, DRAGON_0005, race Race_0202; first special Special_0351, and still one of
            /// the six records with 100 in POW, HIT, DEF, AVO and SPD.
            /// </summary>
            _4,
            /// <summary>
            /// Index 5, DRAGON_0006, race Race_0203; first special Special_0291, and the last
            /// record with stats of 100 and only one special filled.
            /// </summary>
            _5,
            /// <summary>
            /// Index 6, DRAGON_0007, race Race_0301; from this index on, POW through SPD are 999
            /// and the three special slots hold Special_0343, Special_0193 and Special_0533.
            /// </summary>
            _6,
            /// <summary>
            /// Index 7, DRAGON_0008, race Race_0302; stats, abilities and specials are the same as
            /// index 6.
            /// </summary>
            _7,
            /// <summary>
            /// Index 8, DRAGON_0009, race Race_0303; the same values as index 6 apart from race, id
            /// and name.
            /// </summary>
            _8,
            /// <summary>
            /// Index 9, DRAGON_0010, race Race_0401; the first index where the id number has two
            /// digits, one higher than the index.
            /// </summary>
            _9,
            /// <summary>
            /// Index 10, DRAGON_0011, race Race_0501; 999 in every stat from POW to SPD.
            /// </summary>
            _10,
            /// <summary>
            /// Index 11, DRAGON_0012, race Race_0502; shares its ability and special lists with
            /// index 10.
            /// </summary>
            _11,
            /// <summary>
            /// Index 12, DRAGON_0013, race Race_0503.
            /// </summary>
            _12,
            /// <summary>
            /// Index 13, DRAGON_0014, race Race_0601.
            /// </summary>
            _13,
            /// <summary>
            /// Index 14, DRAGON_0015, race Race_0602.
            /// </summary>
            _14,
            /// <summary>
            /// Index 15, DRAGON_0016, race Race_0603; the midpoint, so sixteen records lie at or
            /// below this index.
            /// </summary>
            _15,
            /// <summary>
            /// Index 16, DRAGON_0017, race Race_0701.
            /// </summary>
            _16,
            /// <summary>
            /// Index 17, DRAGON_0018, race Race_0702.
            /// </summary>
            _17,
            /// <summary>
            /// Index 18, DRAGON_0019, race Race_0703.
            /// </summary>
            _18,
            /// <summary>
            /// Index 19, DRAGON_0020, race Race_0801; the only record with a race in the 08 group.
            /// </summary>
            _19,
            /// <summary>
            /// Index 20, DRAGON_0021, race Race_0901.
            /// </summary>
            _20,
            /// <summary>
            /// Index 21, DRAGON_0022, race Race_0902.
            /// </summary>
            _21,
            /// <summary>
            /// Index 22, DRAGON_0023, race Race_0903.
            /// </summary>
            _22,
            /// <summary>
            /// Index 23, DRAGON_0024, race Race_1001.
            /// </summary>
            _23,
            /// <summary>
            /// Index 24, DRAGON_0025, race Race_1002.
            /// </summary>
            _24,
            /// <summary>
            /// Index 25, DRAGON_0026, race Race_1003.
            /// </summary>
            _25,
            /// <summary>
            /// Index 26, DRAGON_0027, race Race_1101.
            /// </summary>
            _26,
            /// <summary>
            /// Index 27, DRAGON_0028, race Race_1102.
            /// </summary>
            _27,
            /// <summary>
            /// Index 28, DRAGON_0029, race Race_1103.
            /// </summary>
            _28,
            /// <summary>
            /// Index 29, DRAGON_0030, race Race_1201.
            /// </summary>
            _29,
            /// <summary>
            /// Index 30, DRAGON_0031, race Race_1301.
            /// </summary>
            _30,
            /// <summary>
            /// Index 31, DRAGON_0032, race Race_1401; the last record, so recoards has length 32
            /// and any index of 32 or more is out of range.
            /// </summary>
            _31,
        }
        /// <summary>
        /// Holds all 32 records in declaration order; readonly only fixes the array reference,
        /// which is assigned once in the static constructor before _keymap reads from it.
        /// </summary>
        private static readonly DebugDragonData[] _recoards;
        /// <summary>
        /// Maps each id string to the same record object held in _recoards, so a lookup and an
        /// array walk reach the same instance.
        /// </summary>
        private static readonly Dictionary<string, DebugDragonData> _keymap;
        /// <summary>
        /// Key for Select; in every record it matches the string paired with that record's index,
        /// e.g. DRAGON_0010 at index 9, so each id number is one higher than its index.
        /// </summary>
        public string id { get; private set; }
        /// <summary>
        /// Label as written in the table; Select never searches by it.
        /// </summary>
        public string name { get; private set; }
        /// <summary>
        /// Every record in the table has rank 1.
        /// </summary>
        public int rank { get; private set; }
        /// <summary>
        /// Each of the 32 records has a different race value, from Race_0101 at index 0 to
        /// Race_1401 at index 31.
        /// </summary>
        public App.MasterEnum.DragonRace race { get; private set; }
        /// <summary>
        /// Every record uses Personality_0001.
        /// </summary>
        public App.MasterEnum.DragonPersonality personality { get; private set; }
        /// <summary>
        /// 5000 in every record, unlike the other five stats, which are 100 or 999.
        /// </summary>
        public int HP { get; private set; }
        /// <summary>
        /// 100 for indexes 0 to 5 and 999 for indexes 6 to 31.
        /// </summary>
        public int POW { get; private set; }
        /// <summary>
        /// The same split as POW: 100 for the first six records and 999 after them.
        /// </summary>
        public int HIT { get; private set; }
        /// <summary>
        /// The same split as POW: 100 for indexes 0 to 5 and 999 from index 6.
        /// </summary>
        public int DEF { get; private set; }
        /// <summary>
        /// The same split as POW, so within one record POW, HIT, DEF and AVO always hold one shared
        /// value.
        /// </summary>
        public int AVO { get; private set; }
        /// <summary>
        /// Follows the other four stats, so no record mixes 100 and 999 across POW to SPD.
        /// </summary>
        public int SPD { get; private set; }
        /// <summary>
        /// Four entries in each record; every record but index 0 has Ability_0723, Ability_0693,
        /// Ability_0243 and Ability_0253, and index 0 differs only in its first two.
        /// </summary>
        public App.MasterEnum.Ability[] abilities { get; private set; }
        /// <summary>
        /// Three slots in each record, with None marking an empty slot; indexes 0 to 5 fill only
        /// the first slot, and indexes 6 to 31 fill all three.
        /// </summary>
        public App.MasterEnum.Special[] specials { get; private set; }
        /// <summary>
        /// 611 in every record.
        /// </summary>
        public int aiSetID { get; private set; }
        /// <summary>
        /// Returns the static array itself in declaration order, so recoards[i] is the record for
        /// RIDX value i, whose id carries the number i + 1.
        /// </summary>
        public static DebugDragonData[] recoards
        {
            get
            {
                return _recoards;
            }
        }
        /// <summary>
        /// Exact string lookup with the dictionary's default comparer, which is case-sensitive:
        /// "DRAGON_0005" returns the record at index 4, while "dragon_0005" or "DRAGON_0033"
        /// returns null. A null id makes TryGetValue throw ArgumentNullException rather than return
        /// null.
        /// </summary>
        public static DebugDragonData Select(string id_)
        {
            DebugDragonData item;
            if( _keymap.TryGetValue(id_ , out item ) )
            {
                return item;
            }
            // Unknown ids fall through to null, so callers must check the result before use.
            return null;
        }
        /// <summary>
        /// Copies each argument into the matching property, unchanged and unchecked; the ability
        /// and special arrays are kept by reference, so each record holds the array literal built
        /// for it in the static constructor.
        /// </summary>
        public DebugDragonData(string id_, string name_, int rank_, App.MasterEnum.DragonRace race_, App.MasterEnum.DragonPersonality personality_, int HP_, int POW_, int HIT_, int DEF_, int AVO_, int SPD_, App.MasterEnum.Ability[] abilities_, App.MasterEnum.Special[] specials_, int aiSetID_)
        {
            // Not checked for uniqueness here; duplicate keys are caught only by the dictionary
            // built afterwards, and that dictionary's keys are never compared with this id.
            id = id_;
            name = name_;
            rank = rank_;
            race = race_;
            personality = personality_;
            HP = HP_;
            POW = POW_;
            HIT = HIT_;
            DEF = DEF_;
            AVO = AVO_;
            SPD = SPD_;
            // Kept as passed, so the list lengths come straight from the table: four abilities in
            // every record.
            abilities = abilities_;
            // Also kept as passed: three special slots in every record, with None entries left in
            // place rather than removed.
            specials = specials_;
            aiSetID = aiSetID_;
        }
        /// <summary>
        /// Runs once, before the first use of any static member or any constructor call on this
        /// type. The array must be built first because the dictionary initializer indexes into it.
        /// An exception here, such as a duplicate key, makes every later access to the type throw
        /// TypeInitializationException.
        /// </summary>
        static DebugDragonData()
        {
            // Entry order sets the indexes: the nth entry is index n - 1 in both RIDX and
            // recoards, so inserting a record in the middle shifts every later index and makes the
            // dictionary pairs below point at the wrong records.
            _recoards = new DebugDragonData[]
            {
                new DebugDragonData
                (
                    "DRAGON_0001",
                    "通常",
                    1,
                    App.MasterEnum.DragonRace.Race_0101,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    100,
                    100,
                    100,
                    100,
                    100,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0423,
                        App.MasterEnum.Ability.Ability_0193,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0121,
                        App.MasterEnum.Special.None,
                        App.MasterEnum.Special.None,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0002",
                    "通常・火",
                    1,
                    App.MasterEnum.DragonRace.Race_0102,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    100,
                    100,
                    100,
                    100,
                    100,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0011,
                        App.MasterEnum.Special.None,
                        App.MasterEnum.Special.None,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0003",
                    "通常・水",
                    1,
                    App.MasterEnum.DragonRace.Race_0103,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    100,
                    100,
                    100,
                    100,
                    100,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0391,
                        App.MasterEnum.Special.None,
                        App.MasterEnum.Special.None,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0004",
                    "恐龙",
                    1,
                    App.MasterEnum.DragonRace.Race_0201,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    100,
                    100,
                    100,
                    100,
                    100,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0231,
                        App.MasterEnum.Special.None,
                        App.MasterEnum.Special.None,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0005",
                    "恐龙・雷",
                    1,
                    App.MasterEnum.DragonRace.Race_0202,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    100,
                    100,
                    100,
                    100,
                    100,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0351,
                        App.MasterEnum.Special.None,
                        App.MasterEnum.Special.None,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0006",
                    "恐龙・机械",
                    1,
                    App.MasterEnum.DragonRace.Race_0203,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    100,
                    100,
                    100,
                    100,
                    100,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0291,
                        App.MasterEnum.Special.None,
                        App.MasterEnum.Special.None,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0007",
                    "麒麟",
                    1,
                    App.MasterEnum.DragonRace.Race_0301,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0008",
                    "麒麟・白",
                    1,
                    App.MasterEnum.DragonRace.Race_0302,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0009",
                    "麒麟・黑",
                    1,
                    App.MasterEnum.DragonRace.Race_0303,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0010",
                    "凯撒",
                    1,
                    App.MasterEnum.DragonRace.Race_0401,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0011",
                    "植物",
                    1,
                    App.MasterEnum.DragonRace.Race_0501,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0012",
                    "植物・黄",
                    1,
                    App.MasterEnum.DragonRace.Race_0502,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0013",
                    "植物・红",
                    1,
                    App.MasterEnum.DragonRace.Race_0503,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0014",
                    "鸟",
                    1,
                    App.MasterEnum.DragonRace.Race_0601,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0015",
                    "鸟・蓝",
                    1,
                    App.MasterEnum.DragonRace.Race_0602,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0016",
                    "鸟・红",
                    1,
                    App.MasterEnum.DragonRace.Race_0603,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0017",
                    "水棲",
                    1,
                    App.MasterEnum.DragonRace.Race_0701,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0018",
                    "水棲・冰",
                    1,
                    App.MasterEnum.DragonRace.Race_0702,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0019",
                    "水棲・泡泡",
                    1,
                    App.MasterEnum.DragonRace.Race_0703,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0020",
                    "神秘",
                    1,
                    App.MasterEnum.DragonRace.Race_0801,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0021",
                    "无翼",
                    1,
                    App.MasterEnum.DragonRace.Race_0901,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0022",
                    "无翼・牙",
                    1,
                    App.MasterEnum.DragonRace.Race_0902,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0023",
                    "无翼・冠",
                    1,
                    App.MasterEnum.DragonRace.Race_0903,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0024",
                    "独眼",
                    1,
                    App.MasterEnum.DragonRace.Race_1001,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0025",
                    "独眼・山栀",
                    1,
                    App.MasterEnum.DragonRace.Race_1002,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0026",
                    "独眼・虫",
                    1,
                    App.MasterEnum.DragonRace.Race_1003,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0027",
                    "气球",
                    1,
                    App.MasterEnum.DragonRace.Race_1101,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0028",
                    "气球・猫",
                    1,
                    App.MasterEnum.DragonRace.Race_1102,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0029",
                    "气球・史莱姆",
                    1,
                    App.MasterEnum.DragonRace.Race_1103,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0030",
                    "影子",
                    1,
                    App.MasterEnum.DragonRace.Race_1201,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0031",
                    "莫西麦达斯",
                    1,
                    App.MasterEnum.DragonRace.Race_1301,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
                new DebugDragonData
                (
                    "DRAGON_0032",
                    "伯特姆夏洛",
                    1,
                    App.MasterEnum.DragonRace.Race_1401,
                    App.MasterEnum.DragonPersonality.Personality_0001,
                    5000,
                    999,
                    999,
                    999,
                    999,
                    999,
                    new App.MasterEnum.Ability[] 
                    {
                        App.MasterEnum.Ability.Ability_0723,
                        App.MasterEnum.Ability.Ability_0693,
                        App.MasterEnum.Ability.Ability_0243,
                        App.MasterEnum.Ability.Ability_0253,
                    },
                    new App.MasterEnum.Special[] 
                    {
                        App.MasterEnum.Special.Special_0343,
                        App.MasterEnum.Special.Special_0193,
                        App.MasterEnum.Special.Special_0533,
                    },
                    611
                ),
            };
            // The collection initializer calls Add for each pair, so a repeated key throws
            // ArgumentException during type initialization. Each key is written separately from
            // the record's own id; they agree for all 32 entries, e.g. DRAGON_0032 with RIDX._31.
            // A new record needs both a RIDX member and a pair here before Select can find it.
            _keymap = new Dictionary<string, DebugDragonData>()
            {
                { "DRAGON_0001", _recoards[(int)RIDX._0] },
                { "DRAGON_0002", _recoards[(int)RIDX._1] },
                { "DRAGON_0003", _recoards[(int)RIDX._2] },
                { "DRAGON_0004", _recoards[(int)RIDX._3] },
                { "DRAGON_0005", _recoards[(int)RIDX._4] },
                { "DRAGON_0006", _recoards[(int)RIDX._5] },
                { "DRAGON_0007", _recoards[(int)RIDX._6] },
                { "DRAGON_0008", _recoards[(int)RIDX._7] },
                { "DRAGON_0009", _recoards[(int)RIDX._8] },
                { "DRAGON_0010", _recoards[(int)RIDX._9] },
                { "DRAGON_0011", _recoards[(int)RIDX._10] },
                { "DRAGON_0012", _recoards[(int)RIDX._11] },
                { "DRAGON_0013", _recoards[(int)RIDX._12] },
                { "DRAGON_0014", _recoards[(int)RIDX._13] },
                { "DRAGON_0015", _recoards[(int)RIDX._14] },
                { "DRAGON_0016", _recoards[(int)RIDX._15] },
                { "DRAGON_0017", _recoards[(int)RIDX._16] },
                { "DRAGON_0018", _recoards[(int)RIDX._17] },
                { "DRAGON_0019", _recoards[(int)RIDX._18] },
                { "DRAGON_0020", _recoards[(int)RIDX._19] },
                { "DRAGON_0021", _recoards[(int)RIDX._20] },
                { "DRAGON_0022", _recoards[(int)RIDX._21] },
                { "DRAGON_0023", _recoards[(int)RIDX._22] },
                { "DRAGON_0024", _recoards[(int)RIDX._23] },
                { "DRAGON_0025", _recoards[(int)RIDX._24] },
                { "DRAGON_0026", _recoards[(int)RIDX._25] },
                { "DRAGON_0027", _recoards[(int)RIDX._26] },
                { "DRAGON_0028", _recoards[(int)RIDX._27] },
                { "DRAGON_0029", _recoards[(int)RIDX._28] },
                { "DRAGON_0030", _recoards[(int)RIDX._29] },
                { "DRAGON_0031", _recoards[(int)RIDX._30] },
                { "DRAGON_0032", _recoards[(int)RIDX._31] },
            };
        }
    }
}
