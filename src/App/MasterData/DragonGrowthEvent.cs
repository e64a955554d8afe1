/*
 * Static master table of dragon growth events: each record holds an id, a value, a min and max
 * range, a good flag, a category and a draw weight. Preprocess splits the records with a non-zero
 * id into goodRecords and badRecords, which the growth event draws from, so it must run before
 * those lists are read. Select casts an id to int and looks it up in _keymap, which maps the
 * numbers 0 to 21 to the record at the same position in _recoards, and returns null for any other
 * number.
 */
using System.Collections.Generic; // for Dictionary
using DragonGrowthEvent_ = App.MasterEnum.DragonGrowthEvent;

namespace App.MasterData
{
    public class DragonGrowthEvent
    {
        /// <summary>
        /// テーブルデータを初期化する
        /// </summary>
        public static void Preprocess()
        {
            // Both lists are cleared first, so calling Preprocess again rebuilds them instead of
            // appending duplicates.
            goodRecords.Clear();
            badRecords.Clear();
            for (int i = 0; i < recoards.Length; i++)
            {
                // Records whose id is 0 are left out of both lists.
                if ((int)recoards[i].id == 0) continue;
                // good picks the list; table order is kept, and it is the order candidates are
                // gathered in by the growth event.
                if(recoards[i].good)
                {
                    goodRecords.Add(recoards[i]);
                }
                else
                {
                    badRecords.Add(recoards[i]);
                }
            }
        }

        /// <summary>
        /// Filled by Preprocess and empty until it runs.
        /// </summary>
        public static List<DragonGrowthEvent> goodRecords = new List<DragonGrowthEvent>();
        public static List<DragonGrowthEvent> badRecords = new List<DragonGrowthEvent>();

        //============================================================
        // 参照メソッド
        //============================================================
        /// <summary>
        /// 全データの参照
        /// </summary>
        public static DragonGrowthEvent[] recoards { get { return _recoards; } }
        /// <summary> id </summary>
        public DragonGrowthEvent_ id { get; private set; }
        /// <summary> value </summary>
        public int value { get; private set; }
        /// <summary> min </summary>
        public int min { get; private set; }
        /// <summary> max </summary>
        public int max { get; private set; }
        /// <summary> good </summary>
        public bool good { get; private set; }
        /// <summary> category </summary>
        public int category { get; private set; }
        /// <summary> ratio </summary>
        public int ratio { get; private set; }

        /// <summary>
        /// ID_から参照
        /// </summary>
        public static DragonGrowthEvent Select(DragonGrowthEvent_ id_)
        {
            DragonGrowthEvent rec;
            // A number with no entry gives null rather than an exception.
            if (_keymap.TryGetValue((int)id_, out rec))
            {
                return rec;
            }
            return null;
        }

        //============================================================
        // データテーブル
        //============================================================
        #region データテーブル
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DragonGrowthEvent(DragonGrowthEvent_ id_, int value_, int min_, int max_, bool good_, int category_, int ratio_)
        {
            // The growth event uses min and max as an inclusive range for its random draws.
            this.id = id_;
            this.value = value_;
            this.min = min_;
            this.max = max_;
            this.good = good_;
            this.category = category_;
            this.ratio = ratio_;
        }

        /// <summary>
        /// Row names for the key map; _N stands for the row at position N in _recoards.
        /// </summary>
        private enum RIDX
        {
            _0,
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
        }

        /// <summary>
        /// Rows 1 to 6 each raise one stat, 7 to 10 share category 7 (abilities), 11 to 14 share
        /// category 8 (specials), 15 is alone in category 9, and 16 to 21 each lower one stat in
        /// categories 10 to 15. The value column equals the row number. In categories 7 and 8 the
        /// weights 4, 3, 2, 1 make the single one-level option four times as likely as the
        /// all-slots two-level one.
        /// </summary>
        private static readonly DragonGrowthEvent[] _recoards = {
/*  0*/      new DragonGrowthEvent(DragonGrowthEvent_.None, 0, 0, 0, false, 0, 0),
/*  1*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_HpUP, 1, 250, 500, true, 1, 8), // 竜のHP250～500UP
/*  2*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_PowUP, 2, 50, 100, true, 2, 8), // 竜のPOW50～100UP
/*  3*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_HitUP, 3, 50, 100, true, 3, 8), // 竜のHIT50～100UP
/*  4*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_DefUP, 4, 50, 100, true, 4, 8), // 竜のDEF50～100UP
/*  5*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_AvoUP, 5, 50, 100, true, 5, 8), // 竜のAVO50～100UP
/*  6*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_SpdUP, 6, 50, 100, true, 6, 8), // 竜のSPD50～100UP
/*  7*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP1, 7, 0, 0, true, 7, 4), // 技を1レベル覚える
/*  8*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP2, 8, 0, 0, true, 7, 3), // 技を2レベル覚える
/*  9*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP1, 9, 0, 0, true, 7, 2), // 全ての技を1レベル覚える
/* 10*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP2, 10, 0, 0, true, 7, 1), // 全ての技を2レベル覚える
/* 11*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_SpLvUP1, 11, 0, 0, true, 8, 4), // 特技を1レベル覚える
/* 12*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_SpLvUP2, 12, 0, 0, true, 8, 3), // 特技を2レベル覚える
/* 13*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_SpAllUP1, 13, 0, 0, true, 8, 2), // 全ての特技を1レベル覚える
/* 14*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_SpAllUP2, 14, 0, 0, true, 8, 1), // 全ての特技を2レベル覚える
/* 15*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_TurnUP, 15, 1, 5, true, 9, 1), // 父竜の契約残りターン数が1～5ターン長くなる
/* 16*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_HpDown, 16, 125, 250, false, 10, 1), // 竜のHP125～250減少
/* 17*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_PowDown, 17, 25, 50, false, 11, 1), // 竜のPOW25～50減少
/* 18*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_HitDown, 18, 25, 50, false, 12, 1), // 竜のHIT25～50減少
/* 19*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_DefDown, 19, 25, 50, false, 13, 1), // 竜のDEF25～50減少
/* 20*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_AvoDown, 20, 25, 50, false, 14, 1), // 竜のAVO25～50減少
/* 21*/      new DragonGrowthEvent(DragonGrowthEvent_.DragonGrowthEvent_SpdDown, 21, 25, 50, false, 15, 1), // 竜のSPD25～50減少
        };

        /// <summary> テーブルデータ参照用キーマップ </summary>
        private static readonly Dictionary<int, DragonGrowthEvent> _keymap = new Dictionary<int, DragonGrowthEvent>
        {
            { 0, _recoards[(int)RIDX._0] },
            { 1, _recoards[(int)RIDX._1] },
            { 2, _recoards[(int)RIDX._2] },
            { 3, _recoards[(int)RIDX._3] },
            { 4, _recoards[(int)RIDX._4] },
            { 5, _recoards[(int)RIDX._5] },
            { 6, _recoards[(int)RIDX._6] },
            { 7, _recoards[(int)RIDX._7] },
            { 8, _recoards[(int)RIDX._8] },
            { 9, _recoards[(int)RIDX._9] },
            { 10, _recoards[(int)RIDX._10] },
            { 11, _recoards[(int)RIDX._11] },
            { 12, _recoards[(int)RIDX._12] },
            { 13, _recoards[(int)RIDX._13] },
            { 14, _recoards[(int)RIDX._14] },
            { 15, _recoards[(int)RIDX._15] },
            { 16, _recoards[(int)RIDX._16] },
            { 17, _recoards[(int)RIDX._17] },
            { 18, _recoards[(int)RIDX._18] },
            { 19, _recoards[(int)RIDX._19] },
            { 20, _recoards[(int)RIDX._20] },
            { 21, _recoards[(int)RIDX._21] },
        };
        #endregion // テーブルデータ
    }
}
