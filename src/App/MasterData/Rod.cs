/*
 * Holds the fixed rod master table and the lookups built from it. _keymap indexes the rows by
 * integer id for Select, and recoards exposes the whole array, including its first row. Preprocess
 * must run before shopOrderRecords, ultimateRodIDs, numForMedal, IsUltimateRod, helpText or
 * mstEffects are used. It walks every row except id 0, counts medal slots, gathers the ultimate
 * rods, builds the shop list sorted by shopOrder and fills each row's help text through
 * MakeHelpText.
 */
using System.Text;
using System.Collections.Generic;
using MasterEnum = App.MasterEnum;

namespace App.MasterData
{
	public class Rod
	{
		// Static variable and functions --------------------

		public static Rod[] shopOrderRecords = null;
		/// <summary>
		/// Ids of rows flagged ultimateRod, in table order; this stays null until Preprocess runs,
		/// so IsUltimateRod depends on Preprocess having run first.
		/// </summary>
		public static MasterEnum.Rod[] ultimateRodIDs = null;
		/// <summary>
		/// Each non-ultimate row counts once, and all ultimate rows together count once: 32 + 1 =
		/// 33 for this table.
		/// </summary>
		static int _numForMedal = 0;
		public static int numForMedal { get { return _numForMedal; } }
		/// <summary>
		/// Linear scan over the ultimate ids, four in this table; any other id, including None,
		/// returns false.
		/// </summary>
		public static bool IsUltimateRod(MasterEnum.Rod id)
		{
			for(int i = 0; i < ultimateRodIDs.Length; i++)
			{
				if(ultimateRodIDs[i] == id)
					return true;
			}
			return false;
		}

		public static void Preprocess()
		{
			// The count is reset and both lists are rebuilt, so a second call gives the same
			// result instead of adding to the first.
			_numForMedal = 0;
			bool isAddedUltimateRod = false;

			var list = new List<Rod>(); 
			var ultlist = new List<MasterEnum.Rod>(); 

			for(var i = 0; i < recoards.Length; i++)
			{
				var item = recoards[i];

				// Skips the row with id 0, the one _keymap files under key 0; its rare of 0 would
				// make MakeHelpText index the rarity arrays at -1.
				if(item.id == 0)
					continue;

				if(item.ultimateRod)
				{
					ultlist.Add(item.id);

					// The flag lets only the first ultimate row add a medal slot, however many
					// ultimate rows there are.
					if(!isAddedUltimateRod)
					{
						isAddedUltimateRod = true;
						_numForMedal++;
					}
				}
				else
				{
					_numForMedal++;
				}

				// Rows with BSkillLevel -1 stay out of the shop list; in this table those rows
				// also have price -1.
				if(item.BSkillLevel > 0)
					list.Add(item);

				// helpText is the name, a line break, then MakeHelpText's output; the same call
				// fills mstEffects through the out argument.
				item.helpText = string.Format("{0}\n{1}", item.name, MakeHelpText(item.effects, item.rare, out item.mstEffects));
			}

			// Subtraction sorts by ascending shop order; List.Sort is not stable, but the kept
			// rows all have different shop orders.
			list.Sort((a, b) => { return a.shopOrder - b.shopOrder; });
			shopOrderRecords = list.ToArray();
			ultimateRodIDs = ultlist.ToArray();
		}

		/// <summary>
		/// The loop runs max(effects.Length, 3) times before the rarity text is added. One effect
		/// gives its text and two line breaks, and two effects give text, a break, text and a
		/// break. No effects gives three breaks, and with three or more the rarity text joins the
		/// last effect's line. rare must be at least 1.
		/// </summary>
		public static string MakeHelpText(MasterEnum.RodEffect[] effects, int rare, out RodEffect[] mstEffects)
		{
			mstEffects = new RodEffect[effects.Length];
			var sb = new StringBuilder();

			for(int i = 0; i < effects.Length || i < 3; i++)
			{
				if(i < effects.Length)
				{
					var effect = RodEffect.Select(effects[i]);
					sb.Append(effect.text);

					// Line breaks go only between effects; the else branch adds the padding lines.
					if(i < effects.Length - 1)
						sb.AppendLine();

					mstEffects[i] = effect;
				}
				else
				{
					sb.AppendLine();
				}
			}

			var varietyParam = VarietyParam.instance;
			// rare 1 reads index 0 of both RareLevelTextColorCodes and RareLevelTexts, and these
			// two values fill the LTX.MasterData_Rod_RareText format.
			sb.AppendFormat(LTX.MasterData_Rod_RareText, varietyParam.RareLevelTextColorCodes[rare - 1], varietyParam.RareLevelTexts[rare - 1]);
			return sb.ToString();
		}

		// Instance variable and functions -------------------

		// 初期(None)を含む全レコード
		private enum RIDX
		{
			/// <summary>
			/// 37 members, _0 to _36, the same count as the rows in _recoards.
			/// </summary>
			_0,
			_1,
			_2,
			_3,
			_4,
			_5,
			_6,
			_7,
			_8,
			_9,
			_10,
			_11,
			_12,
			_13,
			_14,
			_15,
			_16,
			_17,
			_18,
			_19,
			_20,
			_21,
			_22,
			_23,
			_24,
			_25,
			_26,
			_27,
			_28,
			_29,
			_30,
			_31,
			_32,
			_33,
			_34,
			_35,
			_36,
		}
		// All recoards
		static readonly Rod[] _recoards = {
			// Id, Value, Name, Rare, RateAttack, RateDamage, RataAvoid, RateMulti, RateSpecial, Effects, SpriteName, IconName, Price, BSkillLevel, ShopOrder, UltimateRod, ReleaseVer
			new Rod(MasterEnum.Rod.None   ,  0, "", 0, 1f, 1f, 1f, 1f, 1f, new MasterEnum.RodEffect[] {                             }, "", "",    0, 0,  0, false, 0),
			new Rod(MasterEnum.Rod.Rod_0001,  1, "新手法杖", 1, 2f, 3f, 2f, 1f, 0f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0001 }, "rod_0101_01", "icon_rod_0101_01",   -1, -1,  0, false, 0),
			new Rod(MasterEnum.Rod.Rod_0002,  2, "力量法杖", 1, 3f, 3f, 4f, 2f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0008 }, "rod_0201_01", "icon_rod_0201_01", 5000,  1,  1, false, 0),
			new Rod(MasterEnum.Rod.Rod_0003,  3, "连击法杖", 1, 3f, 3f, 4f, 2f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0010 }, "rod_0301_01", "icon_rod_0301_01", 5000,  1,  2, false, 0),
			new Rod(MasterEnum.Rod.Rod_0004,  4, "防御法杖", 1, 3f, 3f, 4f, 2f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0012 }, "rod_0401_01", "icon_rod_0401_01", 5000,  1,  3, false, 0),
			new Rod(MasterEnum.Rod.Rod_0005,  5, "回避法杖", 1, 3f, 3f, 4f, 2f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0014 }, "rod_0501_01", "icon_rod_0501_01", 5000,  1,  4, false, 0),
			new Rod(MasterEnum.Rod.Rod_0006,  6, "敏捷法杖", 1, 3f, 3f, 4f, 2f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0016 }, "rod_0601_01", "icon_rod_0601_01", 5000,  1,  5, false, 0),
			new Rod(MasterEnum.Rod.Rod_0007,  7, "治疗法杖", 2, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0002 }, "rod_0701_01", "icon_rod_0701_01", 10000,  2,  6, false, 0),
			new Rod(MasterEnum.Rod.Rod_0008,  8, "慰劳法杖", 2, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0005 }, "rod_0801_01", "icon_rod_0801_01", 10000,  2,  7, false, 0),
			new Rod(MasterEnum.Rod.Rod_0009,  9, "肌肉法杖", 2, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0008 }, "rod_0901_01", "icon_rod_0901_01", 30000,  3,  8, false, 0),
			new Rod(MasterEnum.Rod.Rod_0010, 10, "突击法杖", 2, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0010 }, "rod_1001_01", "icon_rod_1001_01", 30000,  3,  9, false, 0),
			new Rod(MasterEnum.Rod.Rod_0011, 11, "屏障法杖", 2, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0012 }, "rod_1101_01", "icon_rod_1101_01", 30000,  3, 10, false, 0),
			new Rod(MasterEnum.Rod.Rod_0012, 12, "格挡法杖", 2, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0014 }, "rod_1201_01", "icon_rod_1201_01", 30000,  3, 11, false, 0),
			new Rod(MasterEnum.Rod.Rod_0013, 13, "加速法杖", 2, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0016 }, "rod_1301_01", "icon_rod_1301_01", 30000,  3, 12, false, 0),
			new Rod(MasterEnum.Rod.Rod_0014, 14, "巫师法杖", 3, 3f, 3f, 4f, 2f, 10f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0028 }, "rod_1401_01", "icon_rod_1401_01", 40000,  4, 13, false, 0),
			new Rod(MasterEnum.Rod.Rod_0017, 17, "会心法杖", 3, 3f, 3f, 4f, 2f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0027 }, "rod_1701_01", "icon_rod_1701_01", 60000,  4, 14, false, 0),
			new Rod(MasterEnum.Rod.Rod_0015, 15, "超治疗法杖", 3, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0003 }, "rod_1501_01", "icon_rod_1501_01", 80000,  4, 15, false, 0),
			new Rod(MasterEnum.Rod.Rod_0016, 16, "自然法杖", 3, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0006 }, "rod_1601_01", "icon_rod_1601_01", 80000,  4, 16, false, 0),
			new Rod(MasterEnum.Rod.Rod_0018, 18, "武神法杖", 3, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0008, MasterEnum.RodEffect.RodEffect_0010 }, "rod_1801_01", "icon_rod_1801_01", 100000,  5, 17, false, 0),
			new Rod(MasterEnum.Rod.Rod_0019, 19, "全金属法杖", 3, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0012, MasterEnum.RodEffect.RodEffect_0014 }, "rod_1901_01", "icon_rod_1901_01", 100000,  5, 18, false, 0),
			new Rod(MasterEnum.Rod.Rod_0020, 20, "雷光法杖", 3, 5f, 5f, 6f, 2f, 5f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0010, MasterEnum.RodEffect.RodEffect_0016 }, "rod_2001_01", "icon_rod_2001_01", 100000,  5, 19, false, 0),
			new Rod(MasterEnum.Rod.Rod_0022, 22, "吐息法杖", 4, 2f, 2f, 3f, 1f, 8f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0030 }, "rod_2901_01", "icon_rod_2901_01", 150000,  6, 20, false, 0),
			new Rod(MasterEnum.Rod.Rod_0023, 23, "兽之法杖", 4, 2f, 2f, 3f, 1f, 8f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0031 }, "rod_3001_01", "icon_rod_3001_01", 150000,  6, 21, false, 0),
			new Rod(MasterEnum.Rod.Rod_0024, 24, "龙之法杖", 4, 1f, 2f, 1f, 1f, 10f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0033, MasterEnum.RodEffect.RodEffect_0032 }, "rod_3101_01", "icon_rod_3101_01", 200000,  6, 22, false, 0),
			new Rod(MasterEnum.Rod.Rod_0021, 21, "奇迹法杖", 4, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0029 }, "rod_2101_01", "icon_rod_2101_01", 300000,  7, 23, false, 1),
			new Rod(MasterEnum.Rod.Rod_0031, 31, "英勇法杖", 4, 1f, 1f, 1f, 1f, 4f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0041 }, "rod_2301_01", "icon_rod_2301_01", 300000,  7, 24, false, 1),
			new Rod(MasterEnum.Rod.Rod_0026, 26, "卖萌法杖", 4, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0004, MasterEnum.RodEffect.RodEffect_0005 }, "rod_2201_01", "icon_rod_2201_01",400000,  8, 25, false, 2),
			new Rod(MasterEnum.Rod.Rod_0025, 25, "封印法杖", 4, 1f, 2f, 1f, 1f, 3f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0035, MasterEnum.RodEffect.RodEffect_0036 }, "rod_2501_01", "icon_rod_2501_01",400000,  8, 26, false, 2),
			new Rod(MasterEnum.Rod.Rod_0030, 30, "反射法杖", 4, 1f, 2f, 1f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0040 }, "rod_2801_01", "icon_rod_2801_01",500000,  9, 27, false, 3),
			new Rod(MasterEnum.Rod.Rod_0029, 29, "睡眠法杖", 4, 1f, 2f, 2f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0039 }, "rod_2401_01", "icon_rod_2401_01",500000,  9, 28, false, 3),
			new Rod(MasterEnum.Rod.Rod_0028, 28, "诸神黄昏法杖", 4, 1f, 2f, 2f, 5f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0038, MasterEnum.RodEffect.RodEffect_0008 }, "rod_2701_01", "icon_rod_2701_01", -1, -1, 29, false, 3),
			new Rod(MasterEnum.Rod.Rod_0027, 27, "魔界法杖", 4, 0f, 0f, 0f, 10f, 0f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0037, MasterEnum.RodEffect.RodEffect_0010 }, "rod_2601_01", "icon_rod_2601_01",   -1, -1, 30, false, 3),
			new Rod(MasterEnum.Rod.Rod_0032, 32, "大师法杖", 4, 1f, 2f, 2f, 1f, 2f, new MasterEnum.RodEffect[] { MasterEnum.RodEffect.RodEffect_0042 }, "rod_3201_01", "icon_rod_3201_01",   -1, -1, 31, false, 3),
			new Rod(MasterEnum.Rod.Rod_0033, 33, "究极法杖", 5, 2f, 2f, 2f, 2f, 2f, new MasterEnum.RodEffect[] {                              }, "rod_3301_01", "icon_rod_3301_01",   -1, -1,  0,  true, 3),
			new Rod(MasterEnum.Rod.Rod_0034, 34, "究极法杖", 5, 2f, 2f, 2f, 2f, 2f, new MasterEnum.RodEffect[] {                              }, "rod_3401_01", "icon_rod_3401_01",   -1, -1,  0,  true, 3),
			new Rod(MasterEnum.Rod.Rod_0035, 35, "究极法杖", 5, 2f, 2f, 2f, 2f, 2f, new MasterEnum.RodEffect[] {                              }, "rod_3501_01", "icon_rod_3501_01",   -1, -1,  0,  true, 3),
			new Rod(MasterEnum.Rod.Rod_0036, 36, "究极法杖", 5, 2f, 2f, 2f, 2f, 2f, new MasterEnum.RodEffect[] {                              }, "rod_3601_01", "icon_rod_3601_01",   -1, -1,  0,  true, 3),
		};
		/// <summary>
		/// Each key equals its row's value column. The rows follow shopOrder, not id, so key and
		/// index differ where that order departs from ids: 17 maps to row 15, 15 to row 16, 21 to
		/// row 24 and 31 to row 25. The initializer adds keys one at a time, so a repeated key
		/// throws when the class is first used. A new row needs both an array entry and a key here.
		/// </summary>
		static readonly Dictionary<int, Rod> _keymap = new Dictionary<int,Rod>()
		{
			{  0, _recoards[ 0] },
			{  1, _recoards[ 1] },
			{  2, _recoards[ 2] },
			{  3, _recoards[ 3] },
			{  4, _recoards[ 4] },
			{  5, _recoards[ 5] },
			{  6, _recoards[ 6] },
			{  7, _recoards[ 7] },
			{  8, _recoards[ 8] },
			{  9, _recoards[ 9] },
			{ 10, _recoards[10] },
			{ 11, _recoards[11] },
			{ 12, _recoards[12] },
			{ 13, _recoards[13] },
			{ 14, _recoards[14] },
			{ 17, _recoards[15] },
			{ 15, _recoards[16] },
			{ 16, _recoards[17] },
			{ 18, _recoards[18] },
			{ 19, _recoards[19] },
			{ 20, _recoards[20] },
			{ 22, _recoards[21] },
			{ 23, _recoards[22] },
			{ 24, _recoards[23] },
			{ 21, _recoards[24] },
			{ 31, _recoards[25] },
			{ 26, _recoards[26] },
			{ 25, _recoards[27] },
			{ 30, _recoards[28] },
			{ 29, _recoards[29] },
			{ 28, _recoards[30] },
			{ 27, _recoards[31] },
			{ 32, _recoards[32] },
			{ 33, _recoards[33] },
			{ 34, _recoards[34] },
			{ 35, _recoards[35] },
			{ 36, _recoards[36] },
		};
		/// <summary>
		/// Returns the table array itself, including the id-0 row; AutoBattlePrepareCtrl filters
		/// None out on its own side.
		/// </summary>
		public static Rod[] recoards { get { return _recoards; } }
		/// <summary>
		/// The lookup uses the enum's integer value; an id without a key returns null, so callers
		/// must check the result.
		/// </summary>
		public static Rod Select(MasterEnum.Rod id_)
		{
			Rod retValue;
			if(_keymap.TryGetValue((int)id_, out retValue))
				return retValue;
			return null;
		}

		public MasterEnum.Rod id { get; private set; }
		/// <summary>
		/// Set by Preprocess and null before it; the id-0 row never gets a value.
		/// </summary>
		public string helpText;
		public int value { get; private set; }
		public string name { get; private set; }
		public int rare { get; private set; }
		public float rateAttack { get; private set; }
		public float rateDamage { get; private set; }
		public float rateAvoid { get; private set; }
		public float rateMulti { get; private set; }
		public float rateSpecial { get; private set; }
		public MasterEnum.RodEffect[] effects { get; private set; }
		/// <summary>
		/// MakeHelpText fills this during Preprocess, with one entry for each element of effects;
		/// it is empty for the ultimate rows, which list no effects.
		/// </summary>
		public RodEffect[] mstEffects;
		public string spriteName { get; private set; }
		public string iconName { get; private set; }
		public int price { get; private set; }
		/// <summary>
		/// Only a value above 0 puts the row into shopOrderRecords.
		/// </summary>
		public int BSkillLevel { get; private set; }
		public int shopOrder { get; private set; }
		/// <summary>
		/// All ultimate rows share one slot in numForMedal and are listed in ultimateRodIDs.
		/// </summary>
		public bool ultimateRod { get; private set; }
		public int releaseVer { get; private set; }

		/// <summary>
		/// Stores each argument as given; the effects array is kept by reference and not copied.
		/// </summary>
		public Rod(MasterEnum.Rod id_, int value_, string name_, int rare_, float rateAttack_, float rateDamage_, float rateAvoid_, float rateMulti_, float rateSpecial_, MasterEnum.RodEffect[] effects_, string spriteName_, string iconName_, int price_, int BSkillLevel_, int shopOrder_, bool ultimateRod_, int releaseVer_)
		{
			id = id_; value = value_;
			name = name_; rare = rare_;
			rateAttack = rateAttack_;
			rateDamage = rateDamage_;
			rateAvoid = rateAvoid_;
			rateMulti = rateMulti_;
			rateSpecial = rateSpecial_;
			effects = effects_;
			spriteName = spriteName_;
			iconName = iconName_;
			price = price_;
			BSkillLevel = BSkillLevel_;
			shopOrder = shopOrder_;
			ultimateRod = ultimateRod_;
			releaseVer = releaseVer_;
		}
	}
}
