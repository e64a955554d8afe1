using System.Collections.Generic;
using MessagePack;

namespace App
{
	/// <summary>
	/// 実績の進捗（契約ごとにリセット）.
	/// </summary>
	[MessagePackObject(true)]
	public class AchievementData
	{
		/// <summary>
		/// Integer keys inside an outer object keyed by name. Do not renumber them.
		/// </summary>
		[MessagePackObject(false)]
		public class Progress
		{
			[Key(0)] public int progress;
			[Key(1)] public int progressMax;
			[Key(2)] public int beforeLevelProgressMax;
			[Key(3)] public bool received;
		}

		public Dictionary<int, Progress> progressByID = new Dictionary<int, Progress>();
		public bool newMark;

		/// <summary>
		/// Creates the entry on first access. progressMax is this level's condition, and
		/// beforeLevelProgressMax is the condition of the level below in the same kind, or 0 when
		/// there is none.
		/// </summary>
		public Progress GetProgress(MasterEnum.Achievement id)
		{
			Progress progress;
			if (!progressByID.TryGetValue((int)id, out progress)) {
				var mst = MasterData.Achievement.Select(id);
				progress = new Progress() { progressMax = mst.condition };
				foreach (var before in MasterData.Achievement.SelectByKind(mst.kind)) {
					if (before.level == mst.level - 1) {
						progress.beforeLevelProgressMax = before.condition;
					}
				}
				progressByID.Add((int)id, progress);
			}
			return progress;
		}

		public void Reset()
		{
			progressByID.Clear();
			newMark = false;
		}
	}

	/// <summary>
	/// 実績の進捗を進める.
	/// </summary>
	public static class AchievementUtil
	{
		/// <summary>
		/// その種類の実績の進捗を value にする（下がることはない）.
		/// </summary>
		public static void SetProgress(MasterEnum.AchievementKind kind, int value)
		{
			var achievementData = GameData.current.achievementData;
			foreach (var mst in MasterData.Achievement.SelectByKind(kind)) {
				var progress = achievementData.GetProgress(mst.id);
				// Progress never goes down.
				if (value <= progress.progress) { continue; }
				// Counts an achievement once, on the call that first reaches progressMax. Example:
				// progress 5, max 10, value 12 sets the new mark and adds one to achievedNum.
				if (progress.progress < progress.progressMax && value >= progress.progressMax) {
					achievementData.newMark = true;
					GameData.current.recordData.achievedNum++;
				}
				progress.progress = value;
			}
		}

		public static void AddProgress(MasterEnum.AchievementKind kind, int num)
		{
			// Every level of a kind is set to the same value, so the first record's progress
			// stands for the whole kind. A kind with no records does nothing.
			var mstList = MasterData.Achievement.SelectByKind(kind);
			if (mstList.Count == 0) { return; }
			SetProgress(kind, GameData.current.achievementData.GetProgress(mstList[0].id).progress + num);
		}

		/// <summary>
		/// 契約直後の竜の状態を反映.
		/// </summary>
		public static void CheckOnContract()
		{
			var dragon = GameData.current.currentDragon;
			// The base status values are indexed in the order HP, POW, HIT, DEF, AVO, SPD.
			int[] status = dragon.GetBaseStatusValues();
			SetProgress(MasterEnum.AchievementKind.HP, status[0]);
			SetProgress(MasterEnum.AchievementKind.POW, status[1]);
			SetProgress(MasterEnum.AchievementKind.HIT, status[2]);
			SetProgress(MasterEnum.AchievementKind.DEF, status[3]);
			SetProgress(MasterEnum.AchievementKind.AVO, status[4]);
			SetProgress(MasterEnum.AchievementKind.SPD, status[5]);
			AbilityNum();
			SpecialNum();
		}

		/// <summary>
		/// 覚えているアビリティの数.
		/// </summary>
		public static void AbilityNum()
		{
			int num = 0;
			foreach (var ability in GameData.current.currentDragon.abilities) {
				if (ability.ID != MasterEnum.Ability.None) { num++; }
			}
			SetProgress(MasterEnum.AchievementKind.Ability, num);
		}

		/// <summary>
		/// 覚えているスペシャルの数.
		/// </summary>
		public static void SpecialNum()
		{
			var specials = GameData.current.currentDragon.specials;
			int num = 0;
			for (int i = 0; i < specials.Length; i++) {
				if (specials[i] != MasterEnum.Special.None) { num++; }
			}
			SetProgress(MasterEnum.AchievementKind.Special, num);
		}

		/// <summary>
		/// 闘技場で勝ったランク（D=1..SS=6）.
		/// </summary>
		public static void RankProgress(int rank)
		{
			// AreanaRank D is 0, so rank + 1 stores D as 1.
			SetProgress(MasterEnum.AchievementKind.Rank, rank + 1);
		}

		/// <summary>
		/// 全勝したランク（D=1..SS=6）.
		/// </summary>
		public static void EarlierRankClear(int rank)
		{
			SetProgress(MasterEnum.AchievementKind.FastClear, rank + 1);
		}
	}
}
