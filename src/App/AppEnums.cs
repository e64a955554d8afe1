namespace App
{
	/// <summary>
	/// 性別（ブリーダーの男の子/女の子）
	/// </summary>
	public enum Sex
	{
		Male,
		Female,
	}

	/// <summary>
	/// チュートリアルの進行（StorySystemが進める順）
	/// </summary>
	public enum StoryProgress
	{
		/// <summary>
		/// The values follow the tutorial steps in order.
		/// </summary>
		Initial,
		GotoAdvScene,
		SelectAdvCourse,
		PlayAdv,
		GotoAreana,
		SelectEnemy,
		PlayBattle,
		DoneTutorial,
	}

	/// <summary>
	/// リリースバージョン（GameData.releaseVer の値）
	/// </summary>
	public static class VersionEnum
	{
		public const int Empty = 0;
	}

	/// <summary>
	/// 地図のレベル
	/// </summary>
	public enum MapLevel
	{
		None,
		Bronze,
		Silver,
		Gold,
	}

	/// <summary>
	/// 地図の入手経路
	/// </summary>
	public enum MapEarnReason
	{
		ADV,
		Share,
	}

	/// <summary>
	/// 地図を使えない理由
	/// </summary>
	public enum MapCannotUseReason
	{
		None,
		Money,
		UsableCountNotEnougth,
		CannotLearnAbility,
		CannotLearnSpecial,
	}

	/// <summary>
	/// 闘技場のランク
	/// </summary>
	public enum AreanaRank
	{
		/// <summary>
		/// The int value indexes per-rank arrays such as AppConst.AreanaRankTitle and
		/// areanaData.ranks, so keep D at 0 and the order fixed.
		/// </summary>
		D,
		C,
		B,
		A,
		S,
		SS,
		AC,
		GC,
	}

	/// <summary>
	/// ドラゴンのランク（AreanaRankの上にチャンピオン、ワンパン）
	/// </summary>
	public enum UserRank
	{
		D,
		C,
		B,
		A,
		S,
		SS,
		Champion,
		OnePunch,
	}

	/// <summary>
	/// ローカライズ言語
	/// </summary>
	public enum Language
	{
		JP,
	}
}
