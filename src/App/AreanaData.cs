/*
 * Tracks tournament progress by rank in a fixed array of six Rank slots, each with opened/complete
 * flags and a list of Battle records keyed by an enum id. Initialize must run before any other
 * method, because the array starts with null slots; it also opens slot 0. GetOrAddBattle finds the
 * rank slot through master data and creates a Battle record on first lookup, so IsBattleCleared
 * and ResetFirstRewardItemIndex can add records as a side effect. IsRankAllClear compares master
 * data for a rank against the stored records without adding any.
 */
using MessagePack;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

//------------------------------------------------------------------------------
namespace App
{
	/// <summary>
	/// マスタートーナメント用データ.
	/// </summary>
	[MessagePackObject(true)]
	public class AreanaData
	{
		public bool newOpened = false;

		//=========================================================
		// マスタートーナメントのランクリスト.
		//=========================================================
		[MessagePackObject(false)]
		[DataContract]
		public class Rank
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

			/// <summary>
			/// バトルリスト.
			/// </summary>
			[DataMemberAttribute]
			[Key(2)]
			public List<Battle> battleList{ get; set;}

			/// <summary>
			/// Returns the flag of the first record with this id; when no record exists yet it
			/// returns false and adds nothing.
			/// </summary>
			public bool IsBattleCleared(App.MasterEnum.Areana id)
			{
				for (int i = 0; i < battleList.Count; i++)
				{
					if (battleList[i].areanaID != id) continue;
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
		/// マスタートーナメントのバトルリスト.
		/// </summary>
		[MessagePackObject(false)]
		[DataContract]
		public class Battle
		{
			[Key(0)]
			[DataMemberAttribute]
			public App.MasterEnum.Areana areanaID { get; set; }

			//途中で難易度が解放された時やゲームのバージョンが上がって新しくMTが追加された場合の為
			[DataMemberAttribute]
			[Key(1)]
			public bool cleared { get; set; }

			//第一報酬インデックス.
			[Key(2)]
			[DataMemberAttribute]
			public int firstRwdItemIndex { get; set; }
		}

		//ランク別のバトルリスト.
		public Rank[] ranks = new Rank[6];

		//======================================================
		/// <summary>
		/// 初期化.
		/// </summary>
		public void Initialize()
		{
			// Replaces every slot with a fresh rank and empty list, so calling this again discards
			// all progress.
			for(int i=0;i< ranks.Length;i++)
			{
				ranks[i] = new Rank();
				ranks[i].battleList = new List<Battle>();
			}
			ranks[0].opened = true;
		}

		//ランクをクリアしていたかどうか.
		public bool IsRankAllClear(AreanaRank rank)
		{
			// The enum value cast to int is the array index, so it must fall within 0 to 5.
			Rank r = ranks[(int)rank];

			// If master data lists no battles for this rank, the loop never runs and the rank
			// counts as all clear.
			List<App.MasterData.Areana> enumList = App.MasterData.Areana.SelectByRank((int)rank);
			for (int i = 0; i < enumList.Count; i++)
			{
				App.MasterData.Areana e = enumList[i];
				// Uses the rank's own lookup, which treats a missing record as not cleared without
				// creating one.
				if (!r.IsBattleCleared(e.id))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// バトルデータ取得 なければ追加
		/// </summary>
		public Battle GetOrAddBattle(App.MasterEnum.Areana id)
		{
			App.MasterData.Areana data = App.MasterData.Areana.Select(id);
			// The rank stored on the master record picks the slot, so the new Battle lands in the
			// rank the master data assigns.
			var rank = ranks[data.rank];

			for (int i = 0; i < rank.battleList.Count; i++)
			{
				if (rank.battleList[i].areanaID == id) return rank.battleList[i];
			}

			var battle = new Battle();
			battle.areanaID = id;
			rank.battleList.Add(battle);
			return battle;
		}

		/// <summary>
		/// クリアしているかどうか
		/// </summary>
		public bool IsBattleCleared(App.MasterEnum.Areana id)
		{
			// A first-time query adds a Battle record with cleared false before reading it.
			return GetOrAddBattle(id).cleared;
		}

		/// <summary>
		/// クリアした数取得
		/// </summary>
		public int GetClearedBattleNum(AreanaRank rank)
		{
			return ranks[(int)rank].GetClearedBattleNum();
		}

		//======================================================
		/// <summary>
		/// アリーナの報酬アイテムインデックスを抽選して更新する.
		/// </summary>
		public void ResetFirstRewardItemIndex()
		{
			foreach (var areana in App.MasterData.Areana.recoards)
			{
				// The None entry in the master list is not a real battle and is skipped.
				if(areana.id == App.MasterEnum.Areana.None)continue;
				var data = GetOrAddBattle(areana.id);
				// Draws a new index from the record's rate array for every battle on each call,
				// overwriting any earlier draw.
				data.firstRwdItemIndex = Utility.LotteryByRateArray(areana._firstRewrdItemRates, 100);
			}
		}
	}
}
