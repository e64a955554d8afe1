/*
 * Master table of seven buff stat records, each with an enum id, a value and a maxLevel. A
 * dictionary keyed by int maps to the records, and Select finds a record by enum id. The None
 * record has 0 for both value and maxLevel; the other six have values 1 to 6 and a maxLevel of 2.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// Static initializers run in text order, so _recoards must stay above _keymap; otherwise the
	/// dictionary would index an array that is not yet built.
	/// </summary>
	public class BuffST
	{
		/// <summary>
		/// インデックス
		/// </summary>
		public App.MasterEnum.BuffST id { get; private set; }
		/// <summary>
		/// 増減値
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// 累積最大値
		/// </summary>
		public int maxLevel { get; private set; }

		private enum RIDX
		{
			_0 = 0,
			_1 = 1,
			_2 = 2,
			_3 = 3,
			_4 = 4,
			_5 = 5,
			_6 = 6,
		}
		
		/// <summary>
		/// レコード配列
		/// </summary>
		public static BuffST[] recoards { get { return _recoards; } }
		
		/// <summary>
		/// レコード配列
		/// </summary>
		private static readonly BuffST[] _recoards = new BuffST[]{
			new BuffST(
				id_       : App.MasterEnum.BuffST.None,
				value_    : 0,
				maxLevel_ : 0
			),
			new BuffST(
				id_       : App.MasterEnum.BuffST.POW,
				value_    : 1,
				maxLevel_ : 2
			),
			new BuffST(
				id_       : App.MasterEnum.BuffST.HIT,
				value_    : 2,
				maxLevel_ : 2
			),
			new BuffST(
				id_       : App.MasterEnum.BuffST.DEF,
				value_    : 3,
				maxLevel_ : 2
			),
			new BuffST(
				id_       : App.MasterEnum.BuffST.AVO,
				value_    : 4,
				maxLevel_ : 2
			),
			new BuffST(
				id_       : App.MasterEnum.BuffST.SPD,
				value_    : 5,
				maxLevel_ : 2
			),
			new BuffST(
				id_       : App.MasterEnum.BuffST.CRI,
				value_    : 6,
				maxLevel_ : 2
			),
		};

		/// <summary>
		/// キー参照辞書
		/// </summary>
		private static readonly Dictionary<int, BuffST> _keymap = new Dictionary<int, BuffST>()
		{
			{ 0, _recoards[0] },
			{ 1, _recoards[1] },
			{ 2, _recoards[2] },
			{ 3, _recoards[3] },
			{ 4, _recoards[4] },
			{ 5, _recoards[5] },
			{ 6, _recoards[6] },
		};

		public BuffST(
			App.MasterEnum.BuffST id_,
			int value_,
			int maxLevel_
		)
		{
			id    = id_;
			value = value_;
			maxLevel = maxLevel_;
		}

		/// <summary>
		/// idで参照
		/// </summary>
		/// <param name="id_"></param>
		/// <returns></returns>
		public static BuffST Select(App.MasterEnum.BuffST id_)
		{
			// The keys are the literals 0 to 6, each paired with the array entry at that position.
			// A lookup succeeds only when the enum's integer value is one of those keys.
			BuffST result;
			
			if(_keymap.TryGetValue((int)id_, out result))
			{
				return result;
			}
			
			// Any id outside the key map returns null, not an exception.
			return null;
		}
	}
}
