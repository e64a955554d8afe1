/*
 * Holds a fixed in-code table of status-effect records and lets callers look them up either by
 * effect id or by kind and level. The static initializer builds the records array first. A
 * dictionary keyed by each record's position is then filled from that array, so id lookups work as
 * soon as the class is first used. Lookup by kind and level needs Preprocess to have run first,
 * because it reads per-kind lists that stay null until then. Records can't be changed from
 * outside, since every property has a private setter and only the constructor assigns them.
 */
using System.Collections.Generic;

namespace App {
namespace MasterData {
    public class StatusEffect {
        /// <summary>
        /// Stays null until Preprocess runs. After that, slot n holds the records whose kind casts
        /// to n, in table order, and slots for kinds with no records keep null.
        /// </summary>
        static List<StatusEffect>[] recordsEachKind = null;//0はnullにしておく
        /// <summary>
        /// Each member's value equals the number in its name, so casting a member gives the array
        /// position it names; it is only used to index the table when _keymap is filled.
        /// </summary>
        private enum RIDX {
            _0 = 0,
            _1 = 1,
            _2 = 2,
            _3 = 3,
            _4 = 4,
            _5 = 5,
            _6 = 6,
            _7 = 7,
            _8 = 8,
            _9 = 9,
            _10 = 10,
            _11 = 11,
            _12 = 12,
            _13 = 13,
            _14 = 14,
            _15 = 15,
            _16 = 16,
            _17 = 17,
            _18 = 18,
            _19 = 19,
            _20 = 20,
            _21 = 21,
            _22 = 22,
            _23 = 23,
            _24 = 24,
            _25 = 25,
            _26 = 26,
            _27 = 27,
            _28 = 28,
            _29 = 29,
            _30 = 30,
            _31 = 31,
            _32 = 32,
            _33 = 33,
            _34 = 34,
            _35 = 35,
            _36 = 36,
            _37 = 37,
            _38 = 38,
            _39 = 39,
            _40 = 40,
            _41 = 41,
            _42 = 42,
            _43 = 43,
        }
        /// <summary>
        /// Position in this array equals the value argument and the _keymap key. Within each kind,
        /// levels appear in ascending order (Regen 1, 2, 3 at 15, 16, 17), and Select(kind, level)
        /// depends on that order. Putting a higher level before a lower one of the same kind would
        /// change which record a level returns. power is a percent and fPower is the same figure
        /// divided by 100, e.g. 110 and 1.1f.
        /// </summary>
        private static readonly StatusEffect[] _recoards = new StatusEffect[]{
new StatusEffect(App.MasterEnum.StatusEffect.None, 0, App.MasterEnum.StatusEffectKind.None, 0, 0f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstPOW_1, 1, App.MasterEnum.StatusEffectKind.BstPOW, 1, 30f, 110, 1.1f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstPOW_2, 2, App.MasterEnum.StatusEffectKind.BstPOW, 2, 30f, 120, 1.2f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstHIT_1, 3, App.MasterEnum.StatusEffectKind.BstHIT, 1, 30f, 120, 1.2f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstHIT_2, 4, App.MasterEnum.StatusEffectKind.BstHIT, 2, 30f, 140, 1.4f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstDEF_1, 5, App.MasterEnum.StatusEffectKind.BstDEF, 1, 30f, 120, 1.2f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstDEF_2, 6, App.MasterEnum.StatusEffectKind.BstDEF, 2, 30f, 140, 1.4f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstAVO_1, 7, App.MasterEnum.StatusEffectKind.BstAVO, 1, 30f, 120, 1.2f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstAVO_2, 8, App.MasterEnum.StatusEffectKind.BstAVO, 2, 30f, 140, 1.4f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstSPD_1, 9, App.MasterEnum.StatusEffectKind.BstSPD, 1, 30f, 120, 1.2f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstSPD_2, 10, App.MasterEnum.StatusEffectKind.BstSPD, 2, 30f, 140, 1.4f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstCRI_1, 11, App.MasterEnum.StatusEffectKind.BstCRI, 1, 30f, 200, 2f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstCRI_2, 12, App.MasterEnum.StatusEffectKind.BstCRI, 2, 30f, 400, 4f)
,new StatusEffect(App.MasterEnum.StatusEffect.SureHIT, 13, App.MasterEnum.StatusEffectKind.SureHIT, 1, 30f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.Veil, 14, App.MasterEnum.StatusEffectKind.Veil, 1, 60f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.Regen_1, 15, App.MasterEnum.StatusEffectKind.Regen, 1, 30f, 3, 0.03f)
,new StatusEffect(App.MasterEnum.StatusEffect.Regen_2, 16, App.MasterEnum.StatusEffectKind.Regen, 2, 30f, 4, 0.04f)
,new StatusEffect(App.MasterEnum.StatusEffect.Regen_3, 17, App.MasterEnum.StatusEffectKind.Regen, 3, 30f, 5, 0.05f)
,new StatusEffect(App.MasterEnum.StatusEffect.Healthy, 18, App.MasterEnum.StatusEffectKind.Healthy, 1, 120f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedPOW_1, 19, App.MasterEnum.StatusEffectKind.RedPOW, 1, 30f, 90, 0.9f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedPOW_2, 20, App.MasterEnum.StatusEffectKind.RedPOW, 2, 30f, 80, 0.8f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedHIT_1, 21, App.MasterEnum.StatusEffectKind.RedHIT, 1, 30f, 80, 0.8f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedHIT_2, 22, App.MasterEnum.StatusEffectKind.RedHIT, 2, 30f, 60, 0.6f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedDEF_1, 23, App.MasterEnum.StatusEffectKind.RedDEF, 1, 30f, 80, 0.8f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedDEF_2, 24, App.MasterEnum.StatusEffectKind.RedDEF, 2, 30f, 60, 0.6f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedAVO_1, 25, App.MasterEnum.StatusEffectKind.RedAVO, 1, 30f, 80, 0.8f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedAVO_2, 26, App.MasterEnum.StatusEffectKind.RedAVO, 2, 30f, 60, 0.6f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedSPD_1, 27, App.MasterEnum.StatusEffectKind.RedSPD, 1, 30f, 80, 0.8f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedSPD_2, 28, App.MasterEnum.StatusEffectKind.RedSPD, 2, 30f, 60, 0.6f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedCRI_1, 29, App.MasterEnum.StatusEffectKind.RedCRI, 1, 30f, 80, 0.8f)
,new StatusEffect(App.MasterEnum.StatusEffect.RedCRI_2, 30, App.MasterEnum.StatusEffectKind.RedCRI, 2, 30f, 60, 0.6f)
,new StatusEffect(App.MasterEnum.StatusEffect.Seal, 31, App.MasterEnum.StatusEffectKind.Seal, 1, 20f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.ClearBuff, 32, App.MasterEnum.StatusEffectKind.ClearBuff, 1, 30f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.ClearDebuff, 33, App.MasterEnum.StatusEffectKind.ClearDebuff, 1, 30f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.Invinsible_1, 34, App.MasterEnum.StatusEffectKind.Invinsible, 1, 10f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.Invinsible_2, 35, App.MasterEnum.StatusEffectKind.Invinsible, 2, 20f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.Invinsible_3, 36, App.MasterEnum.StatusEffectKind.Invinsible, 3, 30f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.CureDown_1, 37, App.MasterEnum.StatusEffectKind.CureDown, 1, 30f, 25, 0.25f)
,new StatusEffect(App.MasterEnum.StatusEffect.Sleep_1, 38, App.MasterEnum.StatusEffectKind.Sleep, 1, 15f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.MaximumCombo_1, 39, App.MasterEnum.StatusEffectKind.MaximumCombo, 1, 30f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.AvoidCounter_1, 40, App.MasterEnum.StatusEffectKind.AvoidCounter, 1, 15f, 0, 0f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstBreath_1, 41, App.MasterEnum.StatusEffectKind.BstBreath, 1, 20f, 150, 1.5f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstFang_1, 42, App.MasterEnum.StatusEffectKind.BstFang, 1, 20f, 150, 1.5f)
,new StatusEffect(App.MasterEnum.StatusEffect.BstMultiBeat_1, 43, App.MasterEnum.StatusEffectKind.BstMultiBeat, 1, 20f, 150, 1.5f)

        }; // _recoards

        // 種類ごとにレコードを分けたリストを作る
        public static void Preprocess() {
            // A fresh array replaces any earlier one, so calling Preprocess again rebuilds the
            // lists without duplicate entries. Each record's kind, cast to int, is used directly
            // as the index, so it must be below 28.
            recordsEachKind = new List<StatusEffect>[28];
            foreach (StatusEffect record in recoards) {
                // Together these checks drop the None record at position 0 and any record whose
                // kind casts to 0, so slot 0 is never created.
                if ((int)record.id == 0) continue;
                if ((int)record.kind == 0) continue;
                // A list is created only when the first record of a kind arrives, so kinds absent
                // from the table keep a null slot.
                if (recordsEachKind[(int)record.kind] == null) {
                    recordsEachKind[(int)record.kind] = new List<StatusEffect>();
                }
                // Records are added in table order, so index 0 of each list is the first record of
                // that kind in _recoards.
                recordsEachKind[(int)record.kind].Add(record);
            }
        }

        // IDと一致するレコードを返す
        // @return nullでないなら必ず値が返る
        public static StatusEffect Select(App.MasterEnum.StatusEffect id_) {
            StatusEffect retval;
            // Lookup uses the integer cast of the id. An id casting to 14 yields the record at
            // position 14, the Veil entry with a 60 second duration, and an id with no key returns
            // null instead of throwing.
            if(_keymap.TryGetValue((int)id_, out retval)) return retval;
            return null;
        }

        // 種類ごとに分けたリストからレベルに一致するレコードを返す
        public static StatusEffect Select(App.MasterEnum.StatusEffectKind kind, int level) {
            // Levels are 1-based, so level 2 reads list index 1: the Regen list holds Regen_1,
            // Regen_2 and Regen_3, and the call returns Regen_2 (30 s, power 4). Before
            // Preprocess, or for a kind with no records, the list is null and this throws
            // NullReferenceException. Level 0 or a level above the kind's count throws
            // ArgumentOutOfRangeException.
            return recordsEachKind[(int)kind][level - 1];
        }

        public static StatusEffect[] recoards {
            // Returns the table array itself rather than a copy, so Preprocess and every caller
            // work with the same record instances.
            get { return _recoards; }
        }


        /// <summary>
        /// Static field initializers run in textual order, so this field must stay below _recoards.
        /// Placed above it, _recoards would still be null and type initialization would fail.
        /// </summary>
        private static readonly Dictionary<int, StatusEffect> _keymap = new Dictionary<int, StatusEffect>{
{0, _recoards[(int) RIDX._0]}
,{1, _recoards[(int) RIDX._1]}
,{2, _recoards[(int) RIDX._2]}
,{3, _recoards[(int) RIDX._3]}
,{4, _recoards[(int) RIDX._4]}
,{5, _recoards[(int) RIDX._5]}
,{6, _recoards[(int) RIDX._6]}
,{7, _recoards[(int) RIDX._7]}
,{8, _recoards[(int) RIDX._8]}
,{9, _recoards[(int) RIDX._9]}
,{10, _recoards[(int) RIDX._10]}
,{11, _recoards[(int) RIDX._11]}
,{12, _recoards[(int) RIDX._12]}
,{13, _recoards[(int) RIDX._13]}
,{14, _recoards[(int) RIDX._14]}
,{15, _recoards[(int) RIDX._15]}
,{16, _recoards[(int) RIDX._16]}
,{17, _recoards[(int) RIDX._17]}
,{18, _recoards[(int) RIDX._18]}
,{19, _recoards[(int) RIDX._19]}
,{20, _recoards[(int) RIDX._20]}
,{21, _recoards[(int) RIDX._21]}
,{22, _recoards[(int) RIDX._22]}
,{23, _recoards[(int) RIDX._23]}
,{24, _recoards[(int) RIDX._24]}
,{25, _recoards[(int) RIDX._25]}
,{26, _recoards[(int) RIDX._26]}
,{27, _recoards[(int) RIDX._27]}
,{28, _recoards[(int) RIDX._28]}
,{29, _recoards[(int) RIDX._29]}
,{30, _recoards[(int) RIDX._30]}
,{31, _recoards[(int) RIDX._31]}
,{32, _recoards[(int) RIDX._32]}
,{33, _recoards[(int) RIDX._33]}
,{34, _recoards[(int) RIDX._34]}
,{35, _recoards[(int) RIDX._35]}
,{36, _recoards[(int) RIDX._36]}
,{37, _recoards[(int) RIDX._37]}
,{38, _recoards[(int) RIDX._38]}
,{39, _recoards[(int) RIDX._39]}
,{40, _recoards[(int) RIDX._40]}
,{41, _recoards[(int) RIDX._41]}
,{42, _recoards[(int) RIDX._42]}
,{43, _recoards[(int) RIDX._43]}

        };


        public StatusEffect(
			App.MasterEnum.StatusEffect id_, 
			int value_, 
			App.MasterEnum.StatusEffectKind kind_, 
			int level_, 
			float duration_, 
			int power_, 
			float fPower_ 
        ) { 
            // Every argument is stored unchecked. In particular fPower is not derived from power,
            // so the table itself must keep the two in agreement.
            id = id_; 
            value = value_; 
            kind = kind_; 
            level = level_; 
            duration = duration_; 
            power = power_; 
            fPower = fPower_; 
        }//func


        public App.MasterEnum.StatusEffect id { get; private set; }
        /// <summary>
        /// In the table this equals the record's position in _recoards and its key in _keymap.
        /// </summary>
        public int value { get; private set; }
        public App.MasterEnum.StatusEffectKind kind { get; private set; }
        public int level { get; private set; }//階層
        public float duration { get; private set; }//時間[s]
        public int power { get; private set; }//効果[%]
        public float fPower { get; private set; }//効果[%/設定しやすいように小数]

}//class
}//namespace
}//namespace
