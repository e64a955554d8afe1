/*
 * Table that pairs a special with an array of integer rates. It has no lookup dictionary, Select
 * or Preprocess, so callers read recoards directly. Every entry in every row is 10.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 必殺技習得テーブル
	/// </summary>
	public class SpecialLearningTable
	{
		/// <summary>
		/// Six rows, one per listed special; a special that is not listed has no row at all.
		/// </summary>
		private static readonly SpecialLearningTable[] _recoards = {
			new SpecialLearningTable(MasterEnum.Special.Special_0011, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new SpecialLearningTable(MasterEnum.Special.Special_0021, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new SpecialLearningTable(MasterEnum.Special.Special_0031, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new SpecialLearningTable(MasterEnum.Special.Special_0041, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new SpecialLearningTable(MasterEnum.Special.Special_0051, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
			new SpecialLearningTable(MasterEnum.Special.Special_0061, new int[]{ 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 }),
		};
		public static SpecialLearningTable[] recoards { get { return _recoards; } }

		public MasterEnum.Special special { get; private set; }
		/// <summary>
		/// The constructor stores the given array without copying it, so writing into it changes
		/// the table for every reader.
		/// </summary>
		public int[] rates { get; private set; }

		public SpecialLearningTable(MasterEnum.Special special_, int[] rates_)
		{
			special = special_;
			rates = rates_;
		}
	}
}
