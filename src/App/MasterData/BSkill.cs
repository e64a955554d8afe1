/*
 * Keeps a fixed table of 95 skill records, grouped by kind and ordered by rising level inside each
 * group, and offers three lookups. A dictionary built from the array maps each integer code to its
 * record, serving Select by id with one hash lookup. Select by kind and Select by kind and level
 * instead scan the array in order. The leading record with code 0 serves as an empty entry. Both
 * kind-based lookups skip it, so it can be reached only by id or through the raw array.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; ブリーダースキル
	/// </summary>
	public class BSkill
	{
		/// <summary>
		/// Member n has the integer value n and names position n in _recoards, from _0 for the
		/// code-0 record to _94 for the AutoBattle record. Adding a record needs a new member here
		/// and a matching entry in _keymap.
		/// </summary>
		private enum RIDX
		{
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74, _75, _76, _77, _78, _79, _80, _81, _82, _83, _84, _85, _86, _87, _88, _89, _90, _91, _92, _93, _94,
		}
		/// <summary>
		/// Codes follow group * 100 + level, with HPUp as group 1 and AutoBattle as group 15; for
		/// example, 305 is the fifth HITUp level and 1003 the third ADVTap level. Group sizes
		/// differ. HPUp through SPDUp have 10 levels each. AbilityLvUp, SpecialLvUp and Event have
		/// 5, ADVTap and Shop have 6, ADVDest has 3 and MapShare has 2. MultiADV and AutoBattle
		/// have 1 each.
		/// </summary>
		private static readonly BSkill[] _recoards = {
			new BSkill(MasterEnum.BSkill.None, 0, "", MasterEnum.BSkillKind.None, 0, 0, 0, ""),
			new BSkill(MasterEnum.BSkill.Bskill_0101, 101, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 1, 1, 2, "HPUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0102, 102, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 2, 2, 4, "HPUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0103, 103, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 3, 3, 6, "HPUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0104, 104, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 4, 4, 8, "HPUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0105, 105, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 5, 5, 10, "HPUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0106, 106, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 6, 6, 12, "HPUp Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_0107, 107, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 7, 7, 14, "HPUp Lv7"),
			new BSkill(MasterEnum.BSkill.Bskill_0108, 108, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 8, 8, 16, "HPUp Lv8"),
			new BSkill(MasterEnum.BSkill.Bskill_0109, 109, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 9, 9, 18, "HPUp Lv9"),
			new BSkill(MasterEnum.BSkill.Bskill_0110, 110, "HPUp", MasterEnum.BSkillKind.BSkillKind_HPUp, 10, 10, 20, "HPUp Lv10"),
			new BSkill(MasterEnum.BSkill.Bskill_0201, 201, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 1, 1, 2, "POWUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0202, 202, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 2, 2, 4, "POWUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0203, 203, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 3, 3, 6, "POWUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0204, 204, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 4, 4, 8, "POWUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0205, 205, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 5, 5, 10, "POWUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0206, 206, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 6, 6, 12, "POWUp Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_0207, 207, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 7, 7, 14, "POWUp Lv7"),
			new BSkill(MasterEnum.BSkill.Bskill_0208, 208, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 8, 8, 16, "POWUp Lv8"),
			new BSkill(MasterEnum.BSkill.Bskill_0209, 209, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 9, 9, 18, "POWUp Lv9"),
			new BSkill(MasterEnum.BSkill.Bskill_0210, 210, "POWUp", MasterEnum.BSkillKind.BSkillKind_POWUp, 10, 10, 20, "POWUp Lv10"),
			new BSkill(MasterEnum.BSkill.Bskill_0301, 301, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 1, 1, 2, "HITUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0302, 302, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 2, 2, 4, "HITUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0303, 303, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 3, 3, 6, "HITUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0304, 304, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 4, 4, 8, "HITUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0305, 305, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 5, 5, 10, "HITUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0306, 306, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 6, 6, 12, "HITUp Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_0307, 307, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 7, 7, 14, "HITUp Lv7"),
			new BSkill(MasterEnum.BSkill.Bskill_0308, 308, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 8, 8, 16, "HITUp Lv8"),
			new BSkill(MasterEnum.BSkill.Bskill_0309, 309, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 9, 9, 18, "HITUp Lv9"),
			new BSkill(MasterEnum.BSkill.Bskill_0310, 310, "HITUp", MasterEnum.BSkillKind.BSkillKind_HITUp, 10, 10, 20, "HITUp Lv10"),
			new BSkill(MasterEnum.BSkill.Bskill_0401, 401, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 1, 1, 2, "DEFUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0402, 402, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 2, 2, 4, "DEFUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0403, 403, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 3, 3, 6, "DEFUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0404, 404, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 4, 4, 8, "DEFUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0405, 405, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 5, 5, 10, "DEFUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0406, 406, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 6, 6, 12, "DEFUp Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_0407, 407, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 7, 7, 14, "DEFUp Lv7"),
			new BSkill(MasterEnum.BSkill.Bskill_0408, 408, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 8, 8, 16, "DEFUp Lv8"),
			new BSkill(MasterEnum.BSkill.Bskill_0409, 409, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 9, 9, 18, "DEFUp Lv9"),
			new BSkill(MasterEnum.BSkill.Bskill_0410, 410, "DEFUp", MasterEnum.BSkillKind.BSkillKind_DEFUp, 10, 10, 20, "DEFUp Lv10"),
			new BSkill(MasterEnum.BSkill.Bskill_0501, 501, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 1, 1, 2, "AVOUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0502, 502, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 2, 2, 4, "AVOUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0503, 503, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 3, 3, 6, "AVOUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0504, 504, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 4, 4, 8, "AVOUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0505, 505, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 5, 5, 10, "AVOUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0506, 506, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 6, 6, 12, "AVOUp Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_0507, 507, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 7, 7, 14, "AVOUp Lv7"),
			new BSkill(MasterEnum.BSkill.Bskill_0508, 508, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 8, 8, 16, "AVOUp Lv8"),
			new BSkill(MasterEnum.BSkill.Bskill_0509, 509, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 9, 9, 18, "AVOUp Lv9"),
			new BSkill(MasterEnum.BSkill.Bskill_0510, 510, "AVOUp", MasterEnum.BSkillKind.BSkillKind_AVOUp, 10, 10, 20, "AVOUp Lv10"),
			new BSkill(MasterEnum.BSkill.Bskill_0601, 601, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 1, 1, 2, "SPDUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0602, 602, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 2, 2, 4, "SPDUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0603, 603, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 3, 3, 6, "SPDUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0604, 604, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 4, 4, 8, "SPDUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0605, 605, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 5, 5, 10, "SPDUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0606, 606, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 6, 6, 12, "SPDUp Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_0607, 607, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 7, 7, 14, "SPDUp Lv7"),
			new BSkill(MasterEnum.BSkill.Bskill_0608, 608, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 8, 8, 16, "SPDUp Lv8"),
			new BSkill(MasterEnum.BSkill.Bskill_0609, 609, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 9, 9, 18, "SPDUp Lv9"),
			new BSkill(MasterEnum.BSkill.Bskill_0610, 610, "SPDUp", MasterEnum.BSkillKind.BSkillKind_SPDUp, 10, 10, 20, "SPDUp Lv10"),
			new BSkill(MasterEnum.BSkill.Bskill_0701, 701, "AbilityLvUp", MasterEnum.BSkillKind.BSkillKind_AbilityLvUp, 1, 1, 2, "AbilityLvUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0702, 702, "AbilityLvUp", MasterEnum.BSkillKind.BSkillKind_AbilityLvUp, 2, 2, 4, "AbilityLvUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0703, 703, "AbilityLvUp", MasterEnum.BSkillKind.BSkillKind_AbilityLvUp, 3, 3, 6, "AbilityLvUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0704, 704, "AbilityLvUp", MasterEnum.BSkillKind.BSkillKind_AbilityLvUp, 4, 4, 8, "AbilityLvUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0705, 705, "AbilityLvUp", MasterEnum.BSkillKind.BSkillKind_AbilityLvUp, 5, 5, 10, "AbilityLvUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0801, 801, "SpecialLvUp", MasterEnum.BSkillKind.BSkillKind_SpecialLvUp, 1, 1, 2, "SpecialLvUp Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0802, 802, "SpecialLvUp", MasterEnum.BSkillKind.BSkillKind_SpecialLvUp, 2, 2, 4, "SpecialLvUp Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0803, 803, "SpecialLvUp", MasterEnum.BSkillKind.BSkillKind_SpecialLvUp, 3, 3, 6, "SpecialLvUp Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_0804, 804, "SpecialLvUp", MasterEnum.BSkillKind.BSkillKind_SpecialLvUp, 4, 4, 8, "SpecialLvUp Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_0805, 805, "SpecialLvUp", MasterEnum.BSkillKind.BSkillKind_SpecialLvUp, 5, 5, 10, "SpecialLvUp Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_0901, 901, "ADVDest", MasterEnum.BSkillKind.BSkillKind_ADVDest, 1, 0, 2, "ADVDest Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_0902, 902, "ADVDest", MasterEnum.BSkillKind.BSkillKind_ADVDest, 2, 2, 4, "ADVDest Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_0903, 903, "ADVDest", MasterEnum.BSkillKind.BSkillKind_ADVDest, 3, 3, 6, "ADVDest Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_1001, 1001, "ADVTap", MasterEnum.BSkillKind.BSkillKind_ADVTap, 1, 1, 2, "ADVTap Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_1002, 1002, "ADVTap", MasterEnum.BSkillKind.BSkillKind_ADVTap, 2, 2, 4, "ADVTap Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_1003, 1003, "ADVTap", MasterEnum.BSkillKind.BSkillKind_ADVTap, 3, 3, 6, "ADVTap Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_1004, 1004, "ADVTap", MasterEnum.BSkillKind.BSkillKind_ADVTap, 4, 4, 8, "ADVTap Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_1005, 1005, "ADVTap", MasterEnum.BSkillKind.BSkillKind_ADVTap, 5, 5, 10, "ADVTap Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_1006, 1006, "ADVTap", MasterEnum.BSkillKind.BSkillKind_ADVTap, 6, 6, 12, "ADVTap Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_1101, 1101, "MapShare", MasterEnum.BSkillKind.BSkillKind_MapShare, 1, 1, 2, "MapShare Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_1102, 1102, "MapShare", MasterEnum.BSkillKind.BSkillKind_MapShare, 2, 2, 4, "MapShare Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_1201, 1201, "MultiADV", MasterEnum.BSkillKind.BSkillKind_MultiADV, 1, 1, 2, "MultiADV Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_1301, 1301, "Shop", MasterEnum.BSkillKind.BSkillKind_Shop, 1, 0, 2, "Shop Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_1302, 1302, "Shop", MasterEnum.BSkillKind.BSkillKind_Shop, 2, 2, 4, "Shop Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_1303, 1303, "Shop", MasterEnum.BSkillKind.BSkillKind_Shop, 3, 3, 6, "Shop Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_1304, 1304, "Shop", MasterEnum.BSkillKind.BSkillKind_Shop, 4, 4, 8, "Shop Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_1305, 1305, "Shop", MasterEnum.BSkillKind.BSkillKind_Shop, 5, 5, 10, "Shop Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_1306, 1306, "Shop", MasterEnum.BSkillKind.BSkillKind_Shop, 6, 6, 12, "Shop Lv6"),
			new BSkill(MasterEnum.BSkill.Bskill_1401, 1401, "Event", MasterEnum.BSkillKind.BSkillKind_Event, 1, 1, 2, "Event Lv1"),
			new BSkill(MasterEnum.BSkill.Bskill_1402, 1402, "Event", MasterEnum.BSkillKind.BSkillKind_Event, 2, 2, 4, "Event Lv2"),
			new BSkill(MasterEnum.BSkill.Bskill_1403, 1403, "Event", MasterEnum.BSkillKind.BSkillKind_Event, 3, 3, 6, "Event Lv3"),
			new BSkill(MasterEnum.BSkill.Bskill_1404, 1404, "Event", MasterEnum.BSkillKind.BSkillKind_Event, 4, 4, 8, "Event Lv4"),
			new BSkill(MasterEnum.BSkill.Bskill_1405, 1405, "Event", MasterEnum.BSkillKind.BSkillKind_Event, 5, 5, 10, "Event Lv5"),
			new BSkill(MasterEnum.BSkill.Bskill_1501, 1501, "AutoBattle", MasterEnum.BSkillKind.BSkillKind_AutoBattle, 1, 1, 2, "AutoBattle Lv1"),
		};
		/// <summary>
		/// Keys repeat each record's value code and point at that record's array index through
		/// RIDX, so a row added or moved in _recoards must be mirrored here or a code will resolve
		/// to the wrong record. This field must follow _recoards because static initializers run in
		/// text order; above it, the array would still be null. A repeated key makes Add throw
		/// during type initialization.
		/// </summary>
		private static readonly Dictionary<int, BSkill> _keymap = new Dictionary<int, BSkill>()
		{
			{0, _recoards[(int)RIDX._0]},
			{101, _recoards[(int)RIDX._1]},
			{102, _recoards[(int)RIDX._2]},
			{103, _recoards[(int)RIDX._3]},
			{104, _recoards[(int)RIDX._4]},
			{105, _recoards[(int)RIDX._5]},
			{106, _recoards[(int)RIDX._6]},
			{107, _recoards[(int)RIDX._7]},
			{108, _recoards[(int)RIDX._8]},
			{109, _recoards[(int)RIDX._9]},
			{110, _recoards[(int)RIDX._10]},
			{201, _recoards[(int)RIDX._11]},
			{202, _recoards[(int)RIDX._12]},
			{203, _recoards[(int)RIDX._13]},
			{204, _recoards[(int)RIDX._14]},
			{205, _recoards[(int)RIDX._15]},
			{206, _recoards[(int)RIDX._16]},
			{207, _recoards[(int)RIDX._17]},
			{208, _recoards[(int)RIDX._18]},
			{209, _recoards[(int)RIDX._19]},
			{210, _recoards[(int)RIDX._20]},
			{301, _recoards[(int)RIDX._21]},
			{302, _recoards[(int)RIDX._22]},
			{303, _recoards[(int)RIDX._23]},
			{304, _recoards[(int)RIDX._24]},
			{305, _recoards[(int)RIDX._25]},
			{306, _recoards[(int)RIDX._26]},
			{307, _recoards[(int)RIDX._27]},
			{308, _recoards[(int)RIDX._28]},
			{309, _recoards[(int)RIDX._29]},
			{310, _recoards[(int)RIDX._30]},
			{401, _recoards[(int)RIDX._31]},
			{402, _recoards[(int)RIDX._32]},
			{403, _recoards[(int)RIDX._33]},
			{404, _recoards[(int)RIDX._34]},
			{405, _recoards[(int)RIDX._35]},
			{406, _recoards[(int)RIDX._36]},
			{407, _recoards[(int)RIDX._37]},
			{408, _recoards[(int)RIDX._38]},
			{409, _recoards[(int)RIDX._39]},
			{410, _recoards[(int)RIDX._40]},
			{501, _recoards[(int)RIDX._41]},
			{502, _recoards[(int)RIDX._42]},
			{503, _recoards[(int)RIDX._43]},
			{504, _recoards[(int)RIDX._44]},
			{505, _recoards[(int)RIDX._45]},
			{506, _recoards[(int)RIDX._46]},
			{507, _recoards[(int)RIDX._47]},
			{508, _recoards[(int)RIDX._48]},
			{509, _recoards[(int)RIDX._49]},
			{510, _recoards[(int)RIDX._50]},
			{601, _recoards[(int)RIDX._51]},
			{602, _recoards[(int)RIDX._52]},
			{603, _recoards[(int)RIDX._53]},
			{604, _recoards[(int)RIDX._54]},
			{605, _recoards[(int)RIDX._55]},
			{606, _recoards[(int)RIDX._56]},
			{607, _recoards[(int)RIDX._57]},
			{608, _recoards[(int)RIDX._58]},
			{609, _recoards[(int)RIDX._59]},
			{610, _recoards[(int)RIDX._60]},
			{701, _recoards[(int)RIDX._61]},
			{702, _recoards[(int)RIDX._62]},
			{703, _recoards[(int)RIDX._63]},
			{704, _recoards[(int)RIDX._64]},
			{705, _recoards[(int)RIDX._65]},
			{801, _recoards[(int)RIDX._66]},
			{802, _recoards[(int)RIDX._67]},
			{803, _recoards[(int)RIDX._68]},
			{804, _recoards[(int)RIDX._69]},
			{805, _recoards[(int)RIDX._70]},
			{901, _recoards[(int)RIDX._71]},
			{902, _recoards[(int)RIDX._72]},
			{903, _recoards[(int)RIDX._73]},
			{1001, _recoards[(int)RIDX._74]},
			{1002, _recoards[(int)RIDX._75]},
			{1003, _recoards[(int)RIDX._76]},
			{1004, _recoards[(int)RIDX._77]},
			{1005, _recoards[(int)RIDX._78]},
			{1006, _recoards[(int)RIDX._79]},
			{1101, _recoards[(int)RIDX._80]},
			{1102, _recoards[(int)RIDX._81]},
			{1201, _recoards[(int)RIDX._82]},
			{1301, _recoards[(int)RIDX._83]},
			{1302, _recoards[(int)RIDX._84]},
			{1303, _recoards[(int)RIDX._85]},
			{1304, _recoards[(int)RIDX._86]},
			{1305, _recoards[(int)RIDX._87]},
			{1306, _recoards[(int)RIDX._88]},
			{1401, _recoards[(int)RIDX._89]},
			{1402, _recoards[(int)RIDX._90]},
			{1403, _recoards[(int)RIDX._91]},
			{1404, _recoards[(int)RIDX._92]},
			{1405, _recoards[(int)RIDX._93]},
			{1501, _recoards[(int)RIDX._94]},
		};
		/// <summary>
		/// Returns the same array the kind-based lookups scan, not a copy. Replacing an element
		/// through it changes what those scans find, but not what Select by id returns, since the
		/// map keeps its own references.
		/// </summary>
		public static BSkill[] recoards { get { return _recoards; } }

		public MasterEnum.BSkill id { get; private set; }
		/// <summary>
		/// Integer code of the record. 0 marks the empty entry, and both kind-based Select
		/// overloads test value != 0 to skip it.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// Shared by every level of one kind and equal to the kind's name after the BSkillKind_
		/// prefix, such as "HPUp". It is empty for the code-0 entry.
		/// </summary>
		public string title { get; private set; }
		/// <summary>
		/// Groups the levels of one skill; the empty entry carries kind None.
		/// </summary>
		public MasterEnum.BSkillKind kind { get; private set; }
		/// <summary>
		/// Starts at 1 in each group and rises by one per record, so Select(kind_, level_) with
		/// level 0, or with a level above the group's size, returns null.
		/// </summary>
		public int level { get; private set; }
		/// <summary>
		/// Equals level on every non-empty row except ADVDest Lv1 and Shop Lv1, which carry 0 even
		/// though their level is 1.
		/// </summary>
		public int skillPoint { get; private set; }
		/// <summary>
		/// Is 2 * level on every non-empty row, so HPUp Lv4 carries 8 and SPDUp Lv10 carries 20.
		/// The empty entry has 0.
		/// </summary>
		public int effValue { get; private set; }
		/// <summary>
		/// Stored as given rather than built from title and level, so editing a row's level does
		/// not update this text.
		/// </summary>
		public string text { get; private set; }

		/// <summary>
		/// Assigns each argument without checking it; the setters are private, so a record is fixed
		/// once the static table is built.
		/// </summary>
		public BSkill(MasterEnum.BSkill id_, int value_, string title_, MasterEnum.BSkillKind kind_, int level_, int skillPoint_, int effValue_, string text_)
		{
			id = id_;
			value = value_;
			title = title_;
			kind = kind_;
			level = level_;
			skillPoint = skillPoint_;
			effValue = effValue_;
			text = text_;
		}

		/// <summary>
		/// Casts the enum to int and looks that code up in _keymap, so it finds a record only when
		/// the integer equals one of the value codes. A code not in the map returns null instead of
		/// throwing. Unlike the kind-based overloads, this one returns the code-0 entry when the
		/// cast gives 0.
		/// </summary>
		public static BSkill Select(MasterEnum.BSkill id_)
		{
			BSkill ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// Builds a new list on each call holding every record of the given kind, in array order,
		/// which is ascending level; for HPUp it yields codes 101 to 110. The caller owns the list,
		/// so changing it leaves the table untouched. Kind None gives an empty list because its
		/// only record has value 0, and any kind without rows also gives an empty list, never null.
		/// </summary>
		public static List<BSkill> Select(MasterEnum.BSkillKind kind_)
		{
			var ret = new List<BSkill>();
			// A linear pass over all 95 records, so its cost grows with the table, unlike the
			// hashed lookup by id.
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// The value check drops the empty entry, even though its kind matches None.
				if (_recoards[i].kind == kind_ && _recoards[i].value != 0) { ret.Add(_recoards[i]); }
			}
			return ret;
		}

		/// <summary>
		/// Scans the array and returns the first record matching both kind and level; each kind and
		/// level pair appears once, so the first match is the only one. Shop with level 3 stops at
		/// index 85 and returns code 1303, while Shop with level 7 runs to the end and gives null.
		/// </summary>
		public static BSkill Select(MasterEnum.BSkillKind kind_, int level_)
		{
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// value != 0 is tested first, so the empty entry is never returned, even for kind
				// None with level 0.
				if (_recoards[i].value != 0 && _recoards[i].kind == kind_ && _recoards[i].level == level_) { return _recoards[i]; }
			}
			// Null means no record has this pair, for instance a level above the group's top, so
			// callers must check before reading fields.
			return null;
		}
	}
}
