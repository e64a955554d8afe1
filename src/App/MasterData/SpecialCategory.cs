/*
 * Holds a fixed master table of special-move categories, pairing each category id with an integer
 * value and a broader kind: attack, buff or heal. Seven records are built once in a static array.
 * A dictionary maps the keys 0 to 6 to the records at the same array positions. Select casts the
 * category enum to int, looks it up in the dictionary and returns null for any value without an
 * entry.
 */
using System.Collections.Generic;

namespace App.MasterData
{
    public class SpecialCategory
    {
        /// <summary>
        /// The keys 0 to 6 serve both as array positions and as dictionary keys, so the record
        /// order above must match them.
        /// </summary>
        private enum RIDX{
            _0 = 0,
            _1 = 1,
            _2 = 2,
            _3 = 3,
            _4 = 4,
            _5 = 5,            
            _6 = 6,
        }

        //---------------------------
        //レコードデータ
        private static readonly SpecialCategory[] _recoards =
        {
            new SpecialCategory(MasterEnum.SpecialCategory.None, 0, MasterEnum.SpecialKind.None),
            new SpecialCategory(MasterEnum.SpecialCategory.FangAttack, 1, MasterEnum.SpecialKind.Attack),
            new SpecialCategory(MasterEnum.SpecialCategory.BreathAttack, 2, MasterEnum.SpecialKind.Attack),
            new SpecialCategory(MasterEnum.SpecialCategory.BeamAttack, 3, MasterEnum.SpecialKind.Attack),
            new SpecialCategory(MasterEnum.SpecialCategory.EarthQuake, 4, MasterEnum.SpecialKind.Attack),
            new SpecialCategory(MasterEnum.SpecialCategory.Buff, 5, MasterEnum.SpecialKind.Buff),
            new SpecialCategory(MasterEnum.SpecialCategory.Heal, 6, MasterEnum.SpecialKind.Heal),
        };
        /// <summary>
        /// Returns the shared static array itself rather than a copy.
        /// </summary>
        public static SpecialCategory[] recoards {
            get { return _recoards; }
        }

        public MasterEnum.SpecialCategory id { get; private set; }
        public int value { get; private set; }
        /// <summary>
        /// The four attack categories share the Attack kind, while Buff and Heal each map to their
        /// own kind.
        /// </summary>
        public MasterEnum.SpecialKind kind { get; private set; }

        //---------------------------
        //識別子参照
        private static readonly Dictionary<int, SpecialCategory> _keymap = new Dictionary<int, SpecialCategory>{
            {(int)RIDX._0, _recoards[(int)RIDX._0]},
            {(int)RIDX._1, _recoards[(int)RIDX._1]},
            {(int)RIDX._2, _recoards[(int)RIDX._2]},
            {(int)RIDX._3, _recoards[(int)RIDX._3]},
            {(int)RIDX._4, _recoards[(int)RIDX._4]},
            {(int)RIDX._5, _recoards[(int)RIDX._5]},
            {(int)RIDX._6, _recoards[(int)RIDX._6]},
        };
        /// <summary>
        /// Example: a category whose integer value is 5 returns the sixth record, Buff; a value
        /// outside 0 to 6 returns null.
        /// </summary>
        public static SpecialCategory Select(MasterEnum.SpecialCategory id_){
            SpecialCategory retVal;
            if (_keymap.TryGetValue((int)id_, out retVal))
            {
                return retVal;
            }
            return null;
        }

        //---------------------------
        //コンストラクタ
        public SpecialCategory(MasterEnum.SpecialCategory id_, int value_, MasterEnum.SpecialKind kind_){
            id = id_;
            value = value_;
            kind = kind_;
        }

    }
}
