/*
 * Holds a fixed, in-code table of 76 status comment rows, each with a category, an integer
 * condition and a text string. The table is read by enum id through a dictionary built from the
 * array, or by category through a linear scan that returns a new list. Row 0 is a placeholder with
 * value 0 and category None. Rows 1 to 75 all use StCommentCategory_Rank, with condition cycling
 * from 0 to 7. Both static tables are built once at type initialization, and no shown code changes
 * them afterwards.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; ステータスコメント
	/// </summary>
	public class StComment
	{
		/// <summary>
		/// The names _0 to _75 carry the implicit values 0 to 75, so RIDX._n is array index n. They
		/// serve only to fill _keymap, and a member past the array's end would make type
		/// initialization throw IndexOutOfRangeException.
		/// </summary>
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74, _75,
		}
		/// <summary>
		/// Rows are in value order, with value equal to index. For rows 1 to 75, condition is
		/// (value − 1) mod 8: value 9 gives 0, value 16 gives 7, and value 75 gives 74 mod 8 = 2.
		/// Since 75 = 9 × 8 + 3, conditions 0, 1 and 2 occur ten times each and conditions 3 to 7
		/// nine times each. Each non-placeholder text matches its id member's name, such as
		/// StComment_0012 for value 12.
		/// </summary>
		private static readonly StComment[] _recoards = {
			new StComment(MasterEnum.StComment.None, 0, MasterEnum.StCommentCategory.None, 0, ""),
			new StComment(MasterEnum.StComment.StComment_0001, 1, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0001"),
			new StComment(MasterEnum.StComment.StComment_0002, 2, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0002"),
			new StComment(MasterEnum.StComment.StComment_0003, 3, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0003"),
			new StComment(MasterEnum.StComment.StComment_0004, 4, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0004"),
			new StComment(MasterEnum.StComment.StComment_0005, 5, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0005"),
			new StComment(MasterEnum.StComment.StComment_0006, 6, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0006"),
			new StComment(MasterEnum.StComment.StComment_0007, 7, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0007"),
			new StComment(MasterEnum.StComment.StComment_0008, 8, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0008"),
			new StComment(MasterEnum.StComment.StComment_0009, 9, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0009"),
			new StComment(MasterEnum.StComment.StComment_0010, 10, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0010"),
			new StComment(MasterEnum.StComment.StComment_0011, 11, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0011"),
			new StComment(MasterEnum.StComment.StComment_0012, 12, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0012"),
			new StComment(MasterEnum.StComment.StComment_0013, 13, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0013"),
			new StComment(MasterEnum.StComment.StComment_0014, 14, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0014"),
			new StComment(MasterEnum.StComment.StComment_0015, 15, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0015"),
			new StComment(MasterEnum.StComment.StComment_0016, 16, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0016"),
			new StComment(MasterEnum.StComment.StComment_0017, 17, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0017"),
			new StComment(MasterEnum.StComment.StComment_0018, 18, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0018"),
			new StComment(MasterEnum.StComment.StComment_0019, 19, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0019"),
			new StComment(MasterEnum.StComment.StComment_0020, 20, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0020"),
			new StComment(MasterEnum.StComment.StComment_0021, 21, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0021"),
			new StComment(MasterEnum.StComment.StComment_0022, 22, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0022"),
			new StComment(MasterEnum.StComment.StComment_0023, 23, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0023"),
			new StComment(MasterEnum.StComment.StComment_0024, 24, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0024"),
			new StComment(MasterEnum.StComment.StComment_0025, 25, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0025"),
			new StComment(MasterEnum.StComment.StComment_0026, 26, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0026"),
			new StComment(MasterEnum.StComment.StComment_0027, 27, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0027"),
			new StComment(MasterEnum.StComment.StComment_0028, 28, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0028"),
			new StComment(MasterEnum.StComment.StComment_0029, 29, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0029"),
			new StComment(MasterEnum.StComment.StComment_0030, 30, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0030"),
			new StComment(MasterEnum.StComment.StComment_0031, 31, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0031"),
			new StComment(MasterEnum.StComment.StComment_0032, 32, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0032"),
			new StComment(MasterEnum.StComment.StComment_0033, 33, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0033"),
			new StComment(MasterEnum.StComment.StComment_0034, 34, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0034"),
			new StComment(MasterEnum.StComment.StComment_0035, 35, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0035"),
			new StComment(MasterEnum.StComment.StComment_0036, 36, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0036"),
			new StComment(MasterEnum.StComment.StComment_0037, 37, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0037"),
			new StComment(MasterEnum.StComment.StComment_0038, 38, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0038"),
			new StComment(MasterEnum.StComment.StComment_0039, 39, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0039"),
			new StComment(MasterEnum.StComment.StComment_0040, 40, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0040"),
			new StComment(MasterEnum.StComment.StComment_0041, 41, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0041"),
			new StComment(MasterEnum.StComment.StComment_0042, 42, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0042"),
			new StComment(MasterEnum.StComment.StComment_0043, 43, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0043"),
			new StComment(MasterEnum.StComment.StComment_0044, 44, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0044"),
			new StComment(MasterEnum.StComment.StComment_0045, 45, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0045"),
			new StComment(MasterEnum.StComment.StComment_0046, 46, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0046"),
			new StComment(MasterEnum.StComment.StComment_0047, 47, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0047"),
			new StComment(MasterEnum.StComment.StComment_0048, 48, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0048"),
			new StComment(MasterEnum.StComment.StComment_0049, 49, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0049"),
			new StComment(MasterEnum.StComment.StComment_0050, 50, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0050"),
			new StComment(MasterEnum.StComment.StComment_0051, 51, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0051"),
			new StComment(MasterEnum.StComment.StComment_0052, 52, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0052"),
			new StComment(MasterEnum.StComment.StComment_0053, 53, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0053"),
			new StComment(MasterEnum.StComment.StComment_0054, 54, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0054"),
			new StComment(MasterEnum.StComment.StComment_0055, 55, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0055"),
			new StComment(MasterEnum.StComment.StComment_0056, 56, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0056"),
			new StComment(MasterEnum.StComment.StComment_0057, 57, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0057"),
			new StComment(MasterEnum.StComment.StComment_0058, 58, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0058"),
			new StComment(MasterEnum.StComment.StComment_0059, 59, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0059"),
			new StComment(MasterEnum.StComment.StComment_0060, 60, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0060"),
			new StComment(MasterEnum.StComment.StComment_0061, 61, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0061"),
			new StComment(MasterEnum.StComment.StComment_0062, 62, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0062"),
			new StComment(MasterEnum.StComment.StComment_0063, 63, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0063"),
			new StComment(MasterEnum.StComment.StComment_0064, 64, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0064"),
			new StComment(MasterEnum.StComment.StComment_0065, 65, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0065"),
			new StComment(MasterEnum.StComment.StComment_0066, 66, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0066"),
			new StComment(MasterEnum.StComment.StComment_0067, 67, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0067"),
			new StComment(MasterEnum.StComment.StComment_0068, 68, MasterEnum.StCommentCategory.StCommentCategory_Rank, 3, "StComment_0068"),
			new StComment(MasterEnum.StComment.StComment_0069, 69, MasterEnum.StCommentCategory.StCommentCategory_Rank, 4, "StComment_0069"),
			new StComment(MasterEnum.StComment.StComment_0070, 70, MasterEnum.StCommentCategory.StCommentCategory_Rank, 5, "StComment_0070"),
			new StComment(MasterEnum.StComment.StComment_0071, 71, MasterEnum.StCommentCategory.StCommentCategory_Rank, 6, "StComment_0071"),
			new StComment(MasterEnum.StComment.StComment_0072, 72, MasterEnum.StCommentCategory.StCommentCategory_Rank, 7, "StComment_0072"),
			new StComment(MasterEnum.StComment.StComment_0073, 73, MasterEnum.StCommentCategory.StCommentCategory_Rank, 0, "StComment_0073"),
			new StComment(MasterEnum.StComment.StComment_0074, 74, MasterEnum.StCommentCategory.StCommentCategory_Rank, 1, "StComment_0074"),
			new StComment(MasterEnum.StComment.StComment_0075, 75, MasterEnum.StCommentCategory.StCommentCategory_Rank, 2, "StComment_0075"),
		};
		/// <summary>
		/// Maps int key n to _recoards[n] for n from 0 to 75. It must stay below _recoards because
		/// static initializers run in textual order, and the array would still be null above it. A
		/// repeated key would make Add throw ArgumentException when the type loads.
		/// </summary>
		private static readonly Dictionary<int, StComment> _keymap = new Dictionary<int, StComment>()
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
		};
		/// <summary>
		/// Returns the backing array itself, placeholder row first; it is the same array the
		/// category Select scans.
		/// </summary>
		public static StComment[] recoards { get { return _recoards; } }

		/// <summary>
		/// Enum id of the row. The id Select returns the row at index (int)id_, which matches this
		/// property only while the enum numbers follow the table order.
		/// </summary>
		public MasterEnum.StComment id { get; private set; }
		/// <summary>
		/// Row number, equal to the array index; 0 marks the placeholder that the category Select
		/// leaves out.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Group matched by the category Select; every row except the placeholder holds
		/// StCommentCategory_Rank.
		/// </summary>
		public MasterEnum.StCommentCategory category { get; private set; }
		/// <summary>
		/// An integer from 0 to 7 on the Rank rows, repeating every eight values. The placeholder
		/// holds 0 as well, so a condition of 0 alone does not identify it.
		/// </summary>
		public int condition { get; private set; }
		/// <summary>
		/// Stored string; for rows 1 to 75 it repeats the name of the row's id member.
		/// </summary>
		public string text { get; private set; }

		/// <summary>
		/// Copies the five arguments into properties with private setters, which are set nowhere
		/// else in the shown code. Instances made outside the table are in neither _recoards nor
		/// _keymap.
		/// </summary>
		public StComment(MasterEnum.StComment id_, int value_, MasterEnum.StCommentCategory category_, int condition_, string text_)
		{
			id = id_;
			value = value_;
			category = category_;
			condition = condition_;
			text = text_;
		}

		/// <summary>
		/// Returns the row whose key equals the id's int value, or null for a value outside 0 to
		/// 75; key 0 yields the placeholder, not null. Calling Select with a literal 0 does not
		/// compile, because 0 converts to both enum parameter types and neither overload is a
		/// better match.
		/// </summary>
		public static StComment Select(MasterEnum.StComment id_)
		{
			StComment ret;
			// TryGetValue reports a missing key as false instead of throwing as the indexer would.
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// Scans every row in array order and keeps those that have the given category and a
		/// nonzero value, so results keep table order and each call makes a new list. With this
		/// table, StCommentCategory_Rank yields 75 rows. None yields an empty list because its only
		/// row has value 0, and every other category also yields an empty list.
		/// </summary>
		public static List<StComment> Select(MasterEnum.StCommentCategory category_)
		{
			var ret = new List<StComment>();
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// The value check keeps the placeholder out even when the caller asks for None.
				if (_recoards[i].category == category_ && _recoards[i].value != 0) { ret.Add(_recoards[i]); }
			}
			// The result is never null; a category with no rows comes back as an empty list.
			return ret;
		}
	}
}
