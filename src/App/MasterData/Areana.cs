/*
 * Holds a fixed in-code table of arena opponent records and offers lookups into it by enum value
 * and by rank. Every record is built once by the constructor inside the static array. A static
 * dictionary keyed by array position backs Select. Preprocess walks the same array to fill each
 * record's reward arrays and a rank-indexed cache. SelectByRank and GetRankRecordNum read only
 * that cache, so they return empty results until Preprocess has run, while Select works as soon as
 * the type is initialized.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	/// <summary>
	/// All properties are fixed once the constructor returns; after type initialization only the
	/// two reward arrays and the rank cache are written, and only by Preprocess.
	/// </summary>
	public class Areana
	{
		/// <summary>
		/// Maps each rank to its records in table order. It is public and mutable, so any code can
		/// change it, and it stays empty until Preprocess fills it.
		/// </summary>
		public static Dictionary<int, List<Areana>> _recordsByRank = new Dictionary<int, List<Areana>>();
		
		/// <summary>
		/// Preprocess fills this from firstRwdItem1 through firstRwdItem10 in slot order; it stays
		/// null before then and is never set for the placeholder record.
		/// </summary>
		public App.MasterEnum.Item[]	_firstRewardItems;
		/// <summary>
		/// Runs parallel to _firstRewardItems, so index i holds the rate for item i. In rows 1 to
		/// 15 the rates add up to 100: 6×16+4 = 100 for ranks 0 to 3, and 6×13+4+3×6 = 100 for rank
		/// 4.
		/// </summary>
		public int[]					_firstRewrdItemRates;
		
		/// <summary>
		/// Static initializers run in textual order, so this array must stay above _keymap, which
		/// reads it while being built. Position 0 is a placeholder with a None id, empty strings
		/// and a new Enemy[5] holding the enum's default in each slot. Across rows, firstRwdMoney
		/// is five times rewardMoney (20 to 100, 600 to 3000) and winExp is twice loseExp (40 and
		/// 20, 320 and 160). The stat adjustments climb with rank, from 0.3 at rank 0 to 0.8 at
		/// rank 5.
		/// </summary>
		static private readonly Areana[] _recoards = new Areana[] {
		// id, value, name, nameENG, person, rank, chara, rod, rounds, HPAdjust, POWAdjust, HITAdjust, DEFAdjust, AVOAdjust, SPDAdjust, ABILvUpRate, SPLvUpRate, rewardMoney, firstRwdMoney, firstRwdItem1, firstRwdItemRate1, firstRwdItem2, firstRwdItemRate2, firstRwdItem3, firstRwdItemRate3, firstRwdItem4, firstRwdItemRate4, firstRwdItem5, firstRwdItemRate5, firstRwdItem6, firstRwdItemRate6, firstRwdItem7, firstRwdItemRate7, firstRwdItem8, firstRwdItemRate8, firstRwdItem9, firstRwdItemRate9, firstRwdItem10, firstRwdItemRate10, winExp, loseExp, help, helpENG
			  new Areana(MasterEnum.Areana.None, 0, string.Empty, string.Empty, MasterEnum.Person.None, 0, string.Empty, MasterEnum.Rod.None, new MasterEnum.Enemy[5], 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 0, 0, string.Empty, string.Empty)
			, new Areana(MasterEnum.Areana.Areana_0001, 1, "热血战士巴尼", "enemy1", MasterEnum.Person.Person_015, 0, "emc_0101", MasterEnum.Rod.Rod_0001, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0111,MasterEnum.Enemy.Enemy_0112,MasterEnum.Enemy.None,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.1f, 0.1f, 20, 100, MasterEnum.Item.Item_0011, 16, MasterEnum.Item.Item_0021, 16, MasterEnum.Item.Item_0031, 16, MasterEnum.Item.Item_0041, 16, MasterEnum.Item.Item_0051, 16, MasterEnum.Item.Item_0061, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 40, 20, "出生于炎之国尼西尔的 育龙师。\n对于龙充满着热情。", "help1")
			, new Areana(MasterEnum.Areana.Areana_0002, 2, "苍骑士布鲁米", "enemy2", MasterEnum.Person.Person_016, 1, "emc_0201", MasterEnum.Rod.Rod_0005, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0211,MasterEnum.Enemy.Enemy_0212,MasterEnum.Enemy.None,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.15f, 0.15f, 40, 200, MasterEnum.Item.Item_0011, 16, MasterEnum.Item.Item_0021, 16, MasterEnum.Item.Item_0031, 16, MasterEnum.Item.Item_0041, 16, MasterEnum.Item.Item_0051, 16, MasterEnum.Item.Item_0061, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 60, 30, "布鲁米 非常喜欢猫。\n据说家里 养了 20只猫！", "help2")
			, new Areana(MasterEnum.Areana.Areana_0003, 3, "雷骑士普拉兹莫", "enemy3", MasterEnum.Person.Person_017, 1, "emc_0301", MasterEnum.Rod.Rod_0003, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0221,MasterEnum.Enemy.Enemy_0222,MasterEnum.Enemy.None,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.4f, 0.15f, 0.15f, 40, 200, MasterEnum.Item.Item_0011, 16, MasterEnum.Item.Item_0021, 16, MasterEnum.Item.Item_0031, 16, MasterEnum.Item.Item_0041, 16, MasterEnum.Item.Item_0051, 16, MasterEnum.Item.Item_0061, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 60, 30, "会使用机械的 育龙师。\n据说 机械的动力\n是靠龙的雷吐息来提供的。", "help3")
			, new Areana(MasterEnum.Areana.Areana_0004, 4, "黑骑士隆德", "enemy4", MasterEnum.Person.Person_018, 2, "emc_0701", MasterEnum.Rod.Rod_0004, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0311,MasterEnum.Enemy.Enemy_0312,MasterEnum.Enemy.Enemy_0313,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.2f, 0.2f, 100, 500, MasterEnum.Item.Item_0012, 16, MasterEnum.Item.Item_0022, 16, MasterEnum.Item.Item_0032, 16, MasterEnum.Item.Item_0042, 16, MasterEnum.Item.Item_0052, 16, MasterEnum.Item.Item_0062, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 80, 40, "隆德是 非常沉默寡言的人。\n但是却经常与龙对话。\n战斗时 非常重视防御。", "help4")
			, new Areana(MasterEnum.Areana.Areana_0005, 5, "兽人凯莫纳斯", "enemy5", MasterEnum.Person.Person_019, 2, "emc_1401", MasterEnum.Rod.Rod_0002, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0321,MasterEnum.Enemy.Enemy_0322,MasterEnum.Enemy.Enemy_0323,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.2f, 0.2f, 100, 500, MasterEnum.Item.Item_0012, 16, MasterEnum.Item.Item_0022, 16, MasterEnum.Item.Item_0032, 16, MasterEnum.Item.Item_0042, 16, MasterEnum.Item.Item_0052, 16, MasterEnum.Item.Item_0062, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 80, 40, "凯莫纳斯 是位游牧民。\n对自己的力量 很有自信。\n战斗时重视攻击。", "help5")
			, new Areana(MasterEnum.Areana.Areana_0006, 6, "爱之战士拉瓦", "enemy6", MasterEnum.Person.Person_020, 2, "emc_0601", MasterEnum.Rod.Rod_0007, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0331,MasterEnum.Enemy.Enemy_0332,MasterEnum.Enemy.Enemy_0333,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.2f, 0.2f, 100, 500, MasterEnum.Item.Item_0012, 16, MasterEnum.Item.Item_0022, 16, MasterEnum.Item.Item_0032, 16, MasterEnum.Item.Item_0042, 16, MasterEnum.Item.Item_0052, 16, MasterEnum.Item.Item_0062, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 80, 40, "拉瓦 留着一头长发。\n她的写真有着很高的人气。\n貌似属于治愈系 擅长回复技能。", "help6")
			, new Areana(MasterEnum.Areana.Areana_0007, 7, "巴尼的弟弟", "enemy7", MasterEnum.Person.Person_021, 3, "emc_0101", MasterEnum.Rod.Rod_0009, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0411,MasterEnum.Enemy.Enemy_0412,MasterEnum.Enemy.Enemy_0413,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.25f, 0.25f, 200, 1000, MasterEnum.Item.Item_0012, 16, MasterEnum.Item.Item_0022, 16, MasterEnum.Item.Item_0032, 16, MasterEnum.Item.Item_0042, 16, MasterEnum.Item.Item_0052, 16, MasterEnum.Item.Item_0062, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 100, 50, "巴尼的弟弟。\n虽然也有自己的名字 但大家\n都叫他小弟。", "help7")
			, new Areana(MasterEnum.Areana.Areana_0008, 8, "圣骑士格鲁明", "enemy8", MasterEnum.Person.Person_022, 3, "emc_0901", MasterEnum.Rod.Rod_0011, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0421,MasterEnum.Enemy.Enemy_0422,MasterEnum.Enemy.Enemy_0423,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.25f, 0.25f, 200, 1000, MasterEnum.Item.Item_0012, 16, MasterEnum.Item.Item_0022, 16, MasterEnum.Item.Item_0032, 16, MasterEnum.Item.Item_0042, 16, MasterEnum.Item.Item_0052, 16, MasterEnum.Item.Item_0062, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 100, 50, "在莫克利亚王国 担任了10年 圣骑士\n的 莫夫夫族的伟人。\n战斗时擅长使用守护系技能。", "help8")
			, new Areana(MasterEnum.Areana.Areana_0009, 9, "疾风之阿乔隆", "enemy9", MasterEnum.Person.Person_023, 3, "emc_1201", MasterEnum.Rod.Rod_0013, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0431,MasterEnum.Enemy.Enemy_0432,MasterEnum.Enemy.Enemy_0433,MasterEnum.Enemy.None,MasterEnum.Enemy.None}, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.25f, 0.25f, 200, 1000, MasterEnum.Item.Item_0012, 16, MasterEnum.Item.Item_0022, 16, MasterEnum.Item.Item_0032, 16, MasterEnum.Item.Item_0042, 16, MasterEnum.Item.Item_0052, 16, MasterEnum.Item.Item_0062, 16, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 100, 50, "狂热的COSPLAY爱好者 阿乔隆。\n在龙COS大会上 总是\n以压倒性的优势 获得第1名。", "help9")
			, new Areana(MasterEnum.Areana.Areana_0011, 10, "龙骑士杜拉", "enemy10", MasterEnum.Person.Person_024, 4, "emc_0501", MasterEnum.Rod.Rod_0022, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0511,MasterEnum.Enemy.Enemy_0512,MasterEnum.Enemy.Enemy_0513,MasterEnum.Enemy.Enemy_0514,MasterEnum.Enemy.None}, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.3f, 0.3f, 400, 2000, MasterEnum.Item.Item_0012, 13, MasterEnum.Item.Item_0022, 13, MasterEnum.Item.Item_0032, 13, MasterEnum.Item.Item_0042, 13, MasterEnum.Item.Item_0052, 13, MasterEnum.Item.Item_0062, 13, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.Item_0013, 6, MasterEnum.Item.Item_0023, 6, MasterEnum.Item.Item_0043, 6, 160, 80, "驱使龙驰骋于天空的 骑士。\n对龙的特性了如指掌。\n其战斗的特征是以吐息攻击为主。", "help10")
			, new Areana(MasterEnum.Areana.Areana_0010, 11, "治愈者古林格尔", "enemy11", MasterEnum.Person.Person_025, 4, "emc_0401", MasterEnum.Rod.Rod_0016, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0521,MasterEnum.Enemy.Enemy_0522,MasterEnum.Enemy.Enemy_0523,MasterEnum.Enemy.Enemy_0524,MasterEnum.Enemy.None}, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.3f, 0.3f, 400, 2000, MasterEnum.Item.Item_0012, 13, MasterEnum.Item.Item_0022, 13, MasterEnum.Item.Item_0032, 13, MasterEnum.Item.Item_0042, 13, MasterEnum.Item.Item_0052, 13, MasterEnum.Item.Item_0062, 13, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.Item_0013, 6, MasterEnum.Item.Item_0043, 6, MasterEnum.Item.Item_0053, 6, 160, 80, "非常热爱大自然的 温柔的育龙师。\n作为吟游诗人的名气也很大。\n擅长回复所以经常进行长期战。", "help11")
			, new Areana(MasterEnum.Areana.Areana_0014, 12, "精灵蒙克", "enemy12", MasterEnum.Person.Person_026, 4, "emc_1001", MasterEnum.Rod.Rod_0020, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0531,MasterEnum.Enemy.Enemy_0532,MasterEnum.Enemy.Enemy_0533,MasterEnum.Enemy.Enemy_0534,MasterEnum.Enemy.None}, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.3f, 0.3f, 400, 2000, MasterEnum.Item.Item_0012, 13, MasterEnum.Item.Item_0022, 13, MasterEnum.Item.Item_0032, 13, MasterEnum.Item.Item_0042, 13, MasterEnum.Item.Item_0052, 13, MasterEnum.Item.Item_0062, 13, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.Item_0033, 6, MasterEnum.Item.Item_0053, 6, MasterEnum.Item.Item_0063, 6, 160, 80, "蒙克 别人跟他搭话时\n他只会摇头或者点头…\n真是不可思议的人。", "help12")
		// 巴尼的哥哥
			, new Areana(MasterEnum.Areana.Areana_0013, 13, "巴尼的哥哥", "enemy13", MasterEnum.Person.Person_027, 4, "emc_0101", MasterEnum.Rod.Rod_0018, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0541,MasterEnum.Enemy.Enemy_0542,MasterEnum.Enemy.Enemy_0543,MasterEnum.Enemy.Enemy_0544,MasterEnum.Enemy.None}, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.3f, 0.3f, 400, 2000, MasterEnum.Item.Item_0012, 13, MasterEnum.Item.Item_0022, 13, MasterEnum.Item.Item_0032, 13, MasterEnum.Item.Item_0042, 13, MasterEnum.Item.Item_0052, 13, MasterEnum.Item.Item_0062, 13, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.Item_0013, 6, MasterEnum.Item.Item_0023, 6, MasterEnum.Item.Item_0033, 6, 160, 80, "热血兄弟的长男。\n几兄弟 外貌过于相似 真伤脑筋呢…\n战斗以攻击为主 这一点几兄弟也是很一致。", "help13")
			, new Areana(MasterEnum.Areana.Areana_0012, 14, "魔术师特洛雷洛", "enemy14", MasterEnum.Person.Person_028, 4, "emc_1301", MasterEnum.Rod.Rod_0014, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0551,MasterEnum.Enemy.Enemy_0552,MasterEnum.Enemy.Enemy_0553,MasterEnum.Enemy.Enemy_0554,MasterEnum.Enemy.None}, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.3f, 0.3f, 400, 2000, MasterEnum.Item.Item_0012, 13, MasterEnum.Item.Item_0022, 13, MasterEnum.Item.Item_0032, 13, MasterEnum.Item.Item_0042, 13, MasterEnum.Item.Item_0052, 13, MasterEnum.Item.Item_0062, 13, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.Item_0043, 6, MasterEnum.Item.Item_0053, 6, MasterEnum.Item.Item_0063, 6, 160, 80, "使用魔法之力 来役使龙\n的不守常规的 育龙师。\n有点坏心眼 要多加小心。", "help14")
			, new Areana(MasterEnum.Areana.Areana_0015, 15, "流浪者马格斯", "enemy15", MasterEnum.Person.Person_029, 4, "emc_1501", MasterEnum.Rod.Rod_0023, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0561,MasterEnum.Enemy.Enemy_0562,MasterEnum.Enemy.Enemy_0563,MasterEnum.Enemy.Enemy_0564,MasterEnum.Enemy.None}, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.7f, 0.3f, 0.3f, 400, 2000, MasterEnum.Item.Item_0012, 13, MasterEnum.Item.Item_0022, 13, MasterEnum.Item.Item_0032, 13, MasterEnum.Item.Item_0042, 13, MasterEnum.Item.Item_0052, 13, MasterEnum.Item.Item_0062, 13, MasterEnum.Item.Item_0071, 4, MasterEnum.Item.Item_0023, 6, MasterEnum.Item.Item_0033, 6, MasterEnum.Item.Item_0063, 6, 160, 80, "来自于我们所生活的 德拉提亚大陆\n以外的大陆的 育龙师。\n和龙的关系非常好。", "help15")
			, new Areana(MasterEnum.Areana.Areana_0016, 16, "育龙大师・加勒伯", "enemy16", MasterEnum.Person.Person_030, 5, "emc_0801", MasterEnum.Rod.Rod_0032, new MasterEnum.Enemy[]{MasterEnum.Enemy.Enemy_0611,MasterEnum.Enemy.Enemy_0612,MasterEnum.Enemy.Enemy_0613,MasterEnum.Enemy.Enemy_0614,MasterEnum.Enemy.Enemy_0615}, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.8f, 0.35f, 0.35f, 600, 3000, MasterEnum.Item.Item_0071, 100, MasterEnum.Item.None, 0, MasterEnum.Item.None, 10, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, MasterEnum.Item.None, 0, 320, 160, "育龙大师 加勒伯\n役使着传说中的 龙皇凯撒。\n会是一场5回合的长期战 加油哦！", "help16")
		};
		
		/// <summary>
		/// Keys are array positions 0 to 16, not the records' own ids. Select casts the requested
		/// enum to int and looks it up here, so it returns whatever row sits at that position; for
		/// example, position 10 holds Areana_0011 and position 11 holds Areana_0010. A new row
		/// needs a new RIDX member and a key here as well. Without them, the row is reachable only
		/// through recoards and the rank cache.
		/// </summary>
		static private readonly Dictionary<int, Areana> _keymap = new Dictionary<int, Areana>
		{
			{ 0, _recoards[(int)(RIDX._0)] },
			{ 1, _recoards[(int)(RIDX._1)] },
			{ 2, _recoards[(int)(RIDX._2)] },
			{ 3, _recoards[(int)(RIDX._3)] },
			{ 4, _recoards[(int)(RIDX._4)] },
			{ 5, _recoards[(int)(RIDX._5)] },
			{ 6, _recoards[(int)(RIDX._6)] },
			{ 7, _recoards[(int)(RIDX._7)] },
			{ 8, _recoards[(int)(RIDX._8)] },
			{ 9, _recoards[(int)(RIDX._9)] },
			{ 10, _recoards[(int)(RIDX._10)] },
			{ 11, _recoards[(int)(RIDX._11)] },
			{ 12, _recoards[(int)(RIDX._12)] },
			{ 13, _recoards[(int)(RIDX._13)] },
			{ 14, _recoards[(int)(RIDX._14)] },
			{ 15, _recoards[(int)(RIDX._15)] },
			{ 16, _recoards[(int)(RIDX._16)] }
		};
		
		/// <summary>
		/// Private names for positions in _recoards, each equal to its index; in this class only
		/// _keymap uses them.
		/// </summary>
		private enum RIDX
		{
			  _0 = 0
			, _1 = 1
			, _2 = 2
			, _3 = 3
			, _4 = 4
			, _5 = 5
			, _6 = 6
			, _7 = 7
			, _8 = 8
			, _9 = 9
			, _10 = 10
			, _11 = 11
			, _12 = 12
			, _13 = 13
			, _14 = 14
			, _15 = 15
			, _16 = 16
		}
		
		

		/// <summary>
		/// This can differ from the row's array position. Preprocess compares it with None to skip
		/// the placeholder.
		/// </summary>
		public MasterEnum.Areana id { get; private set; }
		/// <summary>
		/// In the table this runs from 1 to 16 in row order, with 0 for the placeholder; nothing in
		/// this class reads it.
		/// </summary>
		public int value { get; private set; }
		public string name { get; private set; }
		public string nameENG { get; private set; }
		public MasterEnum.Person person { get; private set; }
		/// <summary>
		/// This decides which list a record joins in _recordsByRank. After Preprocess, ranks 0 to 5
		/// hold 1, 2, 3, 3, 6 and 1 records; the placeholder is also rank 0 but is skipped.
		/// </summary>
		public int rank { get; private set; }
		public string chara { get; private set; }	// 適応charaになります
		public MasterEnum.Rod rod { get; private set; }	// 使用rod
		/// <summary>
		/// The array is kept by reference, as passed. Each table row passes five slots, with unused
		/// trailing slots set to Enemy.None.
		/// </summary>
		public MasterEnum.Enemy[] rounds { get; private set; }	// 敵
		/// <summary>
		/// In every table row all six stat adjustments share one value, and the two level-up rates
		/// below share a smaller one.
		/// </summary>
		public float HPAdjust { get; private set; }
		public float POWAdjust { get; private set; }
		public float HITAdjust { get; private set; }
		public float DEFAdjust { get; private set; }
		public float AVOAdjust { get; private set; }
		public float SPDAdjust { get; private set; }
		public float ABILvUpRate { get; private set; }
		public float SPLvUpRate { get; private set; }
		
		/// <summary>
		/// Rises with rank in the table: 20, 40, 100, 200, 400 and 600 for ranks 0 to 5.
		/// </summary>
		public int rewardMoney { get; private set; }
		public int firstRwdMoney { get; private set; }
		/// <summary>
		/// The ten item and rate pairs are copied by Preprocess into _firstRewardItems and
		/// _firstRewrdItemRates; in the table, unused slots hold Item.None.
		/// </summary>
		public MasterEnum.Item firstRwdItem1 { get; private set; }
		public int firstRwdItemRate1 { get; private set; }
		public MasterEnum.Item firstRwdItem2 { get; private set; }
		public int firstRwdItemRate2 { get; private set; }
		public MasterEnum.Item firstRwdItem3 { get; private set; }
		public int firstRwdItemRate3 { get; private set; }
		public MasterEnum.Item firstRwdItem4 { get; private set; }
		public int firstRwdItemRate4 { get; private set; }
		public MasterEnum.Item firstRwdItem5 { get; private set; }
		public int firstRwdItemRate5 { get; private set; }
		public MasterEnum.Item firstRwdItem6 { get; private set; }
		public int firstRwdItemRate6 { get; private set; }
		public MasterEnum.Item firstRwdItem7 { get; private set; }
		public int firstRwdItemRate7 { get; private set; }
		public MasterEnum.Item firstRwdItem8 { get; private set; }
		public int firstRwdItemRate8 { get; private set; }
		public MasterEnum.Item firstRwdItem9 { get; private set; }
		public int firstRwdItemRate9 { get; private set; }
		public MasterEnum.Item firstRwdItem10 { get; private set; }
		public int firstRwdItemRate10 { get; private set; }
		/// <summary>
		/// winExp and loseExp are paired per row, with loseExp half of winExp in every table row.
		/// </summary>
		public int winExp { get; private set; }
		public int loseExp { get; private set; }
		/// <summary>
		/// help and helpENG are stored exactly as passed; the table uses embedded \n line breaks in
		/// help.
		/// </summary>
		public string help { get; private set; }
		public string helpENG { get; private set; }
		
		
		/// <summary>
		/// Copies each argument into the property of the same name, without checks or defaults, so
		/// null strings or a short rounds array are stored as given.
		/// </summary>
		public Areana(
			  MasterEnum.Areana id_
			, int value_
			, string name_
			, string nameENG_
			, MasterEnum.Person person_
			, int rank_
			, string chara_	// 適応charaになります
			, MasterEnum.Rod rod_	// 使用rod
			, MasterEnum.Enemy[] rounds_	// 敵
			, float HPAdjust_
			, float POWAdjust_
			, float HITAdjust_
			, float DEFAdjust_
			, float AVOAdjust_
			, float SPDAdjust_
			, float ABILvUpRate_
			, float SPLvUpRate_
			, int rewardMoney_
			, int firstRwdMoney_
			, MasterEnum.Item firstRwdItem1_
			, int firstRwdItemRate1_
			, MasterEnum.Item firstRwdItem2_
			, int firstRwdItemRate2_
			, MasterEnum.Item firstRwdItem3_
			, int firstRwdItemRate3_
			, MasterEnum.Item firstRwdItem4_
			, int firstRwdItemRate4_
			, MasterEnum.Item firstRwdItem5_
			, int firstRwdItemRate5_
			, MasterEnum.Item firstRwdItem6_
			, int firstRwdItemRate6_
			, MasterEnum.Item firstRwdItem7_
			, int firstRwdItemRate7_
			, MasterEnum.Item firstRwdItem8_
			, int firstRwdItemRate8_
			, MasterEnum.Item firstRwdItem9_
			, int firstRwdItemRate9_
			, MasterEnum.Item firstRwdItem10_
			, int firstRwdItemRate10_
			, int winExp_
			, int loseExp_
			, string help_
			, string helpENG_
		)
		{
			id = id_;
			value = value_;
			name = name_;
			nameENG = nameENG_;
			person = person_;
			rank = rank_;
			chara = chara_;
			rod = rod_;
			// Only the reference is stored, so later writes to the caller's array show through
			// rounds.
			rounds = rounds_;
			HPAdjust		= HPAdjust_;
			POWAdjust		= POWAdjust_;
			HITAdjust		= HITAdjust_;
			DEFAdjust		= DEFAdjust_;
			AVOAdjust		= AVOAdjust_;
			SPDAdjust		= SPDAdjust_;
			ABILvUpRate		= ABILvUpRate_;
			SPLvUpRate		= SPLvUpRate_;
			rewardMoney = rewardMoney_;
			firstRwdMoney = firstRwdMoney_;
			firstRwdItem1 = firstRwdItem1_;
			firstRwdItemRate1 = firstRwdItemRate1_;
			firstRwdItem2 = firstRwdItem2_;
			firstRwdItemRate2 = firstRwdItemRate2_;
			firstRwdItem3 = firstRwdItem3_;
			firstRwdItemRate3 = firstRwdItemRate3_;
			firstRwdItem4 = firstRwdItem4_;
			firstRwdItemRate4 = firstRwdItemRate4_;
			firstRwdItem5 = firstRwdItem5_;
			firstRwdItemRate5 = firstRwdItemRate5_;
			firstRwdItem6 = firstRwdItem6_;
			firstRwdItemRate6 = firstRwdItemRate6_;
			firstRwdItem7 = firstRwdItem7_;
			firstRwdItemRate7 = firstRwdItemRate7_;
			firstRwdItem8 = firstRwdItem8_;
			firstRwdItemRate8 = firstRwdItemRate8_;
			firstRwdItem9 = firstRwdItem9_;
			firstRwdItemRate9 = firstRwdItemRate9_;
			firstRwdItem10 = firstRwdItem10_;
			firstRwdItemRate10 = firstRwdItemRate10_;
			winExp = winExp_;
			loseExp = loseExp_;
			help = help_;
			helpENG = helpENG_;
		}
		
		/// <summary>
		/// Looks the enum up in _keymap by its integer value, so the result depends on array
		/// position, not on the id property.
		/// </summary>
		public static Areana Select(MasterEnum.Areana id_)
		{
			Areana output;
			// TryGetValue avoids an exception for absent keys. Any enum value whose integer is
			// outside 0 to 16 falls through to null.
			if ( _keymap.TryGetValue((int)id_, out output) )
			{
				return output;
			}
			// Callers must handle null here. Key 0 does not take this path; it returns the
			// placeholder record instead.
			return null;
		}
		
		/// <summary>
		/// Returns the backing array itself, not a copy. readonly only stops the field from being
		/// reassigned, so writing an element through this property changes what Preprocess later
		/// reads. The array still holds the placeholder at index 0.
		/// </summary>
		public static Areana[] recoards { get { return _recoards; } }
		
		/// <summary>
		/// Reads only the cache built by Preprocess. A found rank returns the shared cached list,
		/// so adding to or removing from it changes what every later caller sees for that rank.
		/// </summary>
		public static List<Areana> SelectByRank(int rank)
		{
			List<Areana> list;
			if ( _recordsByRank.TryGetValue(rank, out list) )
			{
				return list;
			}
			
			// A new empty list is created on each miss, so writes to it are lost. This covers
			// unknown ranks and any call made before Preprocess.
			return new List<Areana>();
		}

		/// <summary>
		/// Counts through SelectByRank, so after Preprocess rank 4 gives 6 and rank 6 gives 0;
		/// before Preprocess every rank gives 0.
		/// </summary>
		public static int GetRankRecordNum(int rank)
		{
			return SelectByRank(rank).Count;
		}

#region ETC
		/// <summary>
		/// Must run before rank lookups or reads of the reward arrays. Each call rebuilds the rank
		/// cache and the reward arrays from the current contents of the table.
		/// </summary>
		public static void Preprocess()
		{
			// Clearing first keeps a second call from appending every record again. Lists handed
			// out earlier leave the cache but keep their old contents for whoever holds them.
			_recordsByRank.Clear();
			
			// Walks positions in order, so each rank list keeps table order. For example, rank 4
			// lists the rows at positions 10 to 15 in that order.
			for (int i = 0; i < recoards.Length; i++)
			{
				var item = recoards[i];
				
				// Skipping the placeholder keeps it out of rank 0, so that rank counts 1 record
				// rather than 2, and leaves its reward arrays null.
				if (item.id == MasterEnum.Areana.None)
				{
					continue;
				}
				
				// New arrays are built on every call and replace any earlier ones. Slot order 1 to
				// 10 is kept so that each index lines up with the rate array on the next line.
				item._firstRewardItems = new MasterEnum.Item[] { item.firstRwdItem1, item.firstRwdItem2, item.firstRwdItem3, item.firstRwdItem4, item.firstRwdItem5, item.firstRwdItem6, item.firstRwdItem7, item.firstRwdItem8, item.firstRwdItem9, item.firstRwdItem10 };
				// Built in the same slot order as the item array; for a rank 0 row this gives 16
				// six times, then 4, then three 0 entries.
				item._firstRewrdItemRates = new int[] { item.firstRwdItemRate1, item.firstRwdItemRate2, item.firstRwdItemRate3, item.firstRwdItemRate4, item.firstRwdItemRate5, item.firstRwdItemRate6, item.firstRwdItemRate7, item.firstRwdItemRate8, item.firstRwdItemRate9, item.firstRwdItemRate10 };

				List<Areana> recordsByRank;
				// The first record of a rank creates and registers that rank's list; later records
				// of the same rank reuse it.
				if (!_recordsByRank.TryGetValue(item.rank, out recordsByRank))
				{
					recordsByRank = new List<Areana>();
					_recordsByRank.Add(item.rank, recordsByRank);
				}
				// Adds the record object itself, not a copy, so the cache and the table share
				// instances.
				recordsByRank.Add(item);
			}
		}
#endregion
	}
	
}
