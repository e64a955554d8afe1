/*
 * Holds a fixed table that links each of six MasterEnum.Ability members to an array of 33 integer
 * rates, every entry 10 in the shown rows. There is no key map or Select method here, so callers
 * scan recoards in order to find the row for an ability.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 特殊能力習得テーブル
	/// </summary>
	public class AbilityLearningTable
	{
		/// <summary>
		/// Each row has its own array literal, so no two rows share a rates array instance.
		/// </summary>
		private static readonly AbilityLearningTable[] _recoards = {
			new AbilityLearningTable(MasterEnum.Ability.Ability_0011, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new AbilityLearningTable(MasterEnum.Ability.Ability_0021, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new AbilityLearningTable(MasterEnum.Ability.Ability_0031, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new AbilityLearningTable(MasterEnum.Ability.Ability_0041, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new AbilityLearningTable(MasterEnum.Ability.Ability_0051, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new AbilityLearningTable(MasterEnum.Ability.Ability_0061, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
		};
		public static AbilityLearningTable[] recoards { get { return _recoards; } }

		public MasterEnum.Ability ability { get; private set; }
		public int[] rates { get; private set; }

		/// <summary>
		/// rates_ is stored as given, not copied, so the array passed in and the one exposed by
		/// rates are the same object.
		/// </summary>
		public AbilityLearningTable(MasterEnum.Ability ability_, int[] rates_)
		{
			ability = ability_;
			rates = rates_;
		}
	}
}
