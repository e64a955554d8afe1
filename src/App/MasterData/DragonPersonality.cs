/*
 * Holds the fixed table of dragon personalities and looks records up by personality id. The static
 * constructor builds the records array once, then a dictionary keyed by each record's array
 * position. Select casts the requested id to int and returns the record at that key, or null when
 * there is none. Each record carries stat rates, the split between low and high beats, and an AI
 * set id.
 */
using System.Collections.Generic;

namespace App.MasterData
{
	public class DragonPersonality
	{
		/// <summary>
		/// Filled once by the static constructor; the same array is handed out through recoards, so
		/// callers read the shared instances.
		/// </summary>
		private static readonly DragonPersonality[]				_recoards;
		private static readonly Dictionary<int, DragonPersonality>	_keymap;

		public static DragonPersonality[]	recoards { get { return _recoards; } }

		/// <summary>
		/// All properties have private setters, so a record cannot change after construction.
		/// </summary>
		public MasterEnum.DragonPersonality	id { get; private set; }
		public int		value { get; private set; }
		public string	name { get; private set; }
		public string	nameENG { get; private set; }
		public float	hpRate { get; private set; }
		public float	powRate { get; private set; }
		public float	hitRate { get; private set; }
		public float	defRate { get; private set; }
		public float	avoRate { get; private set; }
		public float	spdRate { get; private set; }
		/// <summary>
		/// ActionBeat passes this to BattleRandomRateCheck as the chance of a Low beat; in every
		/// table row lowRate and highRate sum to 1.
		/// </summary>
		public float	lowRate { get; private set; }
		public float	highRate { get; private set; }
		public int		aiSetID { get; private set; }

		/// <summary>
		/// Copies the arguments in order, and the rows of the static table rely on that order.
		/// </summary>
		public DragonPersonality( MasterEnum.DragonPersonality id_, int value_, string name_, string nameENG_, float hpRate_, float powRate_, float hitRate_, float defRate_, float avoRate_, float spdRate_, float lowRate_, float highRate_, int aiSetID_ ) {
			id = id_;
			value = value_;
			name = name_;
			nameENG = nameENG_;
			hpRate = hpRate_;
			powRate = powRate_;
			hitRate = hitRate_;
			defRate = defRate_;
			avoRate = avoRate_;
			spdRate = spdRate_;
			lowRate = lowRate_;
			highRate = highRate_;
			aiSetID = aiSetID_;
		}

		/// <summary>
		/// The key is the record's position in _recoards, not its id field, so the enum's integer
		/// values must match table order. An id with no matching position returns null.
		/// </summary>
		public static DragonPersonality	Select( MasterEnum.DragonPersonality id_ ) {
			DragonPersonality	record;
			if( _keymap.TryGetValue( (int)id_, out record ) ) {
				return record;
			}
			return null;
		}

		static DragonPersonality() {
			// Row order defines the lookup keys: None is at position 0, and Personality_0001 to
			// Personality_0025 follow at 1 to 25, matching each row's value column. Several rows
			// share aiSetID 820.
			_recoards = new DragonPersonality[] {
				new DragonPersonality( MasterEnum.DragonPersonality.None, 0, "勤奋", "Personality", 1f, 1f, 1f, 1f, 1f, 1f, 0.9f, 0.1f, 0 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0001, 1, "勤奋", "Personality", 1.2f, 1f, 1f, 1f, 1f, 0.9f, 0.8f, 0.2f, 801 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0002, 2, "懒惰", "Personality", 1.5f, 1f, 1f, 1f, 1f, 1f, 0.9f, 0.1f, 802 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0003, 3, "轻浮", "Personality", 1f, 1.2f, 1f, 1f, 0.9f, 1f, 0.8f, 0.2f, 803 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0004, 4, "认真", "Personality", 1f, 1f, 1.2f, 0.9f, 1f, 1f, 0.8f, 0.2f, 804 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0005, 5, "耍帅", "Personality", 1f, 1f, 0.9f, 1.2f, 1f, 1f, 0.8f, 0.2f, 805 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0006, 6, "大方", "Personality", 1f, 1f, 1f, 1f, 1.1f, 1f, 0.8f, 0.2f, 806 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0007, 7, "调皮", "Personality", 1f, 1f, 1f, 1f, 1f, 1.1f, 0.8f, 0.2f, 807 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0008, 8, "爱开玩笑", "Personality", 1.1f, 1f, 1f, 1f, 1f, 1f, 0.8f, 0.2f, 808 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0009, 9, "爱笑", "Personality", 1f, 1.2f, 0.9f, 1f, 1f, 1f, 0.8f, 0.2f, 809 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0010, 10, "独行侠", "Personality", 1f, 1f, 1.2f, 0.9f, 1f, 1f, 0.8f, 0.2f, 810 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0011, 11, "平易近人", "Personality", 1f, 1f, 1f, 1f, 1f, 1f, 0.7f, 0.3f, 811 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0012, 12, "正直", "Personality", 1f, 1f, 1f, 1f, 1.2f, 0.9f, 0.8f, 0.2f, 812 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0013, 13, "热血", "Personality", 1.2f, 1f, 1f, 1f, 1f, 0.9f, 0.8f, 0.2f, 813 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0014, 14, "耍酷", "Personality", 1f, 1.2f, 1f, 1f, 0.9f, 1f, 0.8f, 0.2f, 814 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0015, 15, "聪明", "Personality", 1f, 1f, 1.2f, 0.9f, 1f, 1f, 0.8f, 0.2f, 815 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0016, 16, "爱恶作剧", "Personality", 1f, 1.1f, 1f, 1f, 1f, 1f, 0.8f, 0.2f, 816 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0017, 17, "爱哭鬼", "Personality", 1f, 1f, 1f, 1.1f, 1f, 1f, 0.8f, 0.2f, 817 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0018, 18, "怕寂寞", "Personality", 1f, 1f, 1.1f, 1f, 1f, 1f, 0.8f, 0.2f, 818 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0019, 19, "雷厉风行", "Personality", 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f, 0.9f, 0.1f, 819 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0020, 20, "傲娇", "Personality", 0.9f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f, 0.6f, 0.4f, 820 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0021, 21, "好战", "Personality", 1f, 1.5f, 1f, 1f, 1f, 1f, 0.9f, 0.1f, 820 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0022, 22, "敏感", "Personality", 1f, 1f, 1.5f, 1f, 1f, 1f, 0.9f, 0.1f, 820 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0023, 23, "保守", "Personality", 1f, 1f, 1f, 1.5f, 1f, 1f, 0.9f, 0.1f, 820 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0024, 24, "慌慌张张", "Personality", 1f, 1f, 1f, 1f, 1.5f, 1f, 0.9f, 0.1f, 820 ),
				new DragonPersonality( MasterEnum.DragonPersonality.Personality_0025, 25, "急性子", "Personality", 1f, 1f, 1f, 1f, 1f, 1.5f, 0.9f, 0.1f, 820 ),
			};

			// Dictionary.Add throws on a duplicate key, but here each key is a distinct loop
			// index, so the 26 rows get keys 0 to 25.
			Dictionary<int, DragonPersonality>	keymap = new Dictionary<int, DragonPersonality>();
			for( int i = 0; i < _recoards.Length; i++ ) {
				keymap.Add( i, _recoards[i] );
			}
			_keymap = keymap;
		}

		/// <summary>
		/// Its 26 values, 0 to 25, line up with the 26 row positions of the table.
		/// </summary>
		private enum RIDX : int {
			_0 = 0,
			_1 = 1,
			_2 = 2,
			_3 = 3,
			_4 = 4,
			_5 = 5,
			_6 = 6,
			_7 = 7,
			_8 = 8,
			_9 = 9,
			_10 = 10,
			_11 = 11,
			_12 = 12,
			_13 = 13,
			_14 = 14,
			_15 = 15,
			_16 = 16,
			_17 = 17,
			_18 = 18,
			_19 = 19,
			_20 = 20,
			_21 = 21,
			_22 = 22,
			_23 = 23,
			_24 = 24,
			_25 = 25,
		}
	}
}
