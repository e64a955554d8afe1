/*
 * Holds a fixed in-memory table of special-ability kinds and looks up rows by their enum id. Each
 * row pairs a MasterEnum.AbilityKind with an int value and an icon name, and all rows are built
 * once in a static array. A static dictionary then maps each integer key to the row at the
 * position named by the private RIDX enum. Select casts the requested id to int and reads that
 * dictionary. Both static fields are filled when the type is first used, and nothing in the shown
 * code changes them afterwards.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 特殊能力種別
	/// </summary>
	public class AbilityKind
	{
		/// <summary>
		/// RIDX names array positions: each member's numeric value is its index in _recoards, so _0
		/// is 0 and _74 is 74, one member per row, 75 in all. Members take the values 0, 1, 2 and
		/// so on in declaration order. Inserting one in the middle would shift every later index
		/// and point keymap entries at different rows. A member past the last row would throw
		/// IndexOutOfRangeException when the type initializes.
		/// </summary>
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74,
		}
		/// <summary>
		/// Row 0 is the None entry, with value 0 and an empty icon name. After it, the value column
		/// runs 10, 20 … 740, which is ten times the row index. Icon names count up from
		/// icon_abi_001 to icon_abi_074 with the same index, so BstHP is row 1 with value 10 and
		/// icon_abi_001. This field must stay declared above _keymap. Static field initializers run
		/// in textual order and _keymap reads this array, so moving it below would make those reads
		/// see null and fail type initialization.
		/// </summary>
		private static readonly AbilityKind[] _recoards = {
			new AbilityKind(MasterEnum.AbilityKind.None, 0, ""),
			new AbilityKind(MasterEnum.AbilityKind.BstHP, 10, "icon_abi_001"),
			new AbilityKind(MasterEnum.AbilityKind.BstPOW, 20, "icon_abi_002"),
			new AbilityKind(MasterEnum.AbilityKind.BstHIT, 30, "icon_abi_003"),
			new AbilityKind(MasterEnum.AbilityKind.BstDEF, 40, "icon_abi_004"),
			new AbilityKind(MasterEnum.AbilityKind.BstAVO, 50, "icon_abi_005"),
			new AbilityKind(MasterEnum.AbilityKind.BstSPD, 60, "icon_abi_006"),
			new AbilityKind(MasterEnum.AbilityKind.ExtendBstPOW, 70, "icon_abi_007"),
			new AbilityKind(MasterEnum.AbilityKind.ExtendBstHIT, 80, "icon_abi_008"),
			new AbilityKind(MasterEnum.AbilityKind.ExtendBstDEF, 90, "icon_abi_009"),
			new AbilityKind(MasterEnum.AbilityKind.ExtendBstAVO, 100, "icon_abi_010"),
			new AbilityKind(MasterEnum.AbilityKind.ExtendBstSPD, 110, "icon_abi_011"),
			new AbilityKind(MasterEnum.AbilityKind.HighTention, 120, "icon_abi_012"),
			new AbilityKind(MasterEnum.AbilityKind.Adrenaline, 130, "icon_abi_013"),
			new AbilityKind(MasterEnum.AbilityKind.BstFireBreath, 140, "icon_abi_014"),
			new AbilityKind(MasterEnum.AbilityKind.BstEarthBreath, 150, "icon_abi_015"),
			new AbilityKind(MasterEnum.AbilityKind.BstIceBreath, 160, "icon_abi_016"),
			new AbilityKind(MasterEnum.AbilityKind.BstAquaBreath, 170, "icon_abi_017"),
			new AbilityKind(MasterEnum.AbilityKind.BstThunderBreath, 180, "icon_abi_018"),
			new AbilityKind(MasterEnum.AbilityKind.BstHeal, 190, "icon_abi_019"),
			new AbilityKind(MasterEnum.AbilityKind.BstFang, 200, "icon_abi_020"),
			new AbilityKind(MasterEnum.AbilityKind.BstBreath, 210, "icon_abi_021"),
			new AbilityKind(MasterEnum.AbilityKind.HighStamina, 220, "icon_abi_022"),
			new AbilityKind(MasterEnum.AbilityKind.BstCritical, 230, "icon_abi_023"),
			new AbilityKind(MasterEnum.AbilityKind.Drain, 240, "icon_abi_024"),
			new AbilityKind(MasterEnum.AbilityKind.RedRecastTime, 250, "icon_abi_025"),
			new AbilityKind(MasterEnum.AbilityKind.NoTimeRecast, 260, "icon_abi_026"),
			new AbilityKind(MasterEnum.AbilityKind.LastStand, 270, "icon_abi_027"),
			new AbilityKind(MasterEnum.AbilityKind.ResistRedPOW, 280, "icon_abi_028"),
			new AbilityKind(MasterEnum.AbilityKind.ResistRedHIT, 290, "icon_abi_029"),
			new AbilityKind(MasterEnum.AbilityKind.ResistRedDEF, 300, "icon_abi_030"),
			new AbilityKind(MasterEnum.AbilityKind.ResistRedAVO, 310, "icon_abi_031"),
			new AbilityKind(MasterEnum.AbilityKind.ResistRedSPD, 320, "icon_abi_032"),
			new AbilityKind(MasterEnum.AbilityKind.ResistFang, 330, "icon_abi_033"),
			new AbilityKind(MasterEnum.AbilityKind.ResistBreath, 340, "icon_abi_034"),
			new AbilityKind(MasterEnum.AbilityKind.ResistSeal, 350, "icon_abi_035"),
			new AbilityKind(MasterEnum.AbilityKind.RedPOWAttack, 360, "icon_abi_036"),
			new AbilityKind(MasterEnum.AbilityKind.RedHITAttack, 370, "icon_abi_037"),
			new AbilityKind(MasterEnum.AbilityKind.RedDEFAttack, 380, "icon_abi_038"),
			new AbilityKind(MasterEnum.AbilityKind.RedAVOAttack, 390, "icon_abi_039"),
			new AbilityKind(MasterEnum.AbilityKind.RedSPDAttack, 400, "icon_abi_040"),
			new AbilityKind(MasterEnum.AbilityKind.Pressure, 410, "icon_abi_041"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0101, 420, "icon_abi_042"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0102, 430, "icon_abi_043"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0103, 440, "icon_abi_044"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0201, 450, "icon_abi_045"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0202, 460, "icon_abi_046"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0203, 470, "icon_abi_047"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0301, 480, "icon_abi_048"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0302, 490, "icon_abi_049"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0303, 500, "icon_abi_050"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0401, 510, "icon_abi_051"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0402, 520, "icon_abi_052"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0403, 530, "icon_abi_053"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0501, 540, "icon_abi_054"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0502, 550, "icon_abi_055"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0503, 560, "icon_abi_056"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0601, 570, "icon_abi_057"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0602, 580, "icon_abi_058"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0603, 590, "icon_abi_059"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0701, 600, "icon_abi_060"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0702, 610, "icon_abi_061"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0703, 620, "icon_abi_062"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0801, 630, "icon_abi_063"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0802, 640, "icon_abi_064"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0803, 650, "icon_abi_065"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0901, 660, "icon_abi_066"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0902, 670, "icon_abi_067"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_0903, 680, "icon_abi_068"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_1001, 690, "icon_abi_069"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_1101, 700, "icon_abi_070"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_1201, 710, "icon_abi_071"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_1301, 720, "icon_abi_072"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_1401, 730, "icon_abi_073"),
			new AbilityKind(MasterEnum.AbilityKind.Heart_1501, 740, "icon_abi_074"),
		};
		/// <summary>
		/// Each key is the same number as the value column of the row it points to. So key 0 gives
		/// row 0 (None), key 10 gives row 1 (BstHP) and key 740 gives row 74 (Heart_1501). A
		/// Dictionary collection initializer calls Add for each pair, so a repeated key throws
		/// ArgumentException while the type initializes and the class becomes unusable. The keys
		/// are written out by hand, not read from the rows, so a changed value needs its key
		/// changed too.
		/// </summary>
		private static readonly Dictionary<int, AbilityKind> _keymap = new Dictionary<int, AbilityKind>()
		{
			{0, _recoards[(int)RIDX._0]},
			{10, _recoards[(int)RIDX._1]},
			{20, _recoards[(int)RIDX._2]},
			{30, _recoards[(int)RIDX._3]},
			{40, _recoards[(int)RIDX._4]},
			{50, _recoards[(int)RIDX._5]},
			{60, _recoards[(int)RIDX._6]},
			{70, _recoards[(int)RIDX._7]},
			{80, _recoards[(int)RIDX._8]},
			{90, _recoards[(int)RIDX._9]},
			{100, _recoards[(int)RIDX._10]},
			{110, _recoards[(int)RIDX._11]},
			{120, _recoards[(int)RIDX._12]},
			{130, _recoards[(int)RIDX._13]},
			{140, _recoards[(int)RIDX._14]},
			{150, _recoards[(int)RIDX._15]},
			{160, _recoards[(int)RIDX._16]},
			{170, _recoards[(int)RIDX._17]},
			{180, _recoards[(int)RIDX._18]},
			{190, _recoards[(int)RIDX._19]},
			{200, _recoards[(int)RIDX._20]},
			{210, _recoards[(int)RIDX._21]},
			{220, _recoards[(int)RIDX._22]},
			{230, _recoards[(int)RIDX._23]},
			{240, _recoards[(int)RIDX._24]},
			{250, _recoards[(int)RIDX._25]},
			{260, _recoards[(int)RIDX._26]},
			{270, _recoards[(int)RIDX._27]},
			{280, _recoards[(int)RIDX._28]},
			{290, _recoards[(int)RIDX._29]},
			{300, _recoards[(int)RIDX._30]},
			{310, _recoards[(int)RIDX._31]},
			{320, _recoards[(int)RIDX._32]},
			{330, _recoards[(int)RIDX._33]},
			{340, _recoards[(int)RIDX._34]},
			{350, _recoards[(int)RIDX._35]},
			{360, _recoards[(int)RIDX._36]},
			{370, _recoards[(int)RIDX._37]},
			{380, _recoards[(int)RIDX._38]},
			{390, _recoards[(int)RIDX._39]},
			{400, _recoards[(int)RIDX._40]},
			{410, _recoards[(int)RIDX._41]},
			{420, _recoards[(int)RIDX._42]},
			{430, _recoards[(int)RIDX._43]},
			{440, _recoards[(int)RIDX._44]},
			{450, _recoards[(int)RIDX._45]},
			{460, _recoards[(int)RIDX._46]},
			{470, _recoards[(int)RIDX._47]},
			{480, _recoards[(int)RIDX._48]},
			{490, _recoards[(int)RIDX._49]},
			{500, _recoards[(int)RIDX._50]},
			{510, _recoards[(int)RIDX._51]},
			{520, _recoards[(int)RIDX._52]},
			{530, _recoards[(int)RIDX._53]},
			{540, _recoards[(int)RIDX._54]},
			{550, _recoards[(int)RIDX._55]},
			{560, _recoards[(int)RIDX._56]},
			{570, _recoards[(int)RIDX._57]},
			{580, _recoards[(int)RIDX._58]},
			{590, _recoards[(int)RIDX._59]},
			{600, _recoards[(int)RIDX._60]},
			{610, _recoards[(int)RIDX._61]},
			{620, _recoards[(int)RIDX._62]},
			{630, _recoards[(int)RIDX._63]},
			{640, _recoards[(int)RIDX._64]},
			{650, _recoards[(int)RIDX._65]},
			{660, _recoards[(int)RIDX._66]},
			{670, _recoards[(int)RIDX._67]},
			{680, _recoards[(int)RIDX._68]},
			{690, _recoards[(int)RIDX._69]},
			{700, _recoards[(int)RIDX._70]},
			{710, _recoards[(int)RIDX._71]},
			{720, _recoards[(int)RIDX._72]},
			{730, _recoards[(int)RIDX._73]},
			{740, _recoards[(int)RIDX._74]},
		};
		/// <summary>
		/// Returns the backing array itself, so its order is the RIDX order and callers iterating
		/// it also see the None row at index 0.
		/// </summary>
		public static AbilityKind[] recoards { get { return _recoards; } }

		/// <summary>
		/// The enum member this row describes; Select does not read this property but matches the
		/// cast argument against the keymap keys.
		/// </summary>
		public MasterEnum.AbilityKind id { get; private set; }
		/// <summary>
		/// In every row this equals the row's _keymap key, from 0 up to 740 in steps of 10.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Icon name string, empty only for the None row.
		/// </summary>
		public string iconName { get; private set; }

		/// <summary>
		/// Only copies its three arguments, with no checks. An instance made outside _recoards is
		/// not in _keymap, so Select never returns it.
		/// </summary>
		public AbilityKind(MasterEnum.AbilityKind id_, int value_, string iconName_)
		{
			id = id_;
			value = value_;
			iconName = iconName_;
		}

		/// <summary>
		/// Casts id_ to its integer value and looks that number up in _keymap. The result is the
		/// shared row object from _recoards, or null when the number is not one of the 75 keys. For
		/// example, an id whose number is 15 falls between keys 10 and 20 and yields null, so
		/// callers must handle null.
		/// </summary>
		public static AbilityKind Select(MasterEnum.AbilityKind id_)
		{
			AbilityKind ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}
	}
}
