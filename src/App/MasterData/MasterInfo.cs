/*
 * Holds the accessory master table as compiled-in records and looks a record up by id. The record
 * array is built first. A dictionary then maps each array position, given by the RIDX values 0 to
 * 40, to the record stored there, and Select reads that dictionary with the integer value of an
 * id. Properties have private setters that only the constructor uses, so records stay fixed after
 * the table is built, and the table is static data shared by all callers.
 */
using System.Collections.Generic;

namespace App.MasterData
{
    public class Accessory
    {
        /// <summary>
        /// One record per accessory, in constructor column order: id, value, category, tex1, prio1,
        /// spa1, tex2, prio2, spa2. Position 0 is the None record, with empty strings and zero
        /// numbers, and positions 1 to 40 carry a value equal to their position. Most rows leave
        /// tex2 empty, and the three rows that set it all use -1 for prio2.
        /// </summary>
        static readonly Accessory[] _recoards = new[]
        {
            new Accessory(MasterEnum.Accessory.None, 0, MasterEnum.AcceCategory.None, string.Empty, 0, string.Empty, string.Empty, 0, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0001, 1, MasterEnum.AcceCategory.Head, "acs_0101_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0002, 2, MasterEnum.AcceCategory.Head, "acs_0201_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0003, 3, MasterEnum.AcceCategory.Head, "acs_0301_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0004, 4, MasterEnum.AcceCategory.Head, "acs_0401_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0005, 5, MasterEnum.AcceCategory.Head, "acs_0501_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0006, 6, MasterEnum.AcceCategory.Head, "acs_0601_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0007, 7, MasterEnum.AcceCategory.Head, "acs_0701_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0008, 8, MasterEnum.AcceCategory.Head, "acs_0801_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0009, 9, MasterEnum.AcceCategory.Head, "acs_0901_01", 1, "acs_0901", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0010, 10, MasterEnum.AcceCategory.Head, "acs_1001_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0011, 11, MasterEnum.AcceCategory.Head, "acs_1101_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0012, 12, MasterEnum.AcceCategory.Head, "acs_1201_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0013, 13, MasterEnum.AcceCategory.Head, "acs_1301_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0014, 14, MasterEnum.AcceCategory.Head, "acs_1401_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0015, 15, MasterEnum.AcceCategory.Head, "acs_1501_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0016, 16, MasterEnum.AcceCategory.Body, "acs_1601_01", -1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0017, 17, MasterEnum.AcceCategory.Body2, "acs_1701_01", 1, string.Empty, "acs_1701_02", -1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0018, 18, MasterEnum.AcceCategory.Side, "acs_1801_01", -1, "acs_1801", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0019, 19, MasterEnum.AcceCategory.Side, "acs_1901_01", 1, "acs_1901", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0020, 20, MasterEnum.AcceCategory.Side, "acs_2001_01", -1, "acs_2001", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0021, 21, MasterEnum.AcceCategory.Head, "acs_2101_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0022, 22, MasterEnum.AcceCategory.Head, "acs_2201_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0023, 23, MasterEnum.AcceCategory.Head, "acs_2301_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0024, 24, MasterEnum.AcceCategory.Head, "acs_2401_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0025, 25, MasterEnum.AcceCategory.Head, "acs_2501_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0026, 26, MasterEnum.AcceCategory.Head, "acs_2601_01", 1, "acs_2601", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0027, 27, MasterEnum.AcceCategory.Head, "acs_2701_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0028, 28, MasterEnum.AcceCategory.Head, "acs_2801_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0029, 29, MasterEnum.AcceCategory.Head, "acs_2901_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0030, 30, MasterEnum.AcceCategory.Head, "acs_3001_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0031, 31, MasterEnum.AcceCategory.Head, "acs_3101_01", 1, "acs_3101", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0032, 32, MasterEnum.AcceCategory.Head, "acs_3201_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0033, 33, MasterEnum.AcceCategory.Head, "acs_3301_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0034, 34, MasterEnum.AcceCategory.Body2, "acs_3401_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0035, 35, MasterEnum.AcceCategory.Body2, "acs_3501_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0036, 36, MasterEnum.AcceCategory.Side, "acs_3601_01", 1, "acs_3601", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0037, 37, MasterEnum.AcceCategory.Side, "acs_3701_01", 1, "acs_3701", string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0038, 38, MasterEnum.AcceCategory.Head, "acs_3801_01", 1, string.Empty, string.Empty, 1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0039, 39, MasterEnum.AcceCategory.Body2, "acs_3901_01", 1, string.Empty, "acs_3901_02", -1, string.Empty),
            new Accessory(MasterEnum.Accessory.Accessory_0040, 40, MasterEnum.AcceCategory.Body2, "acs_4001_01", 1, string.Empty, "acs_4001_02", -1, string.Empty),

        };

        /// <summary>
        /// Static initializers run in textual order, so _recoards is already filled when this map
        /// reads it; placing this field above the array would make these lookups index a null
        /// array. Each key is an array position mapped to the record there, giving 41 entries for
        /// positions 0 to 40.
        /// </summary>
        static readonly Dictionary<int, Accessory> _keymap = new Dictionary<int, Accessory>()
        {
            { (int)RIDX._0, _recoards[(int)RIDX._0] },
            { (int)RIDX._1, _recoards[(int)RIDX._1] },
            { (int)RIDX._2, _recoards[(int)RIDX._2] },
            { (int)RIDX._3, _recoards[(int)RIDX._3] },
            { (int)RIDX._4, _recoards[(int)RIDX._4] },
            { (int)RIDX._5, _recoards[(int)RIDX._5] },
            { (int)RIDX._6, _recoards[(int)RIDX._6] },
            { (int)RIDX._7, _recoards[(int)RIDX._7] },
            { (int)RIDX._8, _recoards[(int)RIDX._8] },
            { (int)RIDX._9, _recoards[(int)RIDX._9] },
            { (int)RIDX._10, _recoards[(int)RIDX._10] },
            { (int)RIDX._11, _recoards[(int)RIDX._11] },
            { (int)RIDX._12, _recoards[(int)RIDX._12] },
            { (int)RIDX._13, _recoards[(int)RIDX._13] },
            { (int)RIDX._14, _recoards[(int)RIDX._14] },
            { (int)RIDX._15, _recoards[(int)RIDX._15] },
            { (int)RIDX._16, _recoards[(int)RIDX._16] },
            { (int)RIDX._17, _recoards[(int)RIDX._17] },
            { (int)RIDX._18, _recoards[(int)RIDX._18] },
            { (int)RIDX._19, _recoards[(int)RIDX._19] },
            { (int)RIDX._20, _recoards[(int)RIDX._20] },
            { (int)RIDX._21, _recoards[(int)RIDX._21] },
            { (int)RIDX._22, _recoards[(int)RIDX._22] },
            { (int)RIDX._23, _recoards[(int)RIDX._23] },
            { (int)RIDX._24, _recoards[(int)RIDX._24] },
            { (int)RIDX._25, _recoards[(int)RIDX._25] },
            { (int)RIDX._26, _recoards[(int)RIDX._26] },
            { (int)RIDX._27, _recoards[(int)RIDX._27] },
            { (int)RIDX._28, _recoards[(int)RIDX._28] },
            { (int)RIDX._29, _recoards[(int)RIDX._29] },
            { (int)RIDX._30, _recoards[(int)RIDX._30] },
            { (int)RIDX._31, _recoards[(int)RIDX._31] },
            { (int)RIDX._32, _recoards[(int)RIDX._32] },
            { (int)RIDX._33, _recoards[(int)RIDX._33] },
            { (int)RIDX._34, _recoards[(int)RIDX._34] },
            { (int)RIDX._35, _recoards[(int)RIDX._35] },
            { (int)RIDX._36, _recoards[(int)RIDX._36] },
            { (int)RIDX._37, _recoards[(int)RIDX._37] },
            { (int)RIDX._38, _recoards[(int)RIDX._38] },
            { (int)RIDX._39, _recoards[(int)RIDX._39] },
            { (int)RIDX._40, _recoards[(int)RIDX._40] },
        };

        /// <summary>
        /// Names the 41 array positions used as dictionary keys. A new record needs a matching
        /// member here and a matching map entry, or Select will not find it.
        /// </summary>
        enum RIDX
        {
            /// <summary>
            /// The explicit 0 start makes each member's value equal its array position.
            /// </summary>
            _0 = 0,
            _1,
            _2,
            _3,
            _4,
            _5,
            _6,
            _7,
            _8,
            _9,
            _10,
            _11,
            _12,
            _13,
            _14,
            _15,
            _16,
            _17,
            _18,
            _19,
            _20,
            _21,
            _22,
            _23,
            _24,
            _25,
            _26,
            _27,
            _28,
            _29,
            _30,
            _31,
            _32,
            _33,
            _34,
            _35,
            _36,
            _37,
            _38,
            _39,
            _40,
        }

        /// <summary>
        /// Copies each argument into the property of the same name without validation, so empty
        /// strings and negative priorities are stored as given.
        /// </summary>
        public Accessory(MasterEnum.Accessory id_, int value_, MasterEnum.AcceCategory category_, string tex1_, int prio1_, string spa1_, string tex2_, int prio2_, string spa2_)
        {
            id = id_;
            value = value_;
            category = category_;
            tex1 = tex1_;
            prio1 = prio1_;
            spa1 = spa1_;
            tex2 = tex2_;
            prio2 = prio2_;
            spa2 = spa2_;
        }

        /// <summary>
        /// Returns the static array itself, not a copy, with records in table order and None first.
        /// </summary>
        public static Accessory[] recoards { get { return _recoards; } }
        public MasterEnum.Accessory id { get; private set; }
        public int value { get; private set; }
        public MasterEnum.AcceCategory category { get; private set; }
        public string tex1 { get; private set; }
        public int prio1 { get; private set; }
        public string spa1 { get; private set; }
        public string tex2 { get; private set; }
        public int prio2 { get; private set; }
        public string spa2 { get; private set; }

        /// <summary>
        /// Looks up by the integer value of id_. Only the keys 0 to 40 find a record, and any other
        /// value returns null rather than throwing, so callers must check for null. Given those
        /// keys, the right record comes back only if each MasterEnum.Accessory value matches its
        /// record's position.
        /// </summary>
        public static Accessory Select(MasterEnum.Accessory id_)
        {
            Accessory rec;
            // TryGetValue avoids the exception an indexer would throw for a missing key.
            if (_keymap.TryGetValue((int)id_, out rec))
            {
                return rec;
            }
            else
            {
                return null;
            }
        }

    }
}
