/*
 * Holds a fixed table of rod effect master records built into the code and lets callers find one
 * by its RodEffect enum ID. The static constructor builds the records array once, in order from
 * the None entry through RodEffect_0044. It then builds a dictionary keyed by integer position
 * that points at the same instances. Select converts the enum to int and reads only that
 * dictionary, so an ID resolves only when its integer value equals the position of its record.
 * Property values are set only in the constructor, because every setter is private.
 */
using System;
using System.Collections.Generic;


using App.MasterEnum;


namespace App.MasterData
{
    /// <summary>
    /// One rod effect record holds when it fires (triggerType), whom it affects (target), any
    /// special or rodFeature behavior, the status effects it grants, and a one-line description
    /// text. Every record in this table is created by the static constructor below.
    /// </summary>
    public class RodEffect
    {
        /// <summary>
        /// One name per table position, _0 to _44, which are the same 45 positions that the records
        /// array and the key map use.
        /// </summary>
        private enum RIDX
        {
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
            _41,
            _42,
            _43,
            _44,
        }

        /// <summary>
        /// Filled once by the static constructor in table order. Position 0 is the None record and
        /// position n holds the record whose id is numbered n; for example, position 17 holds
        /// RodEffect_0017.
        /// </summary>
        private static readonly RodEffect[] _recoards;
        /// <summary>
        /// Maps the integer keys 0 to 44 to the records at the same array positions, and it is the
        /// only structure Select reads.
        /// </summary>
        private static readonly Dictionary<int, RodEffect> _keymap;

        /// <summary>
        /// Returns the array instance the static constructor built, not a copy. An element written
        /// through it therefore changes this array for every caller, while the key map, and so
        /// Select, keeps the original references.
        /// </summary>
        public static RodEffect[] recoards
        {
            get { return _recoards; }
        }

        /// <summary>
        /// Takes every column in the order the table rows below supply them, and stores each
        /// argument as given, without checks or copies.
        /// </summary>
        public RodEffect(
		    MasterEnum.RodEffect id_,   // マスターデータ識別ID
            int value_,                 //【DBM】
            int ratio_,                 //【DBM】                    確率
            int category_,              //【DBM】                    カテゴリ
            MasterEnum.RodTriggerType triggerType_,//【DBM】                    MasterEnum.RodTriggerType 発動条件
            int power_,                 //【DBM】
            float fPower_,              //【DBM】
            MasterEnum.RodTarget target_,          //【DBM】                    MasterEnum.RodTarget 対象
            MasterEnum.RodFeature rodFeature_,     //【DBM】                    MasterEnum.RodFeature 特殊形態剣のフラグ
            MasterEnum.Special special_,           //【DBM】                    MasterEnum.Special スペシャルが有るかどうか

            MasterEnum.StatusEffect[] statusEffect_, //【DBM】                    MasterEnum.StatusEffect[] ステータス効果
            string text_)               // 説明文       一行の説明文
		//【DBM】= Data Base Manager 

		{
            // The assignments follow the parameter order, and each property is written only here,
            // through its private setter.
            this.id = id_;
            this.value = value_;
            this.ratio = ratio_;
            this.category = category_;
            this.triggerType = triggerType_;
            this.power = power_;
            this.fPower = fPower_;
            this.target = target_;
            this.rodFeature = rodFeature_;
            this.special = special_;

            // The reference is stored without copying. Every row in the table passes a non-null
            // array, which is empty when the effect grants no status.
            this.statusEffect = statusEffect_;

			this.text = text_;   ///< 説明文       一行の説明文
		}



        /// <summary>
        /// Example: Select(RodEffect_0041) casts the id to int and looks up that key, which returns
        /// the Dead-triggered revive row when that int is 41. An id whose int lies outside 0 to 44
        /// returns null.
        /// </summary>
        public static RodEffect Select(MasterEnum.RodEffect id_)
        {
            RodEffect result = null;
            // TryGetValue reports a miss through its return value instead of throwing as the
            // dictionary indexer would.
            if(_keymap.TryGetValue((int)id_, out result))
            {
                // A found record is returned as stored, so repeated calls give the same instance.
                return result;
            }
            // A missing id yields null, so callers must check the result before reading its
            // properties.
            return null;
        }

        /// <summary>
        /// At array position n the table holds the row whose id is numbered n, and the key map
        /// relies on that pairing.
        /// </summary>
        public MasterEnum.RodEffect id { get; private set; }  ///<  ＩＤ

        /// <summary>
        /// Every row repeats its own number here, for example 17 for RodEffect_0017, and None has
        /// 0, so value also equals the row's array position.
        /// </summary>
        public int value { get; private set; }  ///<【DBM】

        /// <summary>
        /// The ratio is 1 in every row except None, which has 0.
        /// </summary>
        public int ratio { get; private set; }  ///< 【DBM】  確率

        /// <summary>
        /// Categories run from 1 to 29, and tiered rows share one. For example, RodEffect_0008 and
        /// RodEffect_0009 are both category 3, with BstPOW_1 and BstPOW_2, and RodEffect_0001 to
        /// 0004 all use category 1.
        /// </summary>
        public int category { get; private set; }  ///< 【DBM】  カテゴリ

        /// <summary>
        /// Instant in every row except RodEffect_0041, which uses Dead, and the None row, which
        /// uses None.
        /// </summary>
        public MasterEnum.RodTriggerType triggerType { get; private set; }  ///< 【DBM】  発動条件

        /// <summary>
        /// 0 in every row except RodEffect_0029 and RodEffect_0041, which both have 50 paired with
        /// an fPower of 0.5.
        /// </summary>
        public int power { get; private set; }  ///<【DBM】

        /// <summary>
        /// Nonzero only where power is nonzero. Both shown pairs hold the same ratio twice, 50 out
        /// of 100 and 0.5, and the description of RodEffect_0041 speaks of reviving at 50% HP.
        /// </summary>
        public float fPower { get; private set; }  ///<【DBM】

        /// <summary>
        /// MySelf for most rows. Enemy appears only for RodEffect_0028, 0035, 0036 and 0039, and
        /// None only for the None row.
        /// </summary>
        public MasterEnum.RodTarget target { get; private set; }  ///<【DBM】     対象

        /// <summary>
        /// None except in three rows: Random for RodEffect_0029, SkillGuageFull for RodEffect_0032
        /// and Revive for RodEffect_0041. All three of these rows carry empty statusEffect arrays.
        /// </summary>
        public MasterEnum.RodFeature rodFeature { get; private set; }  ///< 【DBM】 特殊形態剣のフラグ

        /// <summary>
        /// Set only on RodEffect_0001 to 0004, which take Special_0350 to Special_0353 in that
        /// order and grant no status effects. Every other row has None.
        /// </summary>
        public MasterEnum.Special special { get; private set; }  ///< 【DBM】 スペシャルが有るかどうか


        /// <summary>
        /// Never null in the table, since rows with no status pass an empty array. The largest
        /// sets, in RodEffect_0024 and 0025, list five boosts each, tier 1 and tier 2 respectively.
        /// Tiered single-boost rows pair a _1 effect with a _2 effect under one category.
        /// </summary>
        public MasterEnum.StatusEffect[] statusEffect { get; private set; }  ///< 【DBM】 ステータス効果

        /// <summary>
        /// string.Empty for the None row and a one-line description in every other row.
        /// </summary>
        public string text { get; private set; }  ///< 説明文       一行の説明文


        /// <summary>
        /// Runs once, before the first use of recoards or Select. An exception here, such as an
        /// index past the array end while the key map is built, surfaces as
        /// TypeInitializationException and leaves the type unusable for the rest of the run.
        /// </summary>
        static RodEffect()
        {
            // Row order defines each record's array position and therefore its dictionary key. A
            // new row placed at the end needs a matching key map line, and its enum value must
            // equal its position for Select to find it. Rows are grouped by category between the
            // star comment lines, and the None row comes first as the entry for key 0.
            _recoards = new RodEffect[] {


                new RodEffect(MasterEnum.RodEffect.None, 0000,0,0,            MasterEnum.RodTriggerType.None,                00, 00.0f, MasterEnum.RodTarget.None,      MasterEnum.RodFeature.None,       MasterEnum.Special.None
				, new MasterEnum.StatusEffect[]{}, string.Empty)
                
                //instant                                                                                          
                                                                                                                                                                                                                                                                                                      
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0001, 0001,1,1, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.Special_0350
                
				, new MasterEnum.StatusEffect[]{} ,"通过治愈之力 回复微量HP"
				)
				                                
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0002, 0002,1,1, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.Special_0351
						
                , new MasterEnum.StatusEffect[]{} ,"通过治愈之力 回复少量HP"
				)
				                                
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0003, 0003,1,1, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.Special_0352
						
                , new MasterEnum.StatusEffect[]{} ,"通过治愈之力 回复中量HP"
				)
				                                
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0004, 0004,1,1, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.Special_0353
                
				, new MasterEnum.StatusEffect[]{} ,"通过治愈之力 回复大量HP"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0005, 0005,1,2, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Regen_1} ,"一定时间内 持续回复少量HP"
				)
    			                                
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0006, 0006,1,2, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Regen_2} ,"一定时间内 持续回复中量HP"
					
				)
    			                                
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0007, 0007,1,2, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Regen_3} ,"一定时间内 持续回复大量HP"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0008, 0008,1,3, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None
                
				, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstPOW_1} ,"一定时间内 攻击提升1阶段"
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0009, 0009,1,3, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstPOW_2} ,"一定时间内 攻击提升2阶段"
					
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0010, 0010,1,4, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

				, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstHIT_1} ,"一定时间内 连击提升1阶段"	
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0011, 0011,1,4, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstHIT_2} ,"一定时间内 连击提升2阶段"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0012, 0012,1,5, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstDEF_1} ,"一定时间内 防御提升1阶段"
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0013, 0013,1,5, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstDEF_2} ,"一定时间内 防御提升2阶段"	
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0014, 0014,1,6, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None
                
				, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstAVO_1} ,"一定时间内 回避提升1阶段"
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0015, 0015,1,6, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstAVO_2} ,"一定时间内 回避提升2阶段"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0016, 0016,1,7, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstSPD_1} ,"一定时间内 敏捷提升1阶段"
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0017, 0017,1,7, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstSPD_2} ,"一定时间内 敏捷提升2阶段"
					
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0018, 0018,1,8, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstPOW_1, MasterEnum.StatusEffect.BstHIT_1} ,"一定时间内 攻击/连击提升1阶段"
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0019, 0019,1,8, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstPOW_2, MasterEnum.StatusEffect.BstHIT_2} ,"一定时间内 攻击/连击提升2阶段"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0020, 0020,1,9, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None
                
				, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstDEF_1, MasterEnum.StatusEffect.BstAVO_1} ,"一定时间内 防御/回避提升1阶段"
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0021, 0021,1,9, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstDEF_2, MasterEnum.StatusEffect.BstAVO_2} ,"一定时间内 防御/回避提升2阶段"
					
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0022, 0022,1,10, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstHIT_1,MasterEnum.StatusEffect.BstSPD_1} ,"一定时间内 连击/敏捷提升1阶段"
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0023, 0023,1,10, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstHIT_2,MasterEnum.StatusEffect.BstSPD_2} ,"一定时间内 连击/敏捷提升2阶段"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0024, 0024,1,11, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{
						MasterEnum.StatusEffect.BstPOW_1, MasterEnum.StatusEffect.BstHIT_1, MasterEnum.StatusEffect.BstDEF_1,
						MasterEnum.StatusEffect.BstAVO_1, MasterEnum.StatusEffect.BstSPD_1
						} ,"一定时间内 全能力值提升1阶段"
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0025, 0025,1,11, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{
						MasterEnum.StatusEffect.BstPOW_2,  MasterEnum.StatusEffect.BstHIT_2, MasterEnum.StatusEffect.BstDEF_2,
						MasterEnum.StatusEffect.BstAVO_2, MasterEnum.StatusEffect.BstSPD_2} ,"一定时间内 全能力值提升2阶段"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0026, 0026,1,12, MasterEnum.RodTriggerType.Instant,00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None
                
				, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstCRI_1} ,"一定时间内 会心率提升1阶段"
					
				)

				,new RodEffect(MasterEnum.RodEffect.RodEffect_0027, 0027,1,12, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstCRI_2} ,"一定时间内 会心率提升2阶段"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0028, 0028,1,13, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.Enemy,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.CureDown_1} ,"一定时间内 对方的回复量降至1/4"
					
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0029, 0029,1,14, MasterEnum.RodTriggerType.Instant,  50, 00.5f, MasterEnum.RodTarget.MySelf, 
								MasterEnum.RodFeature.Random,MasterEnum.Special.None, new MasterEnum.StatusEffect[]{} ,"HP全回复 或者 双方获得治疗效果下降效果"
					
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0030, 0030,1,15, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstBreath_1} ,"一定时间内 吐息系必杀技威力变为1.5倍"
					
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0031, 0031,1,16, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstFang_1} ,"一定时间内 噬咬系必杀技威力变为1.5倍"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0032, 0032,1,17, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.SkillGuageFull, MasterEnum.Special.None

				, new MasterEnum.StatusEffect[]{}	,"所有必杀技的蓄力量上升"
				)
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0033, 0033,1,18, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.SureHIT} ,"一定时间内 攻击必然会命中"	
				)

				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0034, 0034,1,19, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Veil} ,"一定时间内 必杀技无效化 只限一次"
				)

				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0035, 0035,1,20, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.Enemy,   MasterEnum.RodFeature.None, MasterEnum.Special.None
                
				, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.ClearBuff} ,"消除对方所有的 增益效果"
					
				)

				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0036, 0036,1,21, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.Enemy,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Seal} ,"一定时间内 封印对方的必杀技"
				)

				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0037, 0037,1,22, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf, 
								MasterEnum.RodFeature.None,MasterEnum.Special.None, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.MaximumCombo_1} ,"一定时间内 连击数变为5HIT"
								)
								
				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0038, 0038,1,23, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.BstMultiBeat_1} ,"一定时间内 HIT额外伤害变为1.5倍"	
					
				)

				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0039, 0039,1,24, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.Enemy,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Sleep_1} ,"一定时间内 使对方陷入睡眠状态 毫无防备"
				)
					

				//＊＊＊＊＊＊
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0040, 0040,1,25, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.AvoidCounter_1} ,"一定时间内 回避对方的攻击并进行反击"
				)
					
                //dead
				                                                                                       

				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0041, 0041,1,26, MasterEnum.RodTriggerType.Dead,    50, 00.5f, MasterEnum.RodTarget.MySelf,    
								MasterEnum.RodFeature.Revive, MasterEnum.Special.None, new MasterEnum.StatusEffect[]{} ,"无法战斗时 以HP50%的状态复活"
					
				)

				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0042, 0042,1,27, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

                , new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Invinsible_1} ,"一定时间内 进入无敌状态 免疫一切伤害"
					
				)
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0043, 0043,1,28, MasterEnum.RodTriggerType.Instant,  00, 00.0f,MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.Healthy} ,"很长一段时间内 免疫减益效果"
				)
				//＊＊＊＊＊＊
				,new RodEffect(MasterEnum.RodEffect.RodEffect_0044, 0044,1,29, MasterEnum.RodTriggerType.Instant,  00, 00.0f, MasterEnum.RodTarget.MySelf,   MasterEnum.RodFeature.None, MasterEnum.Special.None

					, new MasterEnum.StatusEffect[]{MasterEnum.StatusEffect.ClearDebuff} ,"清除减益效果"
				)
				
				//＊＊＊＊＊＊
            };

            // Built after the array because each entry reads an element of it. The keys are
            // written out one per position from 0 to 44, so the map covers exactly 45 rows. A row
            // added without a key stays in recoards but cannot be found by Select, and a key past
            // the last row throws during static construction.
            _keymap = new Dictionary<int, RodEffect>()
            {
                { 0 , _recoards[0]  },
                { 1 , _recoards[1]  },
                { 2 , _recoards[2]  },
                { 3 , _recoards[3]  },
                { 4 , _recoards[4]  },
                { 5 , _recoards[5]  },
                { 6 , _recoards[6]  },
                { 7 , _recoards[7]  },
                { 8 , _recoards[8]  },
                { 9 , _recoards[9]  },
                { 10 , _recoards[10]  },
                { 11 , _recoards[11]  },
                { 12 , _recoards[12]  },
                { 13 , _recoards[13]  },
                { 14 , _recoards[14]  },
                { 15 , _recoards[15]  },
                { 16 , _recoards[16]  },
                { 17 , _recoards[17]  },
                { 18 , _recoards[18]  },
                { 19 , _recoards[19]  },
                { 20 , _recoards[20]  },
                { 21 , _recoards[21]  },
                { 22 , _recoards[22]  },
                { 23 , _recoards[23]  },
                { 24 , _recoards[24]  },
                { 25 , _recoards[25]  },
                { 26 , _recoards[26]  },
                { 27 , _recoards[27]  },
                { 28 , _recoards[28]  },
                { 29 , _recoards[29]  },
                { 30 , _recoards[30]  },
                { 31 , _recoards[31]  },
                { 32 , _recoards[32]  },
                { 33 , _recoards[33]  },
                { 34 , _recoards[34]  },
                { 35 , _recoards[35]  },
                { 36 , _recoards[36]  },
                { 37 , _recoards[37]  },
                { 38 , _recoards[38]  },
                { 39 , _recoards[39]  },
                { 40 , _recoards[40]  },
                { 41 , _recoards[41]  },
                { 42 , _recoards[42]  },
                { 43 , _recoards[43]  },
                { 44 , _recoards[44]  },
            };
        }
    }
}
