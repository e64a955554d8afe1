/*
 * Stores championship progress grouped by race category in a dictionary filled on demand; each
 * Category holds opened and complete flags, a first-clear flag and Battle records keyed by an enum
 * id. GetCategory inserts an empty category for an unknown key and GetOrAddBattle inserts a Battle
 * for an unknown id, so several queries grow the stored data. ResetOnNewContract clears flags and
 * battle lists in every category but keeps the first-clear flag. ResetFirstRewardItemIndex draws a
 * first-reward index for every championship in the master data.
 */
using MessagePack;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

using App.MasterData;
using App.MasterEnum;
//------------------------------------------------------------------------------
namespace App
{
	/// <summary>
	/// チャンピオンシップ用データ.
	/// </summary>
	[MessagePackObject(true)]
	public class ChampionshipData
	{
		public bool newOpened = false;

		//=========================================================
		// チャンピオンシップのリスト.
		//=========================================================
		[DataContract]
		[MessagePackObject(false)]
		public class Category
		{
			[DataMemberAttribute]
			[Key(0)]
			public bool opened
			{
				//ゲット.
				get;
				//セット.
				set;
			}
			[Key(1)]
			[DataMemberAttribute]
			public bool complete { get; set; }

			[DataMemberAttribute]
			[Key(2)]
			public List<Battle> battleList { get; set; }

			/// <summary>
			/// そのカテゴリーの難易度を初周クリアしていたかどうか.
			/// </summary>
			[Key(3)]
			[DataMemberAttribute]
			public bool everCompleteStat { get; set; }

			/// <summary>
			/// Keeps everCompleteStat, so a first clear stays recorded across contracts; battleList
			/// must already exist for Clear to work.
			/// </summary>
			public void ResetForNewContract()
			{
				opened = false;
				complete = false;
				battleList.Clear();
			}

			/// <summary>
			/// Returns the flag of the first record with this id; a missing record reads as not
			/// cleared and is not created.
			/// </summary>
			public bool IsBattleCleared(App.MasterEnum.ChampionShip id)
			{
				for (int i = 0; i < battleList.Count; i++)
				{
					if (battleList[i].ID != id) continue;
					return battleList[i].cleared;
				}
				return false;
			}

			public int GetClearedBattleNum()
			{
				int num = 0;
				for (int i = 0; i < battleList.Count; i++)
				{
					if (battleList[i].cleared) num++;
				}
				return num;
			}
		}

		/// <summary>
		/// チャンピオンシップバトルのリスト.
		/// </summary>
		[DataContract]
		[MessagePackObject(false)]
		public class Battle
		{
			[Key(0)]
			[DataMemberAttribute]
			public App.MasterEnum.ChampionShip ID { get; set; }

			//途中で難易度が解放された時やゲームのバージョンが上がって新しくCSが追加された場合の為
			[DataMemberAttribute]
			[Key(1)]
			public bool cleared { get; set; }

			[DataMemberAttribute]
			[Key(2)]
			public int firstRwdItemIndex { get; set; }
		}

		//部門ごとのバトルリスト.
		public Dictionary<int, Category> _categoryByRaceCategory = new Dictionary<int, Category>();

		//======================================================
		/// <summary>
		/// 初期化.
		/// </summary>
		public void Initialize()
		{

		}

		/// <summary>
		/// Only categories already in the dictionary are reset; the dictionary itself keeps all its
		/// keys.
		/// </summary>
		public void ResetOnNewContract()
		{
			foreach (var item in _categoryByRaceCategory.Values)
			{
				item.ResetForNewContract();
			}
		}

		//部門をクリアしていたかどうか.
		public bool IsCategoryAllClear(int raceCategory)
		{
			// If master data lists no championships for the category, the loop never runs and it
			// counts as all clear.
			List<App.MasterData.ChampionShip> enumList = App.MasterData.ChampionShip.SelectByCategory(raceCategory);
			for (int i = 0; i < enumList.Count; i++)
			{
				App.MasterData.ChampionShip e = enumList[i];
				// The category is created here if absent, so this check can add an empty entry to
				// the dictionary.
				Category category = GetCategory(raceCategory);
				if (!category.IsBattleCleared(e.id))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// カテゴリー取得
		/// </summary>
		public Category GetCategory(int raceCategory)
		{
			Category category;
			// A new category starts closed with an empty list, so callers can loop over it without
			// a null check.
			if (!_categoryByRaceCategory.TryGetValue(raceCategory, out category))
			{
				category = new Category();
				category.battleList = new List<Battle>();
				_categoryByRaceCategory.Add(raceCategory, category);
			}
			return category;
		}

		/// <summary>
		/// バトルデータ取得 なければ追加
		/// </summary>
		public Battle GetOrAddBattle(App.MasterEnum.ChampionShip id)
		{
			App.MasterData.ChampionShip data = App.MasterData.ChampionShip.Select(id);
			// The category stored on the master record decides which list holds the battle.
			var category = GetCategory(data.category);

			for (int i = 0; i < category.battleList.Count; i++)
			{
				if (category.battleList[i].ID == id) return category.battleList[i];
			}

			var battle = new Battle();
			battle.ID = id;
			category.battleList.Add(battle);
			return battle;
		}

		/// <summary>
		/// クリアしているかどうか
		/// </summary>
		public bool IsBattleCleared(App.MasterEnum.ChampionShip id)
		{
			// A first-time query adds a Battle record with cleared false before reading it.
			return GetOrAddBattle(id).cleared;
		}

		/// <summary>
		/// 現在自分のドラゴンのレースカテゴリがオープンしているかどうか
		/// </summary>
		public bool IsOpenedCurrentDragonCategory()
		{
			// A category never seen before is created here and reads as not opened.
			var currentDragonRaceCategory = GameData.current.currentDragon.raceData.category;
			return GetCategory(currentDragonRaceCategory).opened;
		}

		//======================================================
		/// <summary>
		/// チャンピオンシップの報酬アイテムインデックスを抽選して更新する.
		/// </summary>
		public void ResetFirstRewardItemIndex()
		{
			foreach (var championShip in App.MasterData.ChampionShip.recoards)
			{
				// The None entry in the master list is not a real championship and is skipped.
				if (championShip.id == App.MasterEnum.ChampionShip.None) continue;
				var data = GetOrAddBattle(championShip.id);
				// Draws a new index from the record's rate array on every call, overwriting any
				// earlier draw for that battle.
				data.firstRwdItemIndex = Utility.LotteryByRateArray(championShip._firstRewrdItemRates, 100);
			}
		}
	}
}
