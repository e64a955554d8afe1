/*
 * Holds the event battle table, an id map keyed by value, and per-event groups of rates with their
 * totals. Preprocess walks the array once and cuts it into runs of consecutive rows that share an
 * event. For each run it records the rates, their sum and the run's first index. The group
 * dictionary starts empty, so Preprocess must run before Select(Event) can return anything, and
 * the rows of one event have to stay adjacent.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; イベントバトル
	/// </summary>
	public class EventBattle
	{
		/// <summary>
		/// Names row positions _0 to _65. Here each position equals the row's value, so every map
		/// key matches its RIDX number.
		/// </summary>
		private enum RIDX
		{
			/// <summary>
			/// There are 66 members, one per row; a new row needs the next member here and a map
			/// entry.
			/// </summary>
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65,
		}
		/// <summary>
		/// Rows form contiguous runs by event: Sany 1 to 9, AkkaAndPosey 10 to 17, Lululina 18 to
		/// 25, Marpolo 26 to 33, Bahamut 34 to 41, Arthur 42 to 49, Gaburiel 50 to 57 and Magos 58
		/// to 65. Each such row has rate 1, the same chara string and rod, one distinct enemy in
		/// rounds, winExp 10 and loseExp 5. The None row has an empty rounds array, not null.
		/// </summary>
		private static readonly EventBattle[] _recoards = {
			new EventBattle(MasterEnum.EventBattle.None, 0, MasterEnum.Event.None, 0, "", MasterEnum.Rod.None, new MasterEnum.Enemy[0], 0, 0),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0001, 1, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0111 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0002, 2, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0112 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0003, 3, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0211 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0004, 4, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0212 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0005, 5, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0221 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0006, 6, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0222 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0007, 7, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0311 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0008, 8, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0312 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0009, 9, MasterEnum.Event.Event_Sany, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0313 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0010, 10, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0321 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0011, 11, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0322 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0012, 12, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0323 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0013, 13, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0331 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0014, 14, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0332 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0015, 15, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0333 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0016, 16, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0411 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0017, 17, MasterEnum.Event.Event_AkkaAndPosey, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0412 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0018, 18, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0413 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0019, 19, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0421 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0020, 20, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0422 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0021, 21, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0423 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0022, 22, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0431 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0023, 23, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0432 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0024, 24, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0433 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0025, 25, MasterEnum.Event.Event_Lululina, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0511 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0026, 26, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0512 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0027, 27, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0513 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0028, 28, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0514 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0029, 29, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0521 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0030, 30, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0522 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0031, 31, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0523 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0032, 32, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0524 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0033, 33, MasterEnum.Event.Event_Marpolo, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0531 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0034, 34, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0532 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0035, 35, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0533 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0036, 36, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0534 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0037, 37, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0541 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0038, 38, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0542 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0039, 39, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0543 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0040, 40, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0544 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0041, 41, MasterEnum.Event.Event_Bahamut, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0551 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0042, 42, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0552 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0043, 43, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0553 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0044, 44, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0554 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0045, 45, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0561 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0046, 46, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0562 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0047, 47, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0563 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0048, 48, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0564 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0049, 49, MasterEnum.Event.Event_Arthur, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0611 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0050, 50, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0612 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0051, 51, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0613 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0052, 52, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0614 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0053, 53, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_0615 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0054, 54, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10111 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0055, 55, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10121 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0056, 56, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10131 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0057, 57, MasterEnum.Event.Event_Gaburiel, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10211 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0058, 58, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10221 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0059, 59, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10231 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0060, 60, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10311 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0061, 61, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10321 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0062, 62, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10331 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0063, 63, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10411 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0064, 64, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10421 }, 10, 5),
			new EventBattle(MasterEnum.EventBattle.EventBattle_0065, 65, MasterEnum.Event.Event_Magos, 1, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{ MasterEnum.Enemy.Enemy_10431 }, 10, 5),
		};
		/// <summary>
		/// Keys are literal integers equal to each row's value, 0 to 65 in order. This map must
		/// stay below _recoards, because static initializers run in textual order, and a repeated
		/// key throws during type initialization.
		/// </summary>
		private static readonly Dictionary<int, EventBattle> _keymap = new Dictionary<int, EventBattle>()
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
		};
		/// <summary>
		/// Returns the table array itself, not a copy. Preprocess reads from it, so replacing
		/// elements or reordering them before Preprocess runs would change the groups, but not the
		/// id map.
		/// </summary>
		public static EventBattle[] recoards { get { return _recoards; } }

		/// <summary>
		/// Enum identity; Select(EventBattle) finds the row only when this id's integer equals
		/// value.
		/// </summary>
		public MasterEnum.EventBattle id { get; private set; }
		/// <summary>
		/// Key of the row in _keymap; it equals the row's position in this table.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Event whose group the row joins; Preprocess splits runs where this field changes.
		/// </summary>
		public MasterEnum.Event @event { get; private set; }
		/// <summary>
		/// Weight of the row inside its event group; Preprocess adds it to that group's totalRate.
		/// It is 1 on every row except the None row, which has 0.
		/// </summary>
		public int rate { get; private set; }
		/// <summary>
		/// Same string on every row except the None row, where it is empty.
		/// </summary>
		public string chara { get; private set; }
		/// <summary>
		/// Rod_0001 on every row except the None row.
		/// </summary>
		public MasterEnum.Rod rod { get; private set; }
		/// <summary>
		/// Enemies of the battle, one per row here and none on the None row. The array is returned
		/// by reference, so its elements can be changed through this property despite the private
		/// setter.
		/// </summary>
		public MasterEnum.Enemy[] rounds { get; private set; }
		/// <summary>
		/// 10 on every row except the None row.
		/// </summary>
		public int winExp { get; private set; }
		/// <summary>
		/// 5 on every row except the None row.
		/// </summary>
		public int loseExp { get; private set; }

		/// <summary>
		/// Stores each argument unchanged, keeping the rounds array reference rather than a copy,
		/// with no checks.
		/// </summary>
		public EventBattle(MasterEnum.EventBattle id_, int value_, MasterEnum.Event event_, int rate_, string chara_, MasterEnum.Rod rod_, MasterEnum.Enemy[] rounds_, int winExp_, int loseExp_)
		{
			id = id_;
			value = value_;
			@event = event_;
			rate = rate_;
			chara = chara_;
			rod = rod_;
			rounds = rounds_;
			winExp = winExp_;
			loseExp = loseExp_;
		}

		/// <summary>
		/// Constant-time lookup by enum integer; returns null instead of the None row when no value
		/// matches.
		/// </summary>
		public static EventBattle Select(MasterEnum.EventBattle id_)
		{
			EventBattle ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// イベント毎のバトル抽選グループ（recoards 上で連続している）
		/// </summary>
		public class Group
		{
			/// <summary>
			/// rateArray[k] is the rate of recoards[startIndex + k]; its length is the number of
			/// rows in the run.
			/// </summary>
			public int[] rateArray;
			/// <summary>
			/// Sum of rateArray in int arithmetic, e.g. 9 for Sany's nine rows of rate 1 and 8 for
			/// each other event here.
			/// </summary>
			public int totalRate;
			/// <summary>
			/// Index in recoards of the run's first row, e.g. 1 for Sany, 10 for AkkaAndPosey and
			/// 58 for Magos.
			/// </summary>
			public int startIndex;
		}
		/// <summary>
		/// Keyed by the event's integer and filled only by Preprocess; it is empty until then.
		/// </summary>
		private static readonly Dictionary<int, Group> _groupByEvent = new Dictionary<int, Group>();

		/// <summary>
		/// Returns an event's group, or null if Preprocess has not run or the event has no battle
		/// rows, such as Event_MainStory or Event.None.
		/// </summary>
		public static Group Select(MasterEnum.Event event_)
		{
			Group ret;
			// Returns the stored object, not a copy, so changes to its fields reach every later
			// caller.
			if (_groupByEvent.TryGetValue((int)event_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// Builds the groups in one pass. Starting at i = 1, the inner loop takes rows 1 to 9, all
		/// Sany, and stops at row 10, whose event is AkkaAndPosey. It stores rates of nine 1s,
		/// total 9 and start 1, and the outer loop resumes at 10. The table yields eight groups.
		/// </summary>
		public static void Preprocess()
		{
			// Clearing first lets repeated calls rebuild the groups instead of mixing stale and
			// new entries.
			_groupByEvent.Clear();
			// Starts at 1 so the None row forms no group. The header has no increment because i
			// advances only in the inner loop.
			for (int i = 1; i < _recoards.Length; )
			{
				// Marks the run's first row; each later row's event is compared with this one.
				int start = i;
				// Collects this run's rates in order; they become rateArray once the run ends.
				var rates = new List<int>();
				int total = 0;
				// Runs at least once because row start matches itself, so the outer loop always
				// makes progress. It stops at the first row with a different event or at the
				// array's end.
				for (; i < _recoards.Length && _recoards[i].@event == _recoards[start].@event; ++i)
				{
					rates.Add(_recoards[i].rate);
					total += _recoards[i].rate;
				}
				// Assigning through the indexer replaces an existing entry rather than throwing.
				// If one event's rows were split into two runs, only the later run's group would
				// remain.
				_groupByEvent[(int)_recoards[start].@event] = new Group { rateArray = rates.ToArray(), totalRate = total, startIndex = start };
			}
		}
	}
}
