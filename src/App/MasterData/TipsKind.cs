/*
 * Holds the four hint-category records and finds them by enum, in the same shape as the Tips
 * table: records are built into an array, RIDX ordinals 0 to 3 index them into a dictionary keyed
 * 0 to 3, and Select returns the matching record or null.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; ヒント種類
	/// </summary>
	public class TipsKind
	{
		private enum RIDX
		{
			/// <summary>
			/// Ordinals 0 to 3 match both the array slots and the dictionary keys.
			/// </summary>
			_0, _1, _2, _3,
		}
		private static readonly TipsKind[] _recoards = {
			new TipsKind(
				App.MasterEnum.TipsKind.TipsKind_Breeding                                          /* 0000;  */
				,0
			),
			new TipsKind(
				App.MasterEnum.TipsKind.TipsKind_Adventure                                          /* 0001;  */
				,1
			),
			new TipsKind(
				App.MasterEnum.TipsKind.TipsKind_Battle                                          /* 0002;  */
				,2
			),
			new TipsKind(
				App.MasterEnum.TipsKind.TipsKind_MISC                                          /* 0003;  */
				,3
			),
		};
		/// <summary>
		/// Must stay below _recoards, since static initializers run in textual order.
		/// </summary>
		private static readonly Dictionary<int, TipsKind> _keymap = new Dictionary<int, TipsKind>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
		};
		/// <summary>
		/// レコード参照用変数
		/// </summary>
		public static TipsKind[] recoards
		{
			get
			{
				// Same array instance on each call, not a copy.
				return _recoards;
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public App.MasterEnum.TipsKind id { get; private set; }
		/// <summary>
		/// 数値
		/// </summary>
		public int value { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TipsKind(
			App.MasterEnum.TipsKind id_
			, int value_
		)
		{
			id = id_;
			value = value_;
		}

		/// <summary>
		/// ヒント種類; 取得
		/// </summary>
		/// <param name="id_">Id_</param>
		/// <returns>レコード、未検出時は Null を返す</returns>
		public static TipsKind Select( App.MasterEnum.TipsKind id_ )
		{
			TipsKind result;
			// An id whose integer is outside 0 to 3 makes this return null.
			if( _keymap.TryGetValue( (int)id_, out result ) ) {
				return result;
			}
			return null;
		}
	}
}
