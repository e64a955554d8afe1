/*
 * Defines the fixed table of achievements and two ways to read it: by id through a dictionary and
 * by kind through a linear scan. Each row records the enum id, an integer value, name and explain
 * strings, a kind, a level, and two numbers named condition and reward. The static array is built
 * first, then the dictionary maps each row's value to the row at the position named by the private
 * RIDX enum. Select returns one row or null, and SelectByKind returns a new list of the non-None
 * rows of one kind in table order. Neither the array nor the dictionary is changed after type
 * initialization in the shown code.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// マスターデータ; 実績
	/// </summary>
	public class Achievement
	{
		/// <summary>
		/// RIDX member _n has numeric value n and stands for position n in _recoards. Its 112
		/// members, _0 to _111, match the 112 rows one for one. The dictionary uses them only as
		/// array indexes. A new row therefore needs a new member here and a new keymap entry, and a
		/// member past the last row throws IndexOutOfRangeException when the type initializes.
		/// </summary>
		private enum RIDX
		{
			/// <summary>
			/// Members get the values 0, 1, 2 and so on in declaration order. Inserting one in the
			/// middle would shift every later index and quietly point keymap entries at different
			/// rows.
			/// </summary>
			_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74, _75, _76, _77, _78, _79, _80, _81, _82, _83, _84, _85, _86, _87, _88, _89, _90, _91, _92, _93, _94, _95, _96, _97, _98, _99, _100, _101, _102, _103, _104, _105, _106, _107, _108, _109, _110, _111,
		}
		/// <summary>
		/// Rows are grouped by kind, and each value is the group number times 100 plus the level.
		/// The groups are Rank 1, HP 2, POW 3, HIT 4, DEF 5, AVO 6, SPD 7, Win 8, Prize 9, Ability
		/// 10, Special 11, Turn 12, ADVClear 13, ADVGetItem 14 and FastClear 15, with 6, 9, 9, 8,
		/// 8, 8, 8, 10, 10, 1, 1, 7, 10, 10 and 6 rows. So Achievement_0207 has value 207, kind HP
		/// and level 7. In every row condition is 5 × level and reward is 100 × level, so level 10
		/// gives 50 and 1000. Row 0 is the None placeholder with all zeros and empty strings.
		/// </summary>
		private static readonly Achievement[] _recoards = {
			new Achievement(MasterEnum.Achievement.None, 0, "", "", MasterEnum.AchievementKind.None, 0, 0, 0),
			new Achievement(MasterEnum.Achievement.Achievement_0101, 101, "Achievement_0101", "Achievement_0101", MasterEnum.AchievementKind.Rank, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0102, 102, "Achievement_0102", "Achievement_0102", MasterEnum.AchievementKind.Rank, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0103, 103, "Achievement_0103", "Achievement_0103", MasterEnum.AchievementKind.Rank, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0104, 104, "Achievement_0104", "Achievement_0104", MasterEnum.AchievementKind.Rank, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0105, 105, "Achievement_0105", "Achievement_0105", MasterEnum.AchievementKind.Rank, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0106, 106, "Achievement_0106", "Achievement_0106", MasterEnum.AchievementKind.Rank, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0201, 201, "Achievement_0201", "Achievement_0201", MasterEnum.AchievementKind.HP, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0202, 202, "Achievement_0202", "Achievement_0202", MasterEnum.AchievementKind.HP, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0203, 203, "Achievement_0203", "Achievement_0203", MasterEnum.AchievementKind.HP, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0204, 204, "Achievement_0204", "Achievement_0204", MasterEnum.AchievementKind.HP, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0205, 205, "Achievement_0205", "Achievement_0205", MasterEnum.AchievementKind.HP, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0206, 206, "Achievement_0206", "Achievement_0206", MasterEnum.AchievementKind.HP, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0207, 207, "Achievement_0207", "Achievement_0207", MasterEnum.AchievementKind.HP, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0208, 208, "Achievement_0208", "Achievement_0208", MasterEnum.AchievementKind.HP, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0209, 209, "Achievement_0209", "Achievement_0209", MasterEnum.AchievementKind.HP, 9, 45, 900),
			new Achievement(MasterEnum.Achievement.Achievement_0301, 301, "Achievement_0301", "Achievement_0301", MasterEnum.AchievementKind.POW, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0302, 302, "Achievement_0302", "Achievement_0302", MasterEnum.AchievementKind.POW, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0303, 303, "Achievement_0303", "Achievement_0303", MasterEnum.AchievementKind.POW, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0304, 304, "Achievement_0304", "Achievement_0304", MasterEnum.AchievementKind.POW, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0305, 305, "Achievement_0305", "Achievement_0305", MasterEnum.AchievementKind.POW, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0306, 306, "Achievement_0306", "Achievement_0306", MasterEnum.AchievementKind.POW, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0307, 307, "Achievement_0307", "Achievement_0307", MasterEnum.AchievementKind.POW, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0308, 308, "Achievement_0308", "Achievement_0308", MasterEnum.AchievementKind.POW, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0309, 309, "Achievement_0309", "Achievement_0309", MasterEnum.AchievementKind.POW, 9, 45, 900),
			new Achievement(MasterEnum.Achievement.Achievement_0401, 401, "Achievement_0401", "Achievement_0401", MasterEnum.AchievementKind.HIT, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0402, 402, "Achievement_0402", "Achievement_0402", MasterEnum.AchievementKind.HIT, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0403, 403, "Achievement_0403", "Achievement_0403", MasterEnum.AchievementKind.HIT, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0404, 404, "Achievement_0404", "Achievement_0404", MasterEnum.AchievementKind.HIT, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0405, 405, "Achievement_0405", "Achievement_0405", MasterEnum.AchievementKind.HIT, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0406, 406, "Achievement_0406", "Achievement_0406", MasterEnum.AchievementKind.HIT, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0407, 407, "Achievement_0407", "Achievement_0407", MasterEnum.AchievementKind.HIT, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0408, 408, "Achievement_0408", "Achievement_0408", MasterEnum.AchievementKind.HIT, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0501, 501, "Achievement_0501", "Achievement_0501", MasterEnum.AchievementKind.DEF, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0502, 502, "Achievement_0502", "Achievement_0502", MasterEnum.AchievementKind.DEF, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0503, 503, "Achievement_0503", "Achievement_0503", MasterEnum.AchievementKind.DEF, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0504, 504, "Achievement_0504", "Achievement_0504", MasterEnum.AchievementKind.DEF, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0505, 505, "Achievement_0505", "Achievement_0505", MasterEnum.AchievementKind.DEF, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0506, 506, "Achievement_0506", "Achievement_0506", MasterEnum.AchievementKind.DEF, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0507, 507, "Achievement_0507", "Achievement_0507", MasterEnum.AchievementKind.DEF, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0508, 508, "Achievement_0508", "Achievement_0508", MasterEnum.AchievementKind.DEF, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0601, 601, "Achievement_0601", "Achievement_0601", MasterEnum.AchievementKind.AVO, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0602, 602, "Achievement_0602", "Achievement_0602", MasterEnum.AchievementKind.AVO, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0603, 603, "Achievement_0603", "Achievement_0603", MasterEnum.AchievementKind.AVO, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0604, 604, "Achievement_0604", "Achievement_0604", MasterEnum.AchievementKind.AVO, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0605, 605, "Achievement_0605", "Achievement_0605", MasterEnum.AchievementKind.AVO, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0606, 606, "Achievement_0606", "Achievement_0606", MasterEnum.AchievementKind.AVO, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0607, 607, "Achievement_0607", "Achievement_0607", MasterEnum.AchievementKind.AVO, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0608, 608, "Achievement_0608", "Achievement_0608", MasterEnum.AchievementKind.AVO, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0701, 701, "Achievement_0701", "Achievement_0701", MasterEnum.AchievementKind.SPD, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0702, 702, "Achievement_0702", "Achievement_0702", MasterEnum.AchievementKind.SPD, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0703, 703, "Achievement_0703", "Achievement_0703", MasterEnum.AchievementKind.SPD, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0704, 704, "Achievement_0704", "Achievement_0704", MasterEnum.AchievementKind.SPD, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0705, 705, "Achievement_0705", "Achievement_0705", MasterEnum.AchievementKind.SPD, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0706, 706, "Achievement_0706", "Achievement_0706", MasterEnum.AchievementKind.SPD, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0707, 707, "Achievement_0707", "Achievement_0707", MasterEnum.AchievementKind.SPD, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0708, 708, "Achievement_0708", "Achievement_0708", MasterEnum.AchievementKind.SPD, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0801, 801, "Achievement_0801", "Achievement_0801", MasterEnum.AchievementKind.Win, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0802, 802, "Achievement_0802", "Achievement_0802", MasterEnum.AchievementKind.Win, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0803, 803, "Achievement_0803", "Achievement_0803", MasterEnum.AchievementKind.Win, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0804, 804, "Achievement_0804", "Achievement_0804", MasterEnum.AchievementKind.Win, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0805, 805, "Achievement_0805", "Achievement_0805", MasterEnum.AchievementKind.Win, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0806, 806, "Achievement_0806", "Achievement_0806", MasterEnum.AchievementKind.Win, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0807, 807, "Achievement_0807", "Achievement_0807", MasterEnum.AchievementKind.Win, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0808, 808, "Achievement_0808", "Achievement_0808", MasterEnum.AchievementKind.Win, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0809, 809, "Achievement_0809", "Achievement_0809", MasterEnum.AchievementKind.Win, 9, 45, 900),
			new Achievement(MasterEnum.Achievement.Achievement_0810, 810, "Achievement_0810", "Achievement_0810", MasterEnum.AchievementKind.Win, 10, 50, 1000),
			new Achievement(MasterEnum.Achievement.Achievement_0901, 901, "Achievement_0901", "Achievement_0901", MasterEnum.AchievementKind.Prize, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_0902, 902, "Achievement_0902", "Achievement_0902", MasterEnum.AchievementKind.Prize, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_0903, 903, "Achievement_0903", "Achievement_0903", MasterEnum.AchievementKind.Prize, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_0904, 904, "Achievement_0904", "Achievement_0904", MasterEnum.AchievementKind.Prize, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_0905, 905, "Achievement_0905", "Achievement_0905", MasterEnum.AchievementKind.Prize, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_0906, 906, "Achievement_0906", "Achievement_0906", MasterEnum.AchievementKind.Prize, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_0907, 907, "Achievement_0907", "Achievement_0907", MasterEnum.AchievementKind.Prize, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_0908, 908, "Achievement_0908", "Achievement_0908", MasterEnum.AchievementKind.Prize, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_0909, 909, "Achievement_0909", "Achievement_0909", MasterEnum.AchievementKind.Prize, 9, 45, 900),
			new Achievement(MasterEnum.Achievement.Achievement_0910, 910, "Achievement_0910", "Achievement_0910", MasterEnum.AchievementKind.Prize, 10, 50, 1000),
			new Achievement(MasterEnum.Achievement.Achievement_1001, 1001, "Achievement_1001", "Achievement_1001", MasterEnum.AchievementKind.Ability, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_1101, 1101, "Achievement_1101", "Achievement_1101", MasterEnum.AchievementKind.Special, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_1201, 1201, "Achievement_1201", "Achievement_1201", MasterEnum.AchievementKind.Turn, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_1202, 1202, "Achievement_1202", "Achievement_1202", MasterEnum.AchievementKind.Turn, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_1203, 1203, "Achievement_1203", "Achievement_1203", MasterEnum.AchievementKind.Turn, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_1204, 1204, "Achievement_1204", "Achievement_1204", MasterEnum.AchievementKind.Turn, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_1205, 1205, "Achievement_1205", "Achievement_1205", MasterEnum.AchievementKind.Turn, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_1206, 1206, "Achievement_1206", "Achievement_1206", MasterEnum.AchievementKind.Turn, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_1207, 1207, "Achievement_1207", "Achievement_1207", MasterEnum.AchievementKind.Turn, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_1301, 1301, "Achievement_1301", "Achievement_1301", MasterEnum.AchievementKind.ADVClear, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_1302, 1302, "Achievement_1302", "Achievement_1302", MasterEnum.AchievementKind.ADVClear, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_1303, 1303, "Achievement_1303", "Achievement_1303", MasterEnum.AchievementKind.ADVClear, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_1304, 1304, "Achievement_1304", "Achievement_1304", MasterEnum.AchievementKind.ADVClear, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_1305, 1305, "Achievement_1305", "Achievement_1305", MasterEnum.AchievementKind.ADVClear, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_1306, 1306, "Achievement_1306", "Achievement_1306", MasterEnum.AchievementKind.ADVClear, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_1307, 1307, "Achievement_1307", "Achievement_1307", MasterEnum.AchievementKind.ADVClear, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_1308, 1308, "Achievement_1308", "Achievement_1308", MasterEnum.AchievementKind.ADVClear, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_1309, 1309, "Achievement_1309", "Achievement_1309", MasterEnum.AchievementKind.ADVClear, 9, 45, 900),
			new Achievement(MasterEnum.Achievement.Achievement_1310, 1310, "Achievement_1310", "Achievement_1310", MasterEnum.AchievementKind.ADVClear, 10, 50, 1000),
			new Achievement(MasterEnum.Achievement.Achievement_1401, 1401, "Achievement_1401", "Achievement_1401", MasterEnum.AchievementKind.ADVGetItem, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_1402, 1402, "Achievement_1402", "Achievement_1402", MasterEnum.AchievementKind.ADVGetItem, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_1403, 1403, "Achievement_1403", "Achievement_1403", MasterEnum.AchievementKind.ADVGetItem, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_1404, 1404, "Achievement_1404", "Achievement_1404", MasterEnum.AchievementKind.ADVGetItem, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_1405, 1405, "Achievement_1405", "Achievement_1405", MasterEnum.AchievementKind.ADVGetItem, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_1406, 1406, "Achievement_1406", "Achievement_1406", MasterEnum.AchievementKind.ADVGetItem, 6, 30, 600),
			new Achievement(MasterEnum.Achievement.Achievement_1407, 1407, "Achievement_1407", "Achievement_1407", MasterEnum.AchievementKind.ADVGetItem, 7, 35, 700),
			new Achievement(MasterEnum.Achievement.Achievement_1408, 1408, "Achievement_1408", "Achievement_1408", MasterEnum.AchievementKind.ADVGetItem, 8, 40, 800),
			new Achievement(MasterEnum.Achievement.Achievement_1409, 1409, "Achievement_1409", "Achievement_1409", MasterEnum.AchievementKind.ADVGetItem, 9, 45, 900),
			new Achievement(MasterEnum.Achievement.Achievement_1410, 1410, "Achievement_1410", "Achievement_1410", MasterEnum.AchievementKind.ADVGetItem, 10, 50, 1000),
			new Achievement(MasterEnum.Achievement.Achievement_1501, 1501, "Achievement_1501", "Achievement_1501", MasterEnum.AchievementKind.FastClear, 1, 5, 100),
			new Achievement(MasterEnum.Achievement.Achievement_1502, 1502, "Achievement_1502", "Achievement_1502", MasterEnum.AchievementKind.FastClear, 2, 10, 200),
			new Achievement(MasterEnum.Achievement.Achievement_1503, 1503, "Achievement_1503", "Achievement_1503", MasterEnum.AchievementKind.FastClear, 3, 15, 300),
			new Achievement(MasterEnum.Achievement.Achievement_1504, 1504, "Achievement_1504", "Achievement_1504", MasterEnum.AchievementKind.FastClear, 4, 20, 400),
			new Achievement(MasterEnum.Achievement.Achievement_1505, 1505, "Achievement_1505", "Achievement_1505", MasterEnum.AchievementKind.FastClear, 5, 25, 500),
			new Achievement(MasterEnum.Achievement.Achievement_1506, 1506, "Achievement_1506", "Achievement_1506", MasterEnum.AchievementKind.FastClear, 6, 30, 600),
		};
		/// <summary>
		/// Each key equals the value of the row it points to: key 207 gives RIDX._13, which is
		/// Achievement_0207, because HP rows start at _7 for 201. _recoards must stay declared
		/// above this field, since static initializers run in textual order and this one reads the
		/// array. The collection initializer calls Add, so a duplicate key throws ArgumentException
		/// during type initialization. Keys are written out rather than taken from value, so the
		/// two must be edited together.
		/// </summary>
		private static readonly Dictionary<int, Achievement> _keymap = new Dictionary<int, Achievement>()
		{
			{0, _recoards[(int)RIDX._0]},
			{101, _recoards[(int)RIDX._1]},
			{102, _recoards[(int)RIDX._2]},
			{103, _recoards[(int)RIDX._3]},
			{104, _recoards[(int)RIDX._4]},
			{105, _recoards[(int)RIDX._5]},
			{106, _recoards[(int)RIDX._6]},
			{201, _recoards[(int)RIDX._7]},
			{202, _recoards[(int)RIDX._8]},
			{203, _recoards[(int)RIDX._9]},
			{204, _recoards[(int)RIDX._10]},
			{205, _recoards[(int)RIDX._11]},
			{206, _recoards[(int)RIDX._12]},
			{207, _recoards[(int)RIDX._13]},
			{208, _recoards[(int)RIDX._14]},
			{209, _recoards[(int)RIDX._15]},
			{301, _recoards[(int)RIDX._16]},
			{302, _recoards[(int)RIDX._17]},
			{303, _recoards[(int)RIDX._18]},
			{304, _recoards[(int)RIDX._19]},
			{305, _recoards[(int)RIDX._20]},
			{306, _recoards[(int)RIDX._21]},
			{307, _recoards[(int)RIDX._22]},
			{308, _recoards[(int)RIDX._23]},
			{309, _recoards[(int)RIDX._24]},
			{401, _recoards[(int)RIDX._25]},
			{402, _recoards[(int)RIDX._26]},
			{403, _recoards[(int)RIDX._27]},
			{404, _recoards[(int)RIDX._28]},
			{405, _recoards[(int)RIDX._29]},
			{406, _recoards[(int)RIDX._30]},
			{407, _recoards[(int)RIDX._31]},
			{408, _recoards[(int)RIDX._32]},
			{501, _recoards[(int)RIDX._33]},
			{502, _recoards[(int)RIDX._34]},
			{503, _recoards[(int)RIDX._35]},
			{504, _recoards[(int)RIDX._36]},
			{505, _recoards[(int)RIDX._37]},
			{506, _recoards[(int)RIDX._38]},
			{507, _recoards[(int)RIDX._39]},
			{508, _recoards[(int)RIDX._40]},
			{601, _recoards[(int)RIDX._41]},
			{602, _recoards[(int)RIDX._42]},
			{603, _recoards[(int)RIDX._43]},
			{604, _recoards[(int)RIDX._44]},
			{605, _recoards[(int)RIDX._45]},
			{606, _recoards[(int)RIDX._46]},
			{607, _recoards[(int)RIDX._47]},
			{608, _recoards[(int)RIDX._48]},
			{701, _recoards[(int)RIDX._49]},
			{702, _recoards[(int)RIDX._50]},
			{703, _recoards[(int)RIDX._51]},
			{704, _recoards[(int)RIDX._52]},
			{705, _recoards[(int)RIDX._53]},
			{706, _recoards[(int)RIDX._54]},
			{707, _recoards[(int)RIDX._55]},
			{708, _recoards[(int)RIDX._56]},
			{801, _recoards[(int)RIDX._57]},
			{802, _recoards[(int)RIDX._58]},
			{803, _recoards[(int)RIDX._59]},
			{804, _recoards[(int)RIDX._60]},
			{805, _recoards[(int)RIDX._61]},
			{806, _recoards[(int)RIDX._62]},
			{807, _recoards[(int)RIDX._63]},
			{808, _recoards[(int)RIDX._64]},
			{809, _recoards[(int)RIDX._65]},
			{810, _recoards[(int)RIDX._66]},
			{901, _recoards[(int)RIDX._67]},
			{902, _recoards[(int)RIDX._68]},
			{903, _recoards[(int)RIDX._69]},
			{904, _recoards[(int)RIDX._70]},
			{905, _recoards[(int)RIDX._71]},
			{906, _recoards[(int)RIDX._72]},
			{907, _recoards[(int)RIDX._73]},
			{908, _recoards[(int)RIDX._74]},
			{909, _recoards[(int)RIDX._75]},
			{910, _recoards[(int)RIDX._76]},
			{1001, _recoards[(int)RIDX._77]},
			{1101, _recoards[(int)RIDX._78]},
			{1201, _recoards[(int)RIDX._79]},
			{1202, _recoards[(int)RIDX._80]},
			{1203, _recoards[(int)RIDX._81]},
			{1204, _recoards[(int)RIDX._82]},
			{1205, _recoards[(int)RIDX._83]},
			{1206, _recoards[(int)RIDX._84]},
			{1207, _recoards[(int)RIDX._85]},
			{1301, _recoards[(int)RIDX._86]},
			{1302, _recoards[(int)RIDX._87]},
			{1303, _recoards[(int)RIDX._88]},
			{1304, _recoards[(int)RIDX._89]},
			{1305, _recoards[(int)RIDX._90]},
			{1306, _recoards[(int)RIDX._91]},
			{1307, _recoards[(int)RIDX._92]},
			{1308, _recoards[(int)RIDX._93]},
			{1309, _recoards[(int)RIDX._94]},
			{1310, _recoards[(int)RIDX._95]},
			{1401, _recoards[(int)RIDX._96]},
			{1402, _recoards[(int)RIDX._97]},
			{1403, _recoards[(int)RIDX._98]},
			{1404, _recoards[(int)RIDX._99]},
			{1405, _recoards[(int)RIDX._100]},
			{1406, _recoards[(int)RIDX._101]},
			{1407, _recoards[(int)RIDX._102]},
			{1408, _recoards[(int)RIDX._103]},
			{1409, _recoards[(int)RIDX._104]},
			{1410, _recoards[(int)RIDX._105]},
			{1501, _recoards[(int)RIDX._106]},
			{1502, _recoards[(int)RIDX._107]},
			{1503, _recoards[(int)RIDX._108]},
			{1504, _recoards[(int)RIDX._109]},
			{1505, _recoards[(int)RIDX._110]},
			{1506, _recoards[(int)RIDX._111]},
		};
		/// <summary>
		/// Returns the backing array itself, in RIDX order with the None row first, so code
		/// iterating it must skip that placeholder on its own.
		/// </summary>
		public static Achievement[] recoards { get { return _recoards; } }

		/// <summary>
		/// The enum member for this row; Select matches the cast argument against the keymap keys
		/// and does not read this property.
		/// </summary>
		public MasterEnum.Achievement id { get; private set; }
		/// <summary>
		/// This row's key in _keymap, and the field SelectByKind tests against 0 to leave out the
		/// None row.
		/// </summary>
		public int value { get; private set; }
		/// <summary>
		/// In every shown row this holds the same text as explain, which is the enum member's name,
		/// or an empty string for None.
		/// </summary>
		public string name { get; private set; }
		public string explain { get; private set; }
		/// <summary>
		/// Grouping field matched by SelectByKind; only row 0 has kind None.
		/// </summary>
		public MasterEnum.AchievementKind kind { get; private set; }
		/// <summary>
		/// Step within its kind, starting at 1 and rising by 1 in table order, for example 1 to 9
		/// for HP and 1 to 6 for FastClear.
		/// </summary>
		public int level { get; private set; }
		/// <summary>
		/// Equals 5 × level in every row, and 0 for None.
		/// </summary>
		public int condition { get; private set; }
		/// <summary>
		/// Equals 100 × level in every row, and 0 for None.
		/// </summary>
		public int reward { get; private set; }

		/// <summary>
		/// Copies its arguments as given, with no validation. The new instance is not added to
		/// _recoards or _keymap, so neither Select nor SelectByKind can return it.
		/// </summary>
		public Achievement(MasterEnum.Achievement id_, int value_, string name_, string explain_, MasterEnum.AchievementKind kind_, int level_, int condition_, int reward_)
		{
			id = id_;
			value = value_;
			name = name_;
			explain = explain_;
			kind = kind_;
			level = level_;
			condition = condition_;
			reward = reward_;
		}

		/// <summary>
		/// Looks up (int)id_ in _keymap and returns the shared row object, or null when no key
		/// matches. For example, a number such as 110, between the Rank and HP groups, finds
		/// nothing. Key 0 holds the None row, so an argument whose number is 0 returns that
		/// placeholder rather than null.
		/// </summary>
		public static Achievement Select(MasterEnum.Achievement id_)
		{
			Achievement ret;
			if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
			return null;
		}

		/// <summary>
		/// Scans every row in table order and keeps those whose kind equals kind_ and whose value
		/// is not 0. The value test drops row 0, so SelectByKind(None) returns an empty list rather
		/// than the placeholder. For example, Rank gives six rows with values 101 to 106 and levels
		/// 1 to 6 in that order, and Special gives a single row.
		/// </summary>
		public static List<Achievement> SelectByKind(MasterEnum.AchievementKind kind_)
		{
			// A fresh list on each call, so callers can add or remove items without touching the
			// table, though the elements are the shared row objects.
			var ret = new List<Achievement>();
			// Linear pass over all 112 rows, since no index by kind exists.
			for (int i = 0; i < _recoards.Length; ++i)
			{
				// Both tests must hold: the None row has value 0 and so fails the second test even
				// when kind_ is None.
				if (_recoards[i].kind == kind_ && _recoards[i].value != 0) { ret.Add(_recoards[i]); }
			}
			// Never null; it is empty when no row matches, for example for a kind value that no
			// row uses.
			return ret;
		}
	}
}
