using System.Collections.Generic;
using MessagePack;

namespace App
{
	/// <summary>
	/// 制限付きフード（ナッツ）の契約中の使用数.
	/// </summary>
	[MessagePackObject(true)]
	public class FoodConsumeData
	{
		/// <summary>
		/// The key is the item's foodLimitLv and the value is the count used so far. Absent keys
		/// count as 0.
		/// </summary>
		public Dictionary<int, int> consumedNumByLimitLv = new Dictionary<int, int>();

		public void Reset()
		{
			consumedNumByLimitLv.Clear();
		}

		public void Consume(MasterData.Item mstItem, int num)
		{
			// Items with foodLimitLv 0 or below are unlimited and are not tracked.
			if (mstItem.foodLimitLv <= 0) { return; }
			consumedNumByLimitLv[mstItem.foodLimitLv] = GetConsumedNum(mstItem.foodLimitLv) + num;
		}

		/// <summary>
		/// 現在のドラゴンのランクで、あと何個使えるか.
		/// </summary>
		public int GetUsableNum(int limitLv)
		{
			var limit = Utility.SafeGetArrayElem(VarietyParam.instance.FoodConsumeLimits, GameData.current.currentDragon.rank);
			// This is clamped at 0. If the rank's limit drops below the count already used, the
			// result is 0, not a negative number.
			return System.Math.Max(0, limit.GetLimit(limitLv) - GetConsumedNum(limitLv));
		}

		int GetConsumedNum(int limitLv)
		{
			int num;
			consumedNumByLimitLv.TryGetValue(limitLv, out num);
			return num;
		}
	}
}
