using System;
using System.Collections.Generic;
using App.MasterEnum;

namespace App.MasterData {
	public class ChampionShip {

		/// <summary>
		/// Maps a category value to the records with that category, in table order. It is filled
		/// only by Preprocess and is empty until then. Anything added here from outside Preprocess
		/// is wiped by the next Preprocess call.
		/// </summary>
		public static Dictionary<int, List<ChampionShip>> _recordsByCategory = new Dictionary<int, List<ChampionShip>>();
		/// <summary>
		/// Filled only by Preprocess, in parallel with _firstRewrdItemRates, so entry k of each
		/// belongs to the same reward slot. It is null before Preprocess runs and stays null for
		/// records whose id is None.
		/// </summary>
		public App.MasterEnum.Item[] _firstRewardItems;
		public int[] _firstRewrdItemRates;
		
		/// <summary>
		/// Members _0 to _30 match the 31 positions of _recoards, the placeholder included.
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
		}

		/// <summary>
		/// Parameter order is the column order of the rows in _recoards. Many neighbours share a
		/// type: eight floats in a row, ten item/rate pairs, the two exp ints, and the name and
		/// help string pairs. Swapping two of them still compiles and silently puts a value into
		/// the wrong field.
		/// </summary>
		public ChampionShip(
			App.MasterEnum.ChampionShip id_,
			int value_,
			string name_,
			string nameENG_,
			App.MasterEnum.Person person_,
			int category_,
			string chara_,
			App.MasterEnum.Rod rod_,
			App.MasterEnum.Enemy[] rounds_,
			float HPAdjust_,
			float POWAdjust_,
			float HITAdjust_,
			float DEFAdjust_,
			float AVOAdjust_,
			float SPDAdjust_,
			float ABILvUpRate_,
			float SPLvUpRate_,
			int rewardMoney_,
			App.MasterEnum.Item rewardItem_,
			int firstRwdMoney_,
			App.MasterEnum.Item firstRwdItem1_,
			int firstRwdItemRate1_,
			App.MasterEnum.Item firstRwdItem2_,
			int firstRwdItemRate2_,
			App.MasterEnum.Item firstRwdItem3_,
			int firstRwdItemRate3_,
			App.MasterEnum.Item firstRwdItem4_,
			int firstRwdItemRate4_,
			App.MasterEnum.Item firstRwdItem5_,
			int firstRwdItemRate5_,
			App.MasterEnum.Item firstRwdItem6_,
			int firstRwdItemRate6_,
			App.MasterEnum.Item firstRwdItem7_,
			int firstRwdItemRate7_,
			App.MasterEnum.Item firstRwdItem8_,
			int firstRwdItemRate8_,
			App.MasterEnum.Item firstRwdItem9_,
			int firstRwdItemRate9_,
			App.MasterEnum.Item firstRwdItem10_,
			int firstRwdItemRate10_,
			int winExp_,
			int loseExp_,
			string help_,
			string helpENG_,
			int releaseVer_
			) {
			this.id = id_;
			this.value = value_;
			this.name = name_;
			this.nameENG = nameENG_;
			this.person = person_;
			this.category = category_;
			this.chara = chara_;
			this.rod = rod_;
			// The array is stored as passed, not copied. Each row supplies five slots, with only
			// the first set to a real enemy and the rest None.
			this.rounds = rounds_;
			this.HPAdjust = HPAdjust_;
			this.POWAdjust = POWAdjust_;
			this.HITAdjust = HITAdjust_;
			this.DEFAdjust = DEFAdjust_;
			this.AVOAdjust = AVOAdjust_;
			this.SPDAdjust = SPDAdjust_;
			this.ABILvUpRate = ABILvUpRate_;
			this.SPLvUpRate = SPLvUpRate_;
			this.rewardMoney = rewardMoney_;
			this.rewardItem = rewardItem_;
			this.firstRwdMoney = firstRwdMoney_;
			this.firstRwdItem1 = firstRwdItem1_;
			this.firstRwdItemRate1 = firstRwdItemRate1_;
			this.firstRwdItem2 = firstRwdItem2_;
			this.firstRwdItemRate2 = firstRwdItemRate2_;
			this.firstRwdItem3 = firstRwdItem3_;
			this.firstRwdItemRate3 = firstRwdItemRate3_;
			this.firstRwdItem4 = firstRwdItem4_;
			this.firstRwdItemRate4 = firstRwdItemRate4_;
			this.firstRwdItem5 = firstRwdItem5_;
			this.firstRwdItemRate5 = firstRwdItemRate5_;
			this.firstRwdItem6 = firstRwdItem6_;
			this.firstRwdItemRate6 = firstRwdItemRate6_;
			this.firstRwdItem7 = firstRwdItem7_;
			this.firstRwdItemRate7 = firstRwdItemRate7_;
			this.firstRwdItem8 = firstRwdItem8_;
			this.firstRwdItemRate8 = firstRwdItemRate8_;
			this.firstRwdItem9 = firstRwdItem9_;
			this.firstRwdItemRate9 = firstRwdItemRate9_;
			this.firstRwdItem10 = firstRwdItem10_;
			this.firstRwdItemRate10 = firstRwdItemRate10_;
			this.winExp = winExp_;
			this.loseExp = loseExp_;
			this.help = help_;
			this.helpENG = helpENG_;
			this.releaseVer = releaseVer_;
		}


		/// <summary>
		/// Hands out the backing array itself. _keymap holds references taken when the type was
		/// initialized. Replacing an element here therefore changes what index-based readers see
		/// but not what Select returns.
		/// </summary>
		public static ChampionShip[] recoards {get{return _recoards;}} 
		public App.MasterEnum.ChampionShip id { get; private set; } //ID
		public int value { get; private set; } //Value
		public string name { get; private set; } //String
		public string nameENG { get; private set; } //String
		public App.MasterEnum.Person person { get; private set; } //人物
		public int category { get; private set; } 
		public string chara { get; private set; } //キャラクターCHARA
		public App.MasterEnum.Rod rod { get; private set; } //竿
		public App.MasterEnum.Enemy[] rounds { get; private set; } //ラウンド
		public float HPAdjust { get; private set; } 
		public float POWAdjust { get; private set; } 
		public float HITAdjust { get; private set; } 
		public float DEFAdjust { get; private set; } 
		public float AVOAdjust { get; private set; } 
		public float SPDAdjust { get; private set; } 
		public float ABILvUpRate { get; private set; } 
		public float SPLvUpRate { get; private set; } 
		public int rewardMoney { get; private set; } 
		public App.MasterEnum.Item rewardItem { get; private set; } //獲得アイテム
		public int firstRwdMoney { get; private set; } 
		public App.MasterEnum.Item firstRwdItem1 { get; private set; } //初回クリア獲得アイテム
		public int firstRwdItemRate1 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem2 { get; private set; } //初回クリア獲得アイテム2
		public int firstRwdItemRate2 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem3 { get; private set; } //初回クリア獲得アイテム3
		public int firstRwdItemRate3 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem4 { get; private set; } //初回クリア獲得アイテム4
		public int firstRwdItemRate4 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem5 { get; private set; } //初回クリア獲得アイテム5
		public int firstRwdItemRate5 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem6 { get; private set; } //初回クリア獲得アイテム6
		public int firstRwdItemRate6 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem7 { get; private set; } //初回クリア獲得アイテム7
		public int firstRwdItemRate7 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem8 { get; private set; } //初回クリア獲得アイテム8
		public int firstRwdItemRate8 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem9 { get; private set; } //初回クリア獲得アイテム9
		public int firstRwdItemRate9 { get; private set; } 
		public App.MasterEnum.Item firstRwdItem10 { get; private set; } //初回クリア獲得アイテム10
		public int firstRwdItemRate10 { get; private set; } 
		public int winExp { get; private set; } 
		public int loseExp { get; private set; } 
		public string help { get; private set; } //インフォメーション
		public string helpENG { get; private set; } //インフォメーションENG
		public int releaseVer { get; private set; } //リリースバージョン




		/// <summary>
		/// Returns the record whose key equals (int)id_, or null when no key matches. Keys run from
		/// 0 to 30, so any other integer value of the enum falls through to null. Key 0 holds the
		/// placeholder, so a lookup landing on 0 returns that record rather than null.
		/// </summary>
		public static ChampionShip Select(App.MasterEnum.ChampionShip id_) {
			ChampionShip result;
			if(_keymap.TryGetValue(((int)id_), out result)) {
				return result;
			}
			return null;
		}

		/// <summary>
		/// The enum value is used as the raw category number. It finds records only if its integer
		/// matches a category stored on the rows, which in the table are 1 to 7 and 9 to 11.
		/// </summary>
		public static List<ChampionShip> SelectByCategory(MasterEnum.DragonRaceCategory category) {
			return SelectByCategory((int)category);
		}
		/// <summary>
		/// For a known category, the list returned is the one stored in _recordsByCategory. Adding
		/// to or removing from it changes what later callers get.
		/// </summary>
		public static List<ChampionShip> SelectByCategory(int category) {
			List<ChampionShip> result;
			if(_recordsByCategory.TryGetValue(category, out result)) {
				return result;
			}
			// Unknown categories, and every category before Preprocess has run, get a new empty
			// list on each call. That list is not stored, so adding to it registers nothing.
			return new List<ChampionShip>();
		}


		/// <summary>
		/// Builds the derived state the constructor leaves unset: the two first-reward arrays on
		/// each record and the category index. Until this has run, SelectByCategory returns an
		/// empty list for every category, and both arrays are null. Clearing first makes a second
		/// call rebuild instead of appending duplicates. The rebuilt lists are new instances,
		/// though, so a list obtained from SelectByCategory before the call keeps its old contents.
		/// </summary>
		public static void Preprocess() {
			// Without this, a second call would append every record to its category list again.
			_recordsByCategory.Clear();
			for(int i_ = 0; i_ < _recoards.Length; ++i_) {
				ChampionShip record_ = _recoards[i_];
				// Records are skipped by id, not by position, so any record carrying None is left
				// out of the category index and keeps null reward arrays. Here that is only the
				// placeholder at position 0, whose category is 0.
				if(record_.id == App.MasterEnum.ChampionShip.None) {
					continue;
				}
				
				// Slot k-1 holds firstRwdItemk, and the rates array below uses the same order, so
				// the two arrays are read in parallel by index. Both have 10 slots, and unused
				// slots hold Item.None with rate 0. In every real record the seven used rates sum
				// to 6 × 15 + 10 = 100.
				record_._firstRewardItems = new App.MasterEnum.Item[] {record_.firstRwdItem1,record_.firstRwdItem2,record_.firstRwdItem3,record_.firstRwdItem4,record_.firstRwdItem5,record_.firstRwdItem6,record_.firstRwdItem7,record_.firstRwdItem8,record_.firstRwdItem9,record_.firstRwdItem10,};
				record_._firstRewrdItemRates = new int[] {record_.firstRwdItemRate1,record_.firstRwdItemRate2,record_.firstRwdItemRate3,record_.firstRwdItemRate4,record_.firstRwdItemRate5,record_.firstRwdItemRate6,record_.firstRwdItemRate7,record_.firstRwdItemRate8,record_.firstRwdItemRate9,record_.firstRwdItemRate10,};
					List<ChampionShip> dictionary;
					// The first record of a category creates its list and later ones append, so
					// each list keeps the order of _recoards. For example, category 1 gets
					// ChampionShip_0001, _0002 and _0003 in that order.
					if(!_recordsByCategory.TryGetValue(record_.category, out dictionary)) {
						dictionary = new List<ChampionShip>();
						_recordsByCategory.Add(record_.category, dictionary);
					}
					dictionary.Add(record_);
				}
			}

			/// <summary>
			/// Position 0 is a placeholder with id None, zero numbers and None items. Every other
			/// position i holds the record whose ID suffix and Value are both i; for example,
			/// position 7 is ChampionShip_0007 with Value 7. Arguments are positional and follow
			/// the constructor's parameter order exactly. The trailing comments only label them.
			/// </summary>
			private static readonly ChampionShip[] _recoards = new ChampionShip[] {
			new ChampionShip(
			App.MasterEnum.ChampionShip.None,//ID
		0,//Value
		string.Empty,//日本語
		string.Empty,//English
		App.MasterEnum.Person.None,//person
		0,//category
		string.Empty,//chara
		App.MasterEnum.Rod.None,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		0f,//HPAdjust
		0f,//POWAdjust
		0f,//HITAdjust
		0f,//DEFAdjust
		0f,//AVOAdjust
		0f,//SPDAdjust
		0f,//ABILvUpRate
		0f,//SPLvUpRate
		0,//rewardMoney
		App.MasterEnum.Item.None,//rewardItem
		0,//firstRwdMoney
		App.MasterEnum.Item.None,//firstRwdItem1
		0,//firstRwdItemRate1
		App.MasterEnum.Item.None,//firstRwdItem2
		0,//firstRwdItemRate2
		App.MasterEnum.Item.None,//firstRwdItem3
		0,//firstRwdItemRate3
		App.MasterEnum.Item.None,//firstRwdItem4
		0,//firstRwdItemRate4
		App.MasterEnum.Item.None,//firstRwdItem5
		0,//firstRwdItemRate5
		App.MasterEnum.Item.None,//firstRwdItem6
		0,//firstRwdItemRate6
		App.MasterEnum.Item.None,//firstRwdItem7
		0,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		0,//winExp
		0,//loseExp
		string.Empty,//help
		string.Empty,//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0001,//ID
		1,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy1",//English
		App.MasterEnum.Person.Person_030,//person
		1,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10111
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是翼之布鲁姆哟。
HP和防御都很高 不多使用
必杀技来累积伤害的话
很难打倒它哦。",//help
		@"help1",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0002,//ID
		2,//Value
		@"英雄王亚瑟",//日本語
		@"enemy1",//English
		App.MasterEnum.Person.Person_031,//person
		1,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10121
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是炎之布鲁姆哟。
擅长使用勇气迸射 来
提升攻击 然后施展地震
非常危险。",//help
		@"help1",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0003,//ID
		3,//Value
		"魔王加布里埃尔",//日本語
		@"enemy1",//English
		App.MasterEnum.Person.Person_032,//person
		1,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10131
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是水之布鲁姆哟。
它会使用魔界之杖 配合瞬间爆发
技能 提升敏捷
打出多段普攻。",//help
		@"help1",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0004,//ID
		4,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy2",//English
		App.MasterEnum.Person.Person_030,//person
		2,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10211
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是巨角加鲁斯哟。
如果让它提升攻击后 再
用出必杀技的话 会一口气受到很大伤害。
降低攻击的技能对它很有效。",//help
		@"help2",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0005,//ID
		5,//Value
		@"英雄王亚瑟",//日本語
		@"enemy2",//English
		App.MasterEnum.Person.Person_031,//person
		2,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10221
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是雷电加鲁斯哟。
如果让它提升敏捷后 再
使用流星冲击的话会被秒杀。
一定要想办法 降低它的敏捷。",//help
		@"help2",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0006,//ID
		6,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy2",//English
		App.MasterEnum.Person.Person_032,//person
		2,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10231
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是机械加鲁斯哟。
HP很高 先下手为强这一招
的威力很难降低。
不知道能不能用气场障壁将其无效化…",//help
		@"help2",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0007,//ID
		7,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy3",//English
		App.MasterEnum.Person.Person_030,//person
		5,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10311
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是马修赫格哟。
对方使用缓慢治疗的话
战斗会变得很麻烦…
赶在它用这招之前尽量削减其HP吧。",//help
		@"help3",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0008,//ID
		8,//Value
		@"英雄王亚瑟",//日本語
		@"enemy3",//English
		App.MasterEnum.Person.Person_031,//person
		5,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10321
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是穆修赫格哟。
天龙的恩惠配合治愈的心得
可以实现非常客观的回复量。
试试用巫师法杖吧！",//help
		@"help3",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0009,//ID
		9,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy3",//English
		App.MasterEnum.Person.Person_032,//person
		5,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10331
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是普修赫格哟。
超高的防御再配上盖亚之墙
的话就很难对其 造成伤害了
一定要 注意！",//help
		@"help3",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0010,//ID
		10,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy4",//English
		App.MasterEnum.Person.Person_030,//person
		6,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10411
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是托里达哟。
擅长使用快速蓄力的 技能
在短期内 解决战斗。
一定要有足够的HP 来扛住对方的必杀技。",//help
		@"help4",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0011,//ID
		11,//Value
		@"英雄王亚瑟",//日本語
		@"enemy4",//English
		App.MasterEnum.Person.Person_031,//person
		6,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10421
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是莫西达哟。
擅长使用 敏捷系的必杀技。
建议降低其敏捷 以便减少伤害。",//help
		@"help4",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0012,//ID
		12,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy4",//English
		App.MasterEnum.Person.Person_032,//person
		6,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10431
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是阿西达哟。
它的情热吐息 HP越多威力越强。
建议用威圧 技能来延长必杀技的蓄力时间
然后抢先对其造成伤害。",//help
		@"help4",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0013,//ID
		13,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy5",//English
		App.MasterEnum.Person.Person_030,//person
		7,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10511
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是波都拉坦哟。
不但HP高还会使用治疗
时间限制会比较麻烦…
一定要想办法降低它的治疗回复量。",//help
		@"help5",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0014,//ID
		14,//Value
		@"英雄王亚瑟",//日本語
		@"enemy5",//English
		App.MasterEnum.Person.Person_031,//person
		7,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10521
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是利维坦哟。
防御很高容易发展成长期战。
它会缓慢但切实地削减我方HP
所以需要一边回复一边战斗…",//help
		@"help5",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0015,//ID
		15,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy5",//English
		App.MasterEnum.Person.Person_032,//person
		7,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10531
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是索夫坦哟。
会使用催眠摇篮让我方
进入无防备的睡眠状态
一定要多加小心！",//help
		@"help5",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0016,//ID
		16,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy6",//English
		App.MasterEnum.Person.Person_030,//person
		9,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10611
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是盘绕加鲁德哟。
它的天龙的噬咬带有HP回复效果
配合治愈的心得效果会大增。
另外快速蓄力也很难对付。",//help
		@"help6",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0017,//ID
		17,//Value
		@"英雄王亚瑟",//日本語
		@"enemy6",//English
		App.MasterEnum.Person.Person_031,//person
		9,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10621
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是尖牙加鲁德哟。
它的脱力之龙击可以
降低我方的攻击。
使用豪杰的气魄 来抵御吧！",//help
		@"help6",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0018,//ID
		18,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy6",//English
		App.MasterEnum.Person.Person_032,//person
		9,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10631
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是巨冠加鲁德哟。
它的兽王之魂的效果
可以将刃牙噬咬的4段伤害
强化到非常可怕的地步。",//help
		@"help6",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0019,//ID
		19,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy7",//English
		App.MasterEnum.Person.Person_030,//person
		10,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10711
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是帕奇・库利哟。
它会一边强化攻击一边使用锁定
将攻击变为必中状态。
建议强化自身防御来抵御它的攻击。",//help
		@"help7",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0020,//ID
		20,//Value
		@"英雄王亚瑟",//日本語
		@"enemy7",//English
		App.MasterEnum.Person.Person_031,//person
		10,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10721
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是波奇・库利哟。
被治愈的心得强化后
刷新技能的回复量相当可观哦。",//help
		@"help7",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0021,//ID
		21,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy7",//English
		App.MasterEnum.Person.Person_032,//person
		10,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10731
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是穆奇・库利哟。
战斗时经常使用状态变化技能。
以普攻为主 如果被它配合魔界法杖
打出连续攻击的话是很危险的哦！",//help
		@"help7",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0022,//ID
		22,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy8",//English
		App.MasterEnum.Person.Person_030,//person
		11,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10811
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是波伊玛特哟。
进入濒死状态后 会有一次无敌状态。
这期间会受到它的疯狂攻击…
你知道有必杀技 能解除无敌状态吧…？",//help
		@"help8",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0023,//ID
		23,//Value
		@"英雄王亚瑟",//日本語
		@"enemy8",//English
		App.MasterEnum.Person.Person_031,//person
		11,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10821
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是喵玛特哟。
它的普攻带有回复效果。
如果攻击节奏太慢的话它的HP会很快回复哦。
用催眠摇篮 把它催眠吧。",//help
		@"help8",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0024,//ID
		24,//Value
		@"魔王加布里埃尔",//日本語
		 @"enemy8",//English
		App.MasterEnum.Person.Person_032,//person
		11,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10831
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是巴芙玛特哟。
防御与回避技能 非常的高。
并且 HP还会缓慢回复。
建议用必杀技持续给予其伤害。",//help
		@"help8",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0025,//ID
		25,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy9",//English
		App.MasterEnum.Person.Person_030,//person
		3,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10911
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是帕卡罗恩哟。
战斗时善于打出会心一击。
会心一闪+2加上会心模式+2
以及会心一咬+2必定会打出会心一击哦。",//help
		@"help9",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0026,//ID
		26,//Value
		@"英雄王亚瑟",//日本語
		@"enemy9",//English
		App.MasterEnum.Person.Person_031,//person
		3,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10921
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是希罗恩哟。
它会用连击气场来强化连击技能
打出手数非常多的普攻。
面对它一定要沉着且慎重。",//help
		@"help9",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0027,//ID
		27,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy9",//English
		App.MasterEnum.Person.Person_032,//person
		3,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_10931
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是库罗恩哟。
它会用勇气迸射和瞬间爆发来强化能力值
以普攻为主进行战斗。
鬼神化的HIT强化是非常强力的。",//help
		@"help9",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0028,//ID
		28,//Value
		@"育龙大师・加勒伯",//日本語
		@"enemy10",//English
		App.MasterEnum.Person.Person_030,//person
		4,//category
		"emc_0801",//chara
		App.MasterEnum.Rod.Rod_0032,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_11011
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是凯撒哟。
它有灭龙之波动和气场障壁
战斗时可谓毫无破绽。",//help
		@"help10",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0029,//ID
		29,//Value
		@"英雄王亚瑟",//日本語
		@"enemy10",//English
		App.MasterEnum.Person.Person_031,//person
		4,//category
		"emc_1101",//chara
		App.MasterEnum.Rod.Rod_0025,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_11021
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是凯撒哟。
它有盖亚之墙和濒死无敌
技能 是属于重视防御的类型。",//help
		@"help10",//helpENG
		0//releaseVer
		),new ChampionShip(
			App.MasterEnum.ChampionShip.ChampionShip_0030,//ID
		30,//Value
		@"魔王加布里埃尔",//日本語
		@"enemy10",//English
		App.MasterEnum.Person.Person_032,//person
		4,//category
		"emc_1601",//chara
		App.MasterEnum.Rod.Rod_0027,//rod
			new App.MasterEnum.Enemy[] {
				 App.MasterEnum.Enemy.Enemy_11031
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
				,App.MasterEnum.Enemy.None
			},//rounds
		1f,//HPAdjust
		1f,//POWAdjust
		1f,//HITAdjust
		1f,//DEFAdjust
		1f,//AVOAdjust
		1f,//SPDAdjust
		0.4f,//ABILvUpRate
		0.4f,//SPLvUpRate
		1000,//rewardMoney
		App.MasterEnum.Item.Item_0081,//rewardItem
		5000,//firstRwdMoney
		App.MasterEnum.Item.Item_0013,//firstRwdItem1
		15,//firstRwdItemRate1
		App.MasterEnum.Item.Item_0023,//firstRwdItem2
		15,//firstRwdItemRate2
		App.MasterEnum.Item.Item_0033,//firstRwdItem3
		15,//firstRwdItemRate3
		App.MasterEnum.Item.Item_0043,//firstRwdItem4
		15,//firstRwdItemRate4
		App.MasterEnum.Item.Item_0053,//firstRwdItem5
		15,//firstRwdItemRate5
		App.MasterEnum.Item.Item_0063,//firstRwdItem6
		15,//firstRwdItemRate6
		App.MasterEnum.Item.Item_0071,//firstRwdItem7
		10,//firstRwdItemRate7
		App.MasterEnum.Item.None,//firstRwdItem8
		0,//firstRwdItemRate8
		App.MasterEnum.Item.None,//firstRwdItem9
		0,//firstRwdItemRate9
		App.MasterEnum.Item.None,//firstRwdItem10
		0,//firstRwdItemRate10
		640,//winExp
		320,//loseExp
		@"对手是凯撒哟。
它的所有技能与必杀技
组合都是以强化连击为目标的。",//help
		@"help10",//helpENG
		0//releaseVer
		),
			};

		/// <summary>
		/// Static field initializers run in textual order, so this map must stay below _recoards.
		/// Placed above it, _recoards would still be null here and the type initializer would
		/// throw. Keys are array positions and are not read from each record's id. Select therefore
		/// finds the right record only while (int) of every ID equals that record's position.
		/// Adding, removing or reordering records means editing both tables.
		/// </summary>
		private static readonly Dictionary<int, ChampionShip> _keymap = new Dictionary<int, ChampionShip> {
			{ 0, _recoards[0] },
			{ 1, _recoards[1] },
			{ 2, _recoards[2] },
			{ 3, _recoards[3] },
			{ 4, _recoards[4] },
			{ 5, _recoards[5] },
			{ 6, _recoards[6] },
			{ 7, _recoards[7] },
			{ 8, _recoards[8] },
			{ 9, _recoards[9] },
			{ 10, _recoards[10] },
			{ 11, _recoards[11] },
			{ 12, _recoards[12] },
			{ 13, _recoards[13] },
			{ 14, _recoards[14] },
			{ 15, _recoards[15] },
			{ 16, _recoards[16] },
			{ 17, _recoards[17] },
			{ 18, _recoards[18] },
			{ 19, _recoards[19] },
			{ 20, _recoards[20] },
			{ 21, _recoards[21] },
			{ 22, _recoards[22] },
			{ 23, _recoards[23] },
			{ 24, _recoards[24] },
			{ 25, _recoards[25] },
			{ 26, _recoards[26] },
			{ 27, _recoards[27] },
			{ 28, _recoards[28] },
			{ 29, _recoards[29] },
			{ 30, _recoards[30] },
		};


	}
}
