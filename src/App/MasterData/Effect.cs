/*
 * Holds a fixed table of 40 effect records, each pairing an effect id with a sorting layer name,
 * sorting order and resource path. The static constructor builds the array and a dictionary keyed
 * by array index; Select looks records up through it, and Preprocess turns each layer name into a
 * layer ID once, which must happen before sortingLayerID is read.
 */
using System.Collections.Generic;
using UnityEngine;

namespace App.MasterData
{
	public class Effect
	{
		private enum RIDX
		{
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
			_37,
			_38,
			_39
		}

		/// <summary>
		/// Filled by Preprocess and 0 until then; it is the one mutable field, shared by every user
		/// of the record.
		/// </summary>
		public int sortingLayerID;

		/// <summary>
		/// Each record sits at the index equal to its value field, 0 to 39.
		/// </summary>
		private static readonly Effect[] _recoards;

		/// <summary>
		/// Keys are array indices, not the id property itself.
		/// </summary>
		private static readonly Dictionary<int, Effect> _keymap;

		public static Effect[] recoards
		{
			get
			{
				return _recoards;
			}
		}

		public MasterEnum.Effect id
		{
			get;
			private set;
		}

		/// <summary>
		/// Matches the record's array index in every row of the table.
		/// </summary>
		public int value
		{
			get;
			private set;
		}

		/// <summary>
		/// A layer name that SortingLayer.NameToID resolves, such as Effect, Front or Default.
		/// </summary>
		public string sortingLayer
		{
			get;
			private set;
		}

		/// <summary>
		/// Order within the layer; most rows use 0, while Touch and the treasure box rows use 1 and
		/// breeder level-up uses 20.
		/// </summary>
		public int sortingOrder
		{
			get;
			private set;
		}

		/// <summary>
		/// Several rows share a path, for example rows 2 and 12 and rows 14 and 39, so distinct ids
		/// can name the same asset.
		/// </summary>
		public string path
		{
			get;
			private set;
		}

		/// <summary>
		/// Stores the arguments as given; layer and path are not checked here.
		/// </summary>
		public Effect(MasterEnum.Effect id_, int value_, string sortingLayer_, int sortingOrder_, string path_)
		{
			id = id_;
			value = value_;
			sortingLayer = sortingLayer_;
			sortingOrder = sortingOrder_;
			path = path_;
		}

		/// <summary>
		/// Converts each record's layer name to the numeric ID Unity renders with and caches it on
		/// the record; calling it again just writes the same values.
		/// </summary>
		public static void Preprocess()
		{
			foreach (Effect effect in recoards)
			{
				// Skips any record whose id converts to zero, leaving its sortingLayerID at 0.
				if (effect.id != 0)
				{
					effect.sortingLayerID = SortingLayer.NameToID(effect.sortingLayer);
				}
			}
		}

		/// <summary>
		/// Returns the record stored at the row whose index equals (int)id_, or null when that int
		/// is outside 0 to 39.
		/// </summary>
		public static Effect Select(MasterEnum.Effect id_)
		{
			Effect value = null;
			// TryGetValue leaves value null on a miss, so the fallback return gives the same
			// result.
			if (_keymap.TryGetValue((int)id_, out value))
			{
				return value;
			}
			return null;
		}

		/// <summary>
		/// Runs once before the first use of any static member, so recoards and Select are always
		/// populated.
		/// </summary>
		static Effect()
		{
			// Length 40; each row's second argument equals its index.
			Effect[] array = new Effect[40];
			array[0] = new Effect(MasterEnum.Effect.None, 0, "0", 0, string.Empty);
			array[1] = new Effect(MasterEnum.Effect.BattleHitLow, 1, "Effect", 0, "Effect/Battle/hit_01");
			array[2] = new Effect(MasterEnum.Effect.BattleHitCritical, 2, "Effect", 0, "Effect/Battle/c_hit");
			array[3] = new Effect(MasterEnum.Effect.BattleGuard, 3, "Effect", 0, "Effect/Battle/guard_01");
			array[4] = new Effect(MasterEnum.Effect.BattleRoundStart, 4, "Effect", 0, "Effect/Battle/battlestart_font");
			array[5] = new Effect(MasterEnum.Effect.BattleStart, 5, "Effect", 0, "Effect/Battle/battlestart_font02");
			array[6] = new Effect(MasterEnum.Effect.BattleWinEnd, 6, "Effect", 0, "Effect/Battle/battleclear_font");
			array[7] = new Effect(MasterEnum.Effect.BattleLooseEnd, 7, "Effect", 0, "Effect/Battle/battleloose_font");
			array[8] = new Effect(MasterEnum.Effect.BattleDrawEnd, 8, "Effect", 0, "Effect/Battle/battledraw_font");
			array[9] = new Effect(MasterEnum.Effect.BattleTimeupEnd, 9, "Effect", 0, "Effect/Battle/battletimeisup_font");
			array[10] = new Effect(MasterEnum.Effect.BattleSaturated, 10, "Effect", 0, "Effect/Gousei/saturated");
			array[11] = new Effect(MasterEnum.Effect.BattleSaturatedBlack, 11, "Effect", 0, "Effect/Gousei/saturated_black");
			array[12] = new Effect(MasterEnum.Effect.BattleSpecialAction, 12, "Effect", 0, "Effect/Battle/c_hit");
			array[13] = new Effect(MasterEnum.Effect.DragonLanding, 13, "Effect", 0, "Effect/Battle/ext");
			array[14] = new Effect(MasterEnum.Effect.DragonLandingWing, 14, "Effect", 0, "Effect/Battle/ext_f");
			array[15] = new Effect(MasterEnum.Effect.BattleDeathLightBall, 15, "Effect", 0, "Effect/Battle/death_light_ball");
			array[16] = new Effect(MasterEnum.Effect.BattleBreederSkill, 16, "Effect", 0, "Effect/Battle/guard_03");
			array[17] = new Effect(MasterEnum.Effect.HPHeal, 17, "Effect", 0, "Effect/Battle/revival");
			array[18] = new Effect(MasterEnum.Effect.SleepMark, 18, "Effect", 0, "Effect/Garden/z_mark");
			array[19] = new Effect(MasterEnum.Effect.GardenContractEstablished, 19, "Effect", 0, "Effect/Gousei/saturated");
			array[20] = new Effect(MasterEnum.Effect.GardenItemUse, 20, "Effect", 0, "Effect/Common/use_item");
			array[21] = new Effect(MasterEnum.Effect.GardenTurnUp, 21, "Effect", 0, "Effect/Garden/use_item_2");
			array[22] = new Effect(MasterEnum.Effect.GardenDragonFlyawayWing, 22, "Effect", 0, "Effect/Battle/ext_f2");
			array[23] = new Effect(MasterEnum.Effect.DragonRankupC, 23, "Effect", 0, "Effect/Common/rank_up_01");
			array[24] = new Effect(MasterEnum.Effect.DragonRankupB, 24, "Effect", 0, "Effect/Common/rank_up_02");
			array[25] = new Effect(MasterEnum.Effect.DragonRankupA, 25, "Effect", 0, "Effect/Common/rank_up_03");
			array[26] = new Effect(MasterEnum.Effect.DragonRankupS, 26, "Effect", 0, "Effect/Common/rank_up_04");
			array[27] = new Effect(MasterEnum.Effect.DragonRankupSS, 27, "Effect", 0, "Effect/Common/rank_up_05");
			array[28] = new Effect(MasterEnum.Effect.DragonRankupAC, 28, "Effect", 0, "Effect/Common/rank_up_06");
			array[29] = new Effect(MasterEnum.Effect.DragonRankupGC, 29, "Effect", 0, "Effect/Common/rank_up_07");
			array[30] = new Effect(MasterEnum.Effect.DragonRankupSaturated, 30, "Effect", 0, "Effect/Common/saturated2");
			// Only row using the Default layer, with order 20.
			array[31] = new Effect(MasterEnum.Effect.BreederLevelup, 31, "Default", 20, "Effect/Common/breeder_level_up");
			array[32] = new Effect(MasterEnum.Effect.ADVBreakBalloon, 32, "Effect", 0, "Effect/Common/balloon_01");
			array[33] = new Effect(MasterEnum.Effect.ADVWind1, 33, "Effect", 0, "Effect/Common/wind_01");
			array[34] = new Effect(MasterEnum.Effect.ADVWind2, 34, "Effect", 0, "Effect/Common/wind_02");
			array[35] = new Effect(MasterEnum.Effect.WorldDestinationOpen, 35, "Effect", 0, "Effect/Common/area_open");
			array[36] = new Effect(MasterEnum.Effect.Chip, 36, "Effect", 0, "Effect/Common/chip01");
			// Only row on the Front layer.
			array[37] = new Effect(MasterEnum.Effect.Touch, 37, "Front", 1, "Effect/Common/touch");
			array[38] = new Effect(MasterEnum.Effect.TreasureBoxOpen, 38, "Effect", 1, "Effect/Garden/use_item");
			array[39] = new Effect(MasterEnum.Effect.TreasureBoxBounds, 39, "Effect", 1, "Effect/Battle/ext_f");
			_recoards = array;
			// Add throws on a repeated key, so each index appears once; a new row needs both an
			// array slot and an entry here, with the array size raised.
			Dictionary<int, Effect> dictionary = new Dictionary<int, Effect>();
			dictionary.Add(0, _recoards[0]);
			dictionary.Add(1, _recoards[1]);
			dictionary.Add(2, _recoards[2]);
			dictionary.Add(3, _recoards[3]);
			dictionary.Add(4, _recoards[4]);
			dictionary.Add(5, _recoards[5]);
			dictionary.Add(6, _recoards[6]);
			dictionary.Add(7, _recoards[7]);
			dictionary.Add(8, _recoards[8]);
			dictionary.Add(9, _recoards[9]);
			dictionary.Add(10, _recoards[10]);
			dictionary.Add(11, _recoards[11]);
			dictionary.Add(12, _recoards[12]);
			dictionary.Add(13, _recoards[13]);
			dictionary.Add(14, _recoards[14]);
			dictionary.Add(15, _recoards[15]);
			dictionary.Add(16, _recoards[16]);
			dictionary.Add(17, _recoards[17]);
			dictionary.Add(18, _recoards[18]);
			dictionary.Add(19, _recoards[19]);
			dictionary.Add(20, _recoards[20]);
			dictionary.Add(21, _recoards[21]);
			dictionary.Add(22, _recoards[22]);
			dictionary.Add(23, _recoards[23]);
			dictionary.Add(24, _recoards[24]);
			dictionary.Add(25, _recoards[25]);
			dictionary.Add(26, _recoards[26]);
			dictionary.Add(27, _recoards[27]);
			dictionary.Add(28, _recoards[28]);
			dictionary.Add(29, _recoards[29]);
			dictionary.Add(30, _recoards[30]);
			dictionary.Add(31, _recoards[31]);
			dictionary.Add(32, _recoards[32]);
			dictionary.Add(33, _recoards[33]);
			dictionary.Add(34, _recoards[34]);
			dictionary.Add(35, _recoards[35]);
			dictionary.Add(36, _recoards[36]);
			dictionary.Add(37, _recoards[37]);
			dictionary.Add(38, _recoards[38]);
			dictionary.Add(39, _recoards[39]);
			_keymap = dictionary;
		}
	}
}
