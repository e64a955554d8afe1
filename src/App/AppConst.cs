/*
 * Holds game-wide limits, version numbers and lookup tables, some of them filled in at runtime
 * from master data. The static constructor runs on the first use of a non-const member and derives
 * the hit-count cap and the sorting layer IDs, so master data must already be loaded by then.
 * OnMasterDataPreprocess must be called separately once master data and localized text are ready.
 * Until it runs, the growth-rate max is 0 and both label arrays are null. Per-status arrays are
 * indexed by StatusElement.
 */
using UnityEngine;

namespace App
{
	public static class AppConst
	{
		public const int ReleaseVersion		= 0;		// manifestのVersionと一致して無いくても行ける謎Version
		public const int GameDataVersion	= 0;		// 参照テーブルのデータ版数（精査時に付け帰ることやBDからの強制版数チェックはあるが）
		public const int GameDataMajorVersion = 0;
		public const int GameDataMinorVersion = 1;
		public const int PvPNetDataVersion	= 0;		// PvP通信フォーマットの版数
		public const int MapSerializedVersion = 0;
		public const int MapUIDLength = 6;

		public const int MaxDamage = 9999;		// ダメージ最大値
		public const int RoundMaxNum = 5;
		/// <summary>
		/// Not const: the static constructor sets it to the longest hitCountRate array among the
		/// chained-attack records, and it is never less than 1.
		/// </summary>
		public static readonly int HitCountMaxNum;		// 最大の攻撃回数（ベース）
		public const int ItemMaxNum = 999;		// アイテム所持数の最大
		public const int MapMaxNum = 60;
		public const long MaxMoney = 999999999;	// 所持金上限
		public const int MaxContractPeriod = 70;
		public const int MaxInitialContractPeriod = 50;
		public const int BreederExpMax = 999999999;	// ブリーダーの経験値上限
		public const int EventConcurrentHappenLimit = 3;	// 同時発生限界数
		public const int UltimateRodNumLimit = 3;

		/// <summary>
		/// The order must match RareADVLocations, which uses these values as indices and MaxNum as
		/// its length.
		/// </summary>
		public enum RareDesitnationID {
			Bredernia = 0,
			Dralantis = 1,
			HellLand = 2,

			MaxNum,
		}

		private static global::System.Single _ADVStatusGrowRateMax = 0f;
		/// <summary>
		/// Stays 0 until OnMasterDataPreprocess stores the largest adjust or status value from the
		/// ADV and MapStatus tables.
		/// </summary>
		public static float ADVStatusGrowRateMax { get { return _ADVStatusGrowRateMax; } }

		public const int NameLengthMax = 8;

		public static readonly Vector2 ItemIconOffset = new Vector2(0f, 7f);

		public const	MasterEnum.	Rod InitialEquipRod		= MasterEnum.	Rod.Rod_0001;
		public const	MasterEnum.	Item PresentItemID		= MasterEnum.	Item.Item_0900;

		public const	MasterEnum.	Item MorshmydeathContractItemID = MasterEnum.	Item.Item_0713;

		public static readonly string PlayerBoySPA_ShortFilename	= AppPath.ShortFilename_PlayerCharaSPA(Sex.Male);
		public static readonly string PlayerGirlSPA_ShortFilename	= AppPath.ShortFilename_PlayerCharaSPA(Sex.Female);

		/// <summary>
		/// Six entries, one per StatusElement from HP to SPD. HP caps at 5000 and the rest cap at
		/// ItemMaxNum (999).
		/// </summary>
		public static readonly int[] StatusMaxValueArray = new int[6] { 5000, ItemMaxNum, ItemMaxNum, ItemMaxNum, ItemMaxNum, ItemMaxNum };
		/// <summary>
		/// The HP entry reuses MapMaxNum, so it is 60, and the other five are 12.
		/// </summary>
		public static readonly int[] StatusWellGrowArray = new int[6] { MapMaxNum, 12, 12, 12, 12, 12 };
		public static readonly int[] StatusNotWellGrowArray = new int[6] { 20, 4, 4, 4, 4, 4 };

		public enum	StatusElement : int
		{
			HP = 0,
			POW,
			HIT,
			DEF,
			AVO,
			SPD,
			MaxNum,
		}

		/// <summary>
		/// Null until OnMasterDataPreprocess fills it with localized labels in StatusElement order.
		/// </summary>
		private static string[] _StatusLabelArray = null;
		public static string[] StatusLabelArray { get { return _StatusLabelArray; } }

		/// <summary>
		/// Null until OnMasterDataPreprocess fills it with eight localized titles, ordered from the
		/// D rank entry to the GC rank entry.
		/// </summary>
		private static string[] _AreanaRankTitle = null;
		public static string[] AreanaRankTitle { get { return _AreanaRankTitle; } }

		public static readonly string[] StatusGuageBarSpriteNames = new string[ 6 ] { "st_gauge_bar_01", "st_gauge_bar_02", "st_gauge_bar_03", "st_gauge_bar_04", "st_gauge_bar_05", "st_gauge_bar_06" };

		/// <summary>
		/// These readonly defaults are overwritten in the static constructor with IDs looked up by
		/// layer name.
		/// </summary>
		public static readonly int SortingLayerID_BG = 0;
		public static readonly int SortingLayerID_Object = 0;
		public static readonly int SortingLayerID_Default = 0;
		public static readonly int SortingLayerID_Effect = 0;

		public static readonly MasterEnum.ADVLocation[] RareADVLocations = new MasterEnum.ADVLocation[(int)RareDesitnationID.MaxNum] { MasterEnum.ADVLocation.Rare1, MasterEnum.ADVLocation.Rare2, MasterEnum.ADVLocation.Rare3 };
		public const MasterEnum.Event RareDestinationUnlockEventID = MasterEnum.Event.Event_MarpoloStory;
        public static bool IsRareADVDestCave(MasterEnum.ADVLocation advLoc)
        {
            // Index 2 is the RareDesitnationID.HellLand slot, which holds Rare3.
            return RareADVLocations[2] == advLoc;
        }
		public static bool IsRareADV(MasterEnum.ADVLocation advLocID)
		{
			// A linear scan over the three rare locations that returns true on the first match.
			for (int i = 0; i < RareADVLocations.Length; i++)
			{
				if (RareADVLocations[i] == advLocID)
				{
					return true;
				}
			}
			return false;
		}

		// カラーコード
		public static string ColorCodePaleRed { get { return "#FF5433FF"; } }

        static AppConst()
		{
            // Starting at 1 keeps the cap at one hit or more, even when the table is empty or
            // every rate array is empty. For example, records with rate arrays of length 2 and 4
            // give a cap of 4.
            HitCountMaxNum = 1;
            foreach (var rengeki in App.MasterData.BattleParamRengeki.recoards)
            {
                HitCountMaxNum = Mathf.Max(HitCountMaxNum, rengeki.hitCountRate.Length);
            }

            SortingLayerID_BG = SortingLayer.NameToID("BG");
            SortingLayerID_Object = SortingLayer.NameToID("Object");
            SortingLayerID_Default = SortingLayer.NameToID("Default");
            SortingLayerID_Effect = SortingLayer.NameToID("Effect");
        }

		public static void OnMasterDataPreprocess()
		{
			// Because it starts at 0, negative values never lower the result, and empty tables
			// leave it at 0.
			float max = 0f;

			foreach (var recoard in App.MasterData.ADV.recoards)
			{
				// Records with id 0 are skipped in both tables.
				if(recoard.id == 0 )continue;
				// Takes the maximum of the six per-status values and the running max. For example,
				// adjusts of 1.2 and 0.8 against a running max of 1.5 keep 1.5.
				max = Mathf.Max(
					recoard.HPAdjust, recoard.POWAdjust, recoard.HITAdjust,
					recoard.DEFAdjust, recoard.AVOAdjust, recoard.SPDAdjust,
					max );
			}

			foreach (var recoard in App.MasterData.MapStatus.recoards)
			{
				if(recoard.id == 0)continue; 
				max = Mathf.Max(
					recoard.HP, recoard.POW, recoard.HIT,
					recoard.DEF, recoard.AVO, recoard.SPD,
					max );
			}

			_ADVStatusGrowRateMax = max;

			// The order matches StatusElement, so a label can be looked up by casting the element
			// to int.
			_StatusLabelArray = new string[] { LTX.Common_StatusHP, LTX.Common_StatusPOW, LTX.Common_StatusHIT, LTX.Common_StatusDEF, LTX.Common_StatusAVO, LTX.Common_StatusSPD };
			_AreanaRankTitle = new string[] { LTX.Common_RankD, LTX.Common_RankC, LTX.Common_RankB, LTX.Common_RankA, LTX.Common_RankS, LTX.Common_RankSS, LTX.Common_RankAC, LTX.Common_RankGC };
		}
		public static int ClampStatusMaxValue(int value, StatusElement elem)
		{
			// The lower bound is 1 for every status, and elem must be below MaxNum or the index is
			// out of range. For example, 0 for HP gives 1, 6000 for HP gives 5000, and 1200 for
			// POW gives 999.
			return  UnityEngine.Mathf.Clamp(value, 1, StatusMaxValueArray[(int)elem]);
		}
	}
}
