using System;

namespace App.Garden
{
	/// <summary>
	/// ランクごとの制限付きフードの使用可能数（limitLv 1:normal 2:rare 3:king）.
	/// </summary>
	[Serializable]
	public class FoodConsumeLimit
	{
		public int normal;
		public int rare;
		public int king;

		public int GetLimit(int limitLv)
		{
			// Any limitLv outside 1 to 3 has a limit of 0.
			switch (limitLv) {
			case 1: return normal;
			case 2: return rare;
			case 3: return king;
			}
			return 0;
		}

		public bool IsDifferent(FoodConsumeLimit other)
		{
			return normal != other.normal || rare != other.rare || king != other.king;
		}
	}
}
