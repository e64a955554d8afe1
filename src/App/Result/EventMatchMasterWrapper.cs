/*
 * Adapts an EventBattle master record to the MatchMasterWrapper shape: chara, rod, rounds and the
 * win and lose experience come from the record. The arena, championship, name, help text, person,
 * rewards and stat adjustments return fixed null, empty, None or zero values, and rank is always
 * D. IsCleared always reports false and SetCleared stores nothing, so an event battle never counts
 * as cleared through this wrapper.
 */
using System;
using App.MasterData;
using App.MasterEnum;

namespace App.Result
{
	/// <summary>イベントデータラッパ</summary>
	public class EventMatchMasterWrapper : MatchMasterWrapper
	{
		/// <summary>
		/// Set only by the constructor; every getter backed by the record reads this field.
		/// </summary>
		public MasterData.EventBattle _mstEventBattle;

		//============================================================

		public EventMatchMasterWrapper(MasterData.EventBattle mstEventBattle)
		{
			_mstEventBattle = mstEventBattle;
		}

		//============================================================
		public override MasterData.Areana mstAreana
		{
			// Returns null here, as mstChampionShip does below; only mstEventBattle returns a
			// record.
			get { return null; }
		}

		public override MasterData.ChampionShip mstChampionShip
		{
			get { return null; }
		}

		public override MasterData.EventBattle mstEventBattle
		{
			get { return _mstEventBattle; }
		}

		public override string name
		{
			get { return String.Empty; }
		}

		public override string chara
		{
			get { return _mstEventBattle.chara; }
		}

		public override MasterEnum.Person person
		{
			get { return MasterEnum.Person.None; }
		}

		public override AreanaRank rank
		{
			get { return AreanaRank.D; }
		}

		public override MasterEnum.Rod rod
		{
			get { return _mstEventBattle.rod; }
		}

		public override MasterEnum.Enemy[] rounds
		{
			get { return _mstEventBattle.rounds; }
		}

		/// <summary>
		/// All six stat adjustments and both level-up rates return 0.
		/// </summary>
		public override float HPAdjust
		{
			get { return 0f; }
		}

		public override float POWAdjust
		{
			get { return 0f; }
		}

		public override float HITAdjust
		{
			get { return 0f; }
		}

		public override float DEFAdjust
		{
			get { return 0f; }
		}

		public override float AVOAdjust
		{
			get { return 0f; }
		}

		public override float SPDAdjust
		{
			get { return 0f; }
		}

		public override float SPLvUpRate
		{
			get { return 0f; }
		}

		public override float ABILvUpRate
		{
			get { return 0f; }
		}

		public override MasterEnum.Item firstRwdItem
		{
			// First-clear and regular rewards are None and 0, so no item or money comes from this
			// wrapper.
			get { return MasterEnum.Item.None; }
		}

		public override Int32 firstRwdMoney
		{
			get { return 0; }
		}

		public override MasterEnum.Item rewardItem
		{
			get { return MasterEnum.Item.None; }
		}

		public override Int32 rewardMoney
		{
			get { return 0; }
		}

		public override Int32 winExp
		{
			get { return _mstEventBattle.winExp; }
		}

		public override Int32 loseExp
		{
			get { return _mstEventBattle.loseExp; }
		}

		public override string helpText
		{
			get { return string.Empty; }
		}


		/// <summary>
		/// クリアしているかどうか.
		/// </summary>
		/// <returns><c>true</c>, if cleared, <c>false</c> otherwise.</returns>
		protected override bool IsCleared()
		{
			// Always return false
			return false;
		}



		/// <summary>
		/// クリアしたというのを保存する
		/// </summary>
		protected override void SetCleared()
		{
		}


	}
}
