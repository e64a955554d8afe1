namespace App
{
	/// <summary>
	/// マップが使用できない理由
	/// </summary>
	public enum MapCannotUseReason
	{
		None,
		Money,
		UsableCountNotEnougth,
		UnableLearningSpecial,
		UnableLearningAbility,
		CannotLearnSpecial = UnableLearningSpecial,
		CannotLearnAbility = UnableLearningAbility,
	}
}
