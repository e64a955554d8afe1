/*
 * Holds a fixed, in-code table of 128 PvP reward rows and reads it in two ways. Select finds a row
 * by its enum id through a dictionary built from the array. LotteryWin and LotteryLose draw one
 * row from the win side or the lose side by weight. Both static tables are built once during type
 * initialization, and no shown code changes them afterwards. Row 0 is a placeholder with value 0,
 * which the lottery skips but Select still returns for key 0.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 対戦報酬
	/// </summary>
	public class PvPReward
	{
		/// <summary>
		/// The names _0 to _127 take the implicit values 0 to 127, so RIDX._n is simply array index
		/// n; they are used only to fill _keymap. Adding a row means adding a member here and a key
		/// below it. A member beyond the array's last index would make type initialization throw
		/// IndexOutOfRangeException.
		/// </summary>
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74, _75, _76, _77, _78, _79, _80, _81, _82, _83, _84, _85, _86, _87, _88, _89, _90, _91, _92, _93, _94, _95, _96, _97, _98, _99, _100, _101, _102, _103, _104, _105, _106, _107, _108, _109, _110, _111, _112, _113, _114, _115, _116, _117, _118, _119, _120, _121, _122, _123, _124, _125, _126, _127,
		}
		/// <summary>
		/// Rows are in value order, so the entry at index n has value n for all 128 rows. Every row
		/// except row 0 has rate 10. The win flag follows the value's parity (odd true, even
		/// false), and gold follows it too (100 or 50). Only values 1, 11, 21 … 121 carry Item_0011
		/// with itemNum 1; that is thirteen rows, all on the win side. Row 0 carries None, value 0,
		/// win false and zero numbers.
		/// </summary>
		private static readonly PvPReward[] _recoards = {
			new PvPReward(MasterEnum.PvPReward.None, 0, false, 0, 0, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0001, 1, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0002, 2, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0003, 3, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0004, 4, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0005, 5, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0006, 6, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0007, 7, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0008, 8, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0009, 9, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0010, 10, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0011, 11, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0012, 12, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0013, 13, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0014, 14, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0015, 15, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0016, 16, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0017, 17, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0018, 18, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0019, 19, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0020, 20, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0021, 21, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0022, 22, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0023, 23, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0024, 24, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0025, 25, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0026, 26, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0027, 27, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0028, 28, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0029, 29, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0030, 30, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0031, 31, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0032, 32, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0033, 33, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0034, 34, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0035, 35, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0036, 36, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0037, 37, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0038, 38, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0039, 39, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0040, 40, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0041, 41, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0042, 42, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0043, 43, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0044, 44, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0045, 45, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0046, 46, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0047, 47, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0048, 48, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0049, 49, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0050, 50, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0051, 51, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0052, 52, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0053, 53, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0054, 54, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0055, 55, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0056, 56, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0057, 57, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0058, 58, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0059, 59, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0060, 60, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0061, 61, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0062, 62, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0063, 63, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0064, 64, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0065, 65, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0066, 66, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0067, 67, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0068, 68, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0069, 69, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0070, 70, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0071, 71, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0072, 72, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0073, 73, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0074, 74, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0075, 75, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0076, 76, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0077, 77, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0078, 78, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0079, 79, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0080, 80, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0081, 81, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0082, 82, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0083, 83, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0084, 84, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0085, 85, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0086, 86, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0087, 87, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0088, 88, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0089, 89, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0090, 90, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0091, 91, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0092, 92, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0093, 93, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0094, 94, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0095, 95, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0096, 96, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0097, 97, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0098, 98, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0099, 99, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0100, 100, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0101, 101, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0102, 102, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0103, 103, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0104, 104, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0105, 105, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0106, 106, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0107, 107, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0108, 108, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0109, 109, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0110, 110, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0111, 111, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0112, 112, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0113, 113, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0114, 114, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0115, 115, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0116, 116, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0117, 117, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0118, 118, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0119, 119, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0120, 120, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0121, 121, true, 10, 100, MasterEnum.Item.Item_0011, 1),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0122, 122, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0123, 123, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0124, 124, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0125, 125, true, 10, 100, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0126, 126, false, 10, 50, MasterEnum.Item.None, 0),
			new PvPReward(MasterEnum.PvPReward.PvPReward_0127, 127, true, 10, 100, MasterEnum.Item.None, 0),
		};
		/// <summary>
		/// Maps int key n to _recoards[n] for n from 0 to 127. Static field initializers run in
		/// textual order, so this must stay below _recoards; placed above it, the array would still
		/// be null here and type initialization would fail. The collection initializer calls Add,
		/// so a repeated key throws ArgumentException when the type first loads.
		/// </summary>
		private static readonly Dictionary<int, PvPReward> _keymap = new Dictionary<int, PvPReward>()
		{
			{0, _recoards[(int)RIDX._0]},
			{1, _recoards[(int)RIDX._1]},
			{2, _recoards[(int)RIDX._2]},
			{3, _recoards[(int)RIDX._3]},
			{4, _recoards[(int)RIDX._4]},
			{5, _recoards[(int)RIDX._5]},
			{6, _recoards[(int)RIDX._6]},
			{7, _recoards[(int)RIDX._7]},
			{8, _recoards[(int)RIDX._8]},
			{9, _recoards[(int)RIDX._9]},
			{10, _recoards[(int)RIDX._10]},
			{11, _recoards[(int)RIDX._11]},
			{12, _recoards[(int)RIDX._12]},
			{13, _recoards[(int)RIDX._13]},
			{14, _recoards[(int)RIDX._14]},
			{15, _recoards[(int)RIDX._15]},
			{16, _recoards[(int)RIDX._16]},
			{17, _recoards[(int)RIDX._17]},
			{18, _recoards[(int)RIDX._18]},
			{19, _recoards[(int)RIDX._19]},
			{20, _recoards[(int)RIDX._20]},
			{21, _recoards[(int)RIDX._21]},
			{22, _recoards[(int)RIDX._22]},
			{23, _recoards[(int)RIDX._23]},
			{24, _recoards[(int)RIDX._24]},
			{25, _recoards[(int)RIDX._25]},
			{26, _recoards[(int)RIDX._26]},
			{27, _recoards[(int)RIDX._27]},
			{28, _recoards[(int)RIDX._28]},
			{29, _recoards[(int)RIDX._29]},
			{30, _recoards[(int)RIDX._30]},
			{31, _recoards[(int)RIDX._31]},
			{32, _recoards[(int)RIDX._32]},
			{33, _recoards[(int)RIDX._33]},
			{34, _recoards[(int)RIDX._34]},
			{35, _recoards[(int)RIDX._35]},
			{36, _recoards[(int)RIDX._36]},
			{37, _recoards[(int)RIDX._37]},
			{38, _recoards[(int)RIDX._38]},
			{39, _recoards[(int)RIDX._39]},
			{40, _recoards[(int)RIDX._40]},
			{41, _recoards[(int)RIDX._41]},
			{42, _recoards[(int)RIDX._42]},
			{43, _recoards[(int)RIDX._43]},
			{44, _recoards[(int)RIDX._44]},
			{45, _recoards[(int)RIDX._45]},
			{46, _recoards[(int)RIDX._46]},
			{47, _recoards[(int)RIDX._47]},
			{48, _recoards[(int)RIDX._48]},
			{49, _recoards[(int)RIDX._49]},
			{50, _recoards[(int)RIDX._50]},
			{51, _recoards[(int)RIDX._51]},
			{52, _recoards[(int)RIDX._52]},
			{53, _recoards[(int)RIDX._53]},
			{54, _recoards[(int)RIDX._54]},
			{55, _recoards[(int)RIDX._55]},
			{56, _recoards[(int)RIDX._56]},
			{57, _recoards[(int)RIDX._57]},
			{58, _recoards[(int)RIDX._58]},
			{59, _recoards[(int)RIDX._59]},
			{60, _recoards[(int)RIDX._60]},
			{61, _recoards[(int)RIDX._61]},
			{62, _recoards[(int)RIDX._62]},
			{63, _recoards[(int)RIDX._63]},
			{64, _recoards[(int)RIDX._64]},
			{65, _recoards[(int)RIDX._65]},
			{66, _recoards[(int)RIDX._66]},
			{67, _recoards[(int)RIDX._67]},
			{68, _recoards[(int)RIDX._68]},
			{69, _recoards[(int)RIDX._69]},
			{70, _recoards[(int)RIDX._70]},
			{71, _recoards[(int)RIDX._71]},
			{72, _recoards[(int)RIDX._72]},
			{73, _recoards[(int)RIDX._73]},
			{74, _recoards[(int)RIDX._74]},
			{75, _recoards[(int)RIDX._75]},
			{76, _recoards[(int)RIDX._76]},
			{77, _recoards[(int)RIDX._77]},
			{78, _recoards[(int)RIDX._78]},
			{79, _recoards[(int)RIDX._79]},
			{80, _recoards[(int)RIDX._80]},
			{81, _recoards[(int)RIDX._81]},
			{82, _recoards[(int)RIDX._82]},
			{83, _recoards[(int)RIDX._83]},
			{84, _recoards[(int)RIDX._84]},
			{85, _recoards[(int)RIDX._85]},
			{86, _recoards[(int)RIDX._86]},
			{87, _recoards[(int)RIDX._87]},
			{88, _recoards[(int)RIDX._88]},
			{89, _recoards[(int)RIDX._89]},
			{90, _recoards[(int)RIDX._90]},
			{91, _recoards[(int)RIDX._91]},
			{92, _recoards[(int)RIDX._92]},
			{93, _recoards[(int)RIDX._93]},
			{94, _recoards[(int)RIDX._94]},
			{95, _recoards[(int)RIDX._95]},
			{96, _recoards[(int)RIDX._96]},
			{97, _recoards[(int)RIDX._97]},
			{98, _recoards[(int)RIDX._98]},
			{99, _recoards[(int)RIDX._99]},
			{100, _recoards[(int)RIDX._100]},
			{101, _recoards[(int)RIDX._101]},
			{102, _recoards[(int)RIDX._102]},
			{103, _recoards[(int)RIDX._103]},
			{104, _recoards[(int)RIDX._104]},
			{105, _recoards[(int)RIDX._105]},
			{106, _recoards[(int)RIDX._106]},
			{107, _recoards[(int)RIDX._107]},
			{108, _recoards[(int)RIDX._108]},
			{109, _recoards[(int)RIDX._109]},
			{110, _recoards[(int)RIDX._110]},
			{111, _recoards[(int)RIDX._111]},
			{112, _recoards[(int)RIDX._112]},
			{113, _recoards[(int)RIDX._113]},
			{114, _recoards[(int)RIDX._114]},
			{115, _recoards[(int)RIDX._115]},
			{116, _recoards[(int)RIDX._116]},
			{117, _recoards[(int)RIDX._117]},
			{118, _recoards[(int)RIDX._118]},
			{119, _recoards[(int)RIDX._119]},
			{120, _recoards[(int)RIDX._120]},
			{121, _recoards[(int)RIDX._121]},
			{122, _recoards[(int)RIDX._122]},
			{123, _recoards[(int)RIDX._123]},
			{124, _recoards[(int)RIDX._124]},
			{125, _recoards[(int)RIDX._125]},
			{126, _recoards[(int)RIDX._126]},
			{127, _recoards[(int)RIDX._127]},
		};
		/// <summary>
		/// Hands out the backing array itself, not a copy, so callers see the same rows in the same
		/// order that Lottery scans; the first element is the value-0 placeholder.
		/// </summary>
		public static PvPReward[] recoards { get { return _recoards; } }

		/// <summary>
		/// Enum id of the row. Select(x) returns the row at array index (int)x, whatever that row's
		/// id is, so the two agree only while the enum's numbers follow the table order.
		/// </summary>
		public MasterEnum.PvPReward id { get; private set; }
		/// <summary>
		/// Row number, equal to the array index; 0 marks the placeholder row that Lottery leaves
		/// out.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Chooses the lottery pool: LotteryWin draws only rows with true, and LotteryLose draws
		/// only rows with false.
		/// </summary>
		public bool win { get; private set; }
		/// <summary>
		/// Weight passed to Utility.LotteryByRateArray; it is 10 on every non-placeholder row, so
		/// no row within a pool outweighs another.
		/// </summary>
		public int rate { get; private set; }
		/// <summary>
		/// Gold stored with the row: 100 on win rows and 50 on lose rows in this table, and 0 on
		/// the placeholder.
		/// </summary>
		public int gold { get; private set; }
		/// <summary>
		/// Item attached to the row; None on all but thirteen win rows, which hold Item_0011.
		/// </summary>
		public MasterEnum.Item item { get; private set; }
		/// <summary>
		/// Quantity of item: 1 where item is Item_0011 and 0 where it is None.
		/// </summary>
		public int itemNum { get; private set; }

		/// <summary>
		/// Copies the seven arguments into properties whose private setters are assigned nowhere
		/// else in the shown code. An instance built by outside code joins neither _recoards nor
		/// _keymap, so neither Select nor the lottery can return it.
		/// </summary>
		public PvPReward(MasterEnum.PvPReward id_, int value_, bool win_, int rate_, int gold_, MasterEnum.Item item_, int itemNum_)
		{
			id = id_;
			value = value_;
			win = win_;
			rate = rate_;
			gold = gold_;
			item = item_;
			itemNum = itemNum_;
		}

		/// <summary>
		/// Returns null when the id's int value falls outside 0 to 127, so callers need a null
		/// check; key 0 returns the placeholder row, not null.
		/// </summary>
		public static PvPReward Select(MasterEnum.PvPReward id_)
		{
			PvPReward ret;
			// TryGetValue reports a missing key as false instead of throwing KeyNotFoundException
			// as the indexer would.
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// These entry points fix the pool. LotteryWin draws among the 64 win rows (odd values 1 to
		/// 127), and LotteryLose draws among the 63 lose rows (even values 2 to 126).
		/// </summary>
		public static PvPReward LotteryWin() { return Lottery(true); }
		public static PvPReward LotteryLose() { return Lottery(false); }

		/// <summary>
		/// Each call builds a fresh candidate list and a parallel weight list by scanning all 128
		/// rows, then asks Utility.LotteryByRateArray for a position. Both lists are filled in the
		/// same step, so rates[i] always belongs to candidates[i], which is what lets the returned
		/// index be mapped back to a row. For win_ true the total is 64 × 10 = 640; for false it is
		/// 63 × 10 = 630.
		/// </summary>
		private static PvPReward Lottery(bool win_)
		{
			var candidates = new List<PvPReward>();
			var rates = new List<int>();
			int totalRate = 0;
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// Drops the placeholder by its value of 0, along with every row from the other
				// pool. Row 0 has win false, so without the value check it would enter the lose
				// pool with rate 0.
				if (_recoards[i].value == 0 || _recoards[i].win != win_) { continue; }
				candidates.Add(_recoards[i]);
				rates.Add(_recoards[i].rate);
				// Sum of the kept weights, built in step with rates and handed to the picker with
				// them.
				totalRate += _recoards[i].rate;
			}
			// The picker receives the weights and their sum and returns a position in rates.
			int index = Utility.LotteryByRateArray(rates, totalRate);
			// A negative index means no row was chosen and becomes null; any other value is used
			// directly as an index into candidates.
			return index < 0 ? null : candidates[index];
		}
	}
}
