/*
 * Holds the breeder's saved progress: sex, level and experience, learned skill levels keyed by
 * skill kind, skill points, and the equipped rod and accessories. Only plain values such as the
 * rod index and the accessory ids are serialized. The rod object and the accessory master records
 * are rebuilt from those values by OnLoad, or set by the Equip methods. Learning a skill through
 * DevelopSkill also opens matching shop goods and ADV destinations in the shared GameData.
 * ResetSkill refunds points from the level table and resets those openings. The experience queries
 * read BLvTable at the current level.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CodeStage.AntiCheat.ObscuredTypes;
using App.MasterData;
using App.MasterEnum;
using MessagePack;

namespace App
{
	/// <summary>
	/// セーブデータを格納したクラス.
	/// </summary>
	[MessagePackObject(true)]
	public class BreederData
	{
		public Sex sex { get; set; }
		public ObscuredInt level = 1;
		public ObscuredInt exp = 0;
		/// <summary>
		/// Maps a skill kind, cast to int, to its learned level. A kind that is absent counts as
		/// unlearned, and GetSkillLevel reports it as level 0.
		/// </summary>
		public Dictionary<int, int> skillLevelByID = new Dictionary<int, int>();
		public ObscuredInt skillPoint = 0;
		/// <summary>
		/// Position of the equipped rod in the inventory rod list. This index is what gets saved,
		/// and OnLoad uses it to find the rod again.
		/// </summary>
		public int equipRodIndex { get; set; }
		/// <summary>
		/// Cached flag that only UpdateSkillPointConsumable refreshes; changing points or levels
		/// elsewhere does not recompute it.
		/// </summary>
		public bool skillPointConsumable { get; set; }
		[IgnoreDataMember][IgnoreMember]
		public Inventory.Rod equipRod { get { return _equipRod; } }
		public App.MasterEnum.Accessory boyEquipAcce { get; set; }
		public App.MasterEnum.Accessory girlEquipAcce { get; set; }
		[IgnoreMember][IgnoreDataMember]public App.MasterData.Accessory boyEquipAcceData { get; private set; }
		[IgnoreMember][IgnoreDataMember]public App.MasterData.Accessory girlEquipAcceData { get; private set; }
		Inventory.Rod _equipRod;

		/// <summary>
		/// 新規作成.
		/// </summary>
		/// <param name="initialRodData">Initial rod data.</param>
		public void Initialize(Inventory.Rod initialRodData)
		{
			// Sets up a new breeder with equipRodIndex 0 and the given rod; GameData.Initialize
			// passes the first rod of the list, so the two agree. Free skills are then granted by
			// InitializeSkillLevel.
			sex = Sex.Male;
			level = 1;
			equipRodIndex = 0;
			_equipRod = initialRodData;
			exp = 0;
			boyEquipAcce = App.MasterEnum.Accessory.None;
			girlEquipAcce = App.MasterEnum.Accessory.None;

			InitializeSkillLevel();
		}

		public void OnLoad(Inventory inventory)
		{
			// The rod object is not serialized, so it is looked up again by its saved index. The
			// inventory must already be loaded, which GameData.OnLoad ensures by calling
			// inventory.OnLoad first.
			_equipRod = inventory._rodList[equipRodIndex];

			// Re-running the equip methods restores the accessory master data, which is also
			// excluded from serialization.
			EquipAcceBoy(boyEquipAcce);
			EquipAcceGirl(girlEquipAcce);
		}

		public void EquipRod(Inventory.Rod rodData)
		{
			// Searches the current game's inventory. A rod that is not in the list is logged, and
			// both the index and the equipped rod stay unchanged.
			int index = GameData.current.inventory._rodList.IndexOf(rodData);
			if (index < 0)
			{
				UnityEngine.Debug.LogError("EquipRod failed. rodData not found in rodList: " + rodData);
				return;
			}
			equipRodIndex = index;

			_equipRod = rodData;
		}

		public void EquipAcceBoy(App.MasterEnum.Accessory id)
		{
			boyEquipAcce = id;
			// None maps to null data; any other id is looked up in the accessory master table.
			boyEquipAcceData = id == App.MasterEnum.Accessory.None ? null : App.MasterData.Accessory.Select(id);
		}
		public void EquipAcceGirl(App.MasterEnum.Accessory id)
		{
			girlEquipAcce = id;
			girlEquipAcceData = id == App.MasterEnum.Accessory.None ? null : App.MasterData.Accessory.Select(id);
		}

		void InitializeSkillLevel()
		{
            // Grants each skill whose record costs zero skill points, at that record's level.
            // Levels are keyed by kind, so when several free records share a kind, the last one in
            // the table sets the level.
            for (int i = 0; i < App.MasterData.BSkill.recoards.Length; ++i)
            {
                App.MasterData.BSkill skillRec = App.MasterData.BSkill.recoards[i];
                if (skillRec.id == App.MasterEnum.BSkill.None) continue;

                if (skillRec.skillPoint != 0) continue;

                skillLevelByID[(int)skillRec.kind] = skillRec.level;
            }
        }

        public void UpdateSkillPointConsumable()
        {
            // Becomes true once any skill kind can be learned or raised with the current points;
            // the loop stops at the first such kind.
            skillPointConsumable = false;

            for (int i = 0; i < App.MasterData.BSkillKind.recoards.Length; ++i)
            {
                App.MasterData.BSkillKind skillKindRec = App.MasterData.BSkillKind.recoards[i];
                if (skillKindRec.id == App.MasterEnum.BSkillKind.None) continue;

                if (IsSkillLearned(skillKindRec.id) == false)
                {
                    // An unlearned kind is affordable if the points cover the cost of its level 1
                    // record.
                    if (skillPoint >= App.MasterData.BSkill.Select(skillKindRec.id, 1).skillPoint)
                    {
                        skillPointConsumable = true;
                        break;
                    }
                }
                else
                {
                    int lv = GetSkillLevel(skillKindRec.id);
                    // A kind already at its max level cannot be raised. Otherwise the cost of the
                    // next level, lv + 1, is compared with the points.
                    if (lv != skillKindRec.maxLevel)
                    {
                        if (skillPoint >= App.MasterData.BSkill.Select(skillKindRec.id, lv + 1).skillPoint)
                        {
                            skillPointConsumable = true;
                            break;
                        }
                    }
                }
            }
        }

        public void ConsumeSkillPoint(int sp)
		{
			// Clamps at zero: with 3 points, consuming 5 leaves 0.
			skillPoint = UnityEngine.Mathf.Max(0, skillPoint - sp);
		}

		public void ResetSkill()
		{
			// The refund is the sum of skillPoint over the table rows before the first row whose
			// level equals the current level. For a breeder at level 3, with rows for levels 1, 2
			// and 3 in order, rows 1 and 2 are added.
			skillPoint = 0;
			for(int i = 0;i < BLvTable.recoards.Length;i++)
			{
				BLvTable lvData = BLvTable.recoards[i];
				if(lvData.level == level)
				{
					break;
				}
				skillPoint += lvData.skillPoint;
			}

            // ショップ解放情報リセット
            GameData.current.shopOpenData.Reset(GetSkillLevel(App.MasterEnum.BSkillKind.BSkillKind_Shop));

            // ADV解放情報リセット
            GameData.current.advOpenData.Reset(GetSkillLevel(App.MasterEnum.BSkillKind.BSkillKind_ADVDest));

            // スキルレベルリセット
            skillLevelByID = new Dictionary<int, int>();
            // The shop and ADV resets above read skill levels from the old dictionary, so they
            // must run before it is replaced. The rebuild then grants only the free skills again.
            InitializeSkillLevel();
		}

		public void DevelopSkill(App.MasterEnum.BSkillKind skillKind)
		{
            // Stays 0 for an unlearned skill, which is added at level 1, so UnlockSkillFeature
            // receives the range 0 to 1.
            int oldLevel = 0;
			if(IsSkillLearned(skillKind) == true)
			{
                oldLevel = skillLevelByID[(int)skillKind];
				skillLevelByID[(int)skillKind]++;
			}
			else
			{
				skillLevelByID.Add((int)skillKind, 1);
            }

            // スキル効果解放
            UnlockSkillFeature(skillKind, oldLevel, skillLevelByID[(int)skillKind]);
        }

        /// <summary>
        /// Opens content whose BSkillLevel is above oldLevel and at most newLevel. Raising a skill
        /// from 2 to 3 opens only entries with BSkillLevel 3. Other skill kinds unlock nothing
        /// here.
        /// </summary>
        void UnlockSkillFeature(App.MasterEnum.BSkillKind skillKind, int oldLevel, int newLevel)
        {
            switch(skillKind)
            {
                case App.MasterEnum.BSkillKind.BSkillKind_Shop:
                    {
                        // ショップに新規品解放
                        ShopOpenData openData = GameData.current.shopOpenData;

                        // 新規ロッド
                        App.MasterData.Rod[] rods = App.MasterData.Rod.recoards;
                        for (int i = 0; i < rods.Length; ++i)
                        {
                            if (rods[i].BSkillLevel <= oldLevel) continue;
                            if (rods[i].BSkillLevel > newLevel) continue;

                            openData.OpenNewRod(rods[i].id);
                        }

                        // 新規アイテム
                        App.MasterData.Item[] items = App.MasterData.Item.recoards;
                        for (int i = 0; i < items.Length; ++i)
                        {
                            if (items[i].BSkillLevel <= oldLevel) continue;
                            if (items[i].BSkillLevel > newLevel) continue;

                            // Items in any other category are not opened.
                            switch (items[i].category)
                            {
                                case App.MasterEnum.ItemCategory.ItemCategory_Food: openData.OpenNewFood(items[i].id); break;

                                case App.MasterEnum.ItemCategory.ItemCategory_Ability: openData.OpenNewAbility(items[i].id); break;

                                case App.MasterEnum.ItemCategory.ItemCategory_Special: openData.OpenNewSpecial(items[i].id); break;
                            }
                        }
                    }
                    break;

                case App.MasterEnum.BSkillKind.BSkillKind_ADVDest:
                    {
                        // ADVの新規行き先を解放
                        App.MasterData.ADV[] advs= App.MasterData.ADV.recoards;
                        for (int i = 0; i < advs.Length; ++i)
                        {
                            if (advs[i].id == App.MasterEnum.ADV.None) continue;
                            if (advs[i].BSkillLevel <= oldLevel) continue;
                            if (advs[i].BSkillLevel > newLevel) continue;
                            if (GameData.current.advOpenData.OpenNew(advs[i].id) == false) continue;
                        }
                    }
                    break;
            }
        }

        public int GetSkillLevel(App.MasterEnum.BSkillKind skillKind)
		{
			int level;
			if(skillLevelByID.TryGetValue((int)skillKind, out level) == true)
			{
				return level;
			}

			return 0;
		}


		public int GetSkillEffValue(App.MasterEnum.BSkillKind skillKind)
		{
			int level = GetSkillLevel(skillKind);
			if (level == 0)
			{
				return 0;
			}

			// Uses the effValue of the master record for this kind at the learned level. An
			// unlearned skill gives 0 without a lookup.
			return App.MasterData.BSkill.Select(skillKind, level).effValue;
		}

		public float GetSkillEffValuePercent(App.MasterEnum.BSkillKind skillKind)
		{
			// effValue is read as a percentage: 25 becomes 0.25.
			return GetSkillEffValue(skillKind) / 100f;
		}

		public bool IsSkillLearned(App.MasterEnum.BSkillKind skillKind)
		{
            return skillLevelByID.ContainsKey((int)skillKind);
		}

		public int NextLevelTotalExp()
		{
			// Returns totalExp from the current level's row. NextLevelNeedExp treats it as the
			// cumulative target and subtracts exp from it.
			return BLvTable.Select(level).totalExp;
		}

		public int NextLevelNeedExp()
		{
			// At the table's max level there is no next level, so -1 is returned.
			if ( BLvTable.maxLevel == level )
			{
				return -1;
			}

			return NextLevelTotalExp() - exp;
		}

		// 現在レベルから次のレベルに上がるのに必要な経験値が何％溜まっているか.
		public float NextLevelNeedRate()
		{
			if(BLvTable.maxLevel == level)
			{
				return 0f;
			}

			 // Fraction of the current level's nextExp already earned. With nextExp 100 and 30
			 // still needed, 1 - 0.3 gives 0.7. Clamp01 keeps the fraction between 0 and 1.
			 return 1f - UnityEngine.Mathf.Clamp01(NextLevelNeedExp() / (float)BLvTable.Select(level).nextExp);
		}
	}
}
