/*
 * Holds a fixed master table of skill kinds, built once in the static constructor. Each record has
 * an enum id, a value, a display name and an icon name. Select finds a record by enum id through a
 * dictionary that pairs each enum member with an array position named by RIDX, so the array order
 * and the map must stay in step. MaxLevel, maxLevel and HasLevel derive level information from the
 * lists that BSkill.Select returns for a kind.
 */
using System.Collections.Generic;

namespace App.MasterData {

	public class BSkillKind {
		/// <summary>
		/// マスターのレコード配列
		/// </summary>
		private static readonly BSkillKind[]			_recoards;
		/// <summary>
		/// Names array positions 0 to 15 so the map built below can refer to slots of _recoards. It
		/// needs one member per array element.
		/// </summary>
		private enum	RIDX {
			_0	=	0,
			_1	=	1,
			_2	=	2,
			_3	=	3,
			_4	=	4,
			_5	=	5,
			_6	=	6,
			_7	=	7,
			_8	=	8,
			_9 = 9,
			_10 = 10,
			_11 = 11,
			_12 = 12,
			_13 = 13,
			_14 = 14,
			_15 = 15
		}

		/// <summary>
		/// 高速検索用辞書（業務キーのみ持つ）
		/// </summary>
		private static readonly Dictionary<int, BSkillKind>	_keymap;

		public BSkillKind (
				App.MasterEnum.BSkillKind	id_,
				int		value_,
				string		name_,
				string		icon_
			) {
			this.id			=	id_;
			this.value		=	value_;
			this.name		=	name_;
			this.icon		=	icon_;
		}

		/// <summary>
		/// Instance shortcut for MaxLevel on this record's id; it is recomputed on every read.
		/// </summary>
		public int maxLevel {
			get {
				return MaxLevel (this.id);
			}
		}

		/// <summary>
		/// A kind has levels only when BSkill.Select returns more than one record for it, so a kind
		/// with a single record gives false.
		/// </summary>
		public static bool HasLevel (App.MasterEnum.BSkillKind kind) {
			return	(BSkill.Select (kind).Count > 1);
		}
		/// <summary>
		/// Takes the level of the last record in the list BSkill.Select returns. This relies on
		/// that list ending with its highest level and holding at least one record; an empty list
		/// would be indexed at -1.
		/// </summary>
		public static int MaxLevel (App.MasterEnum.BSkillKind kind) {
			var select = BSkill.Select (kind);
			return	select [select.Count - 1].level;
		}

		/// <summary>
		/// マスターレコードの配列を返す
		/// </summary>
		public static BSkillKind[] recoards {
			get {
				return(_recoards);
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public App.MasterEnum.BSkillKind	id { get; private set; }
		/// <summary>
		/// value
		/// </summary>
		public int							value { get; private set; }
		/// <summary>
		/// 名称
		/// </summary>
		public string						name { get; private set; }
		/// <summary>
		/// アイコン
		/// </summary>
		public string						icon { get; private set; }


		/// <summary>
		/// 指定したIDのレコードを探す
		/// </summary>
		public static BSkillKind Select (App.MasterEnum.BSkillKind	id_) {
			// Returns null for an id with no entry in _keymap instead of throwing, so callers must
			// check the result.
			BSkillKind ret;
			if (_keymap.TryGetValue ((int)id_, out ret)) {
				return (ret);
			}
			return null;
		}

		/// <summary>
		/// Runs once, before the first use of the class, and sets both read-only statics. The value
		/// column does not follow array order: the Shop entry sits at position 9 with value 13, and
		/// the last two entries carry values 15 and 14. So value must not be used as an array
		/// index.
		/// </summary>
		static BSkillKind () {
			/* 配列 */
			_recoards		=	new App.MasterData.BSkillKind[] {
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.None,	0,	string.Empty,	string.Empty),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_HPUp,	1,	"ＨＰ提升的知识" ,	"icon_bry_01"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_POWUp,	2,	"攻击提升的知识"	,	"icon_bry_02"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_HITUp,	3,	"连击提升的知识"	,	"icon_bry_03"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_DEFUp,	4,	"防御提升的知识"	,	"icon_bry_04"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_AVOUp,	5,	"回避提升的知识"	,	"icon_bry_05"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_SPDUp,	6,	"敏捷提升的知识"	,	"icon_bry_06"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_AbilityLvUp,	7,	"技能的知识"	,	"icon_bry_07"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_SpecialLvUp,	8,	"必杀技的知识"	,	"icon_bry_08"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_Shop,	13,	"老主顾"		,	"icon_bry_13"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_ADVDest,	9,	"冒险术"			,	"icon_bry_09"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_ADVTap,	10,	"支援的心得"		,	"icon_bry_10"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_MapShare,	11,	"地图的极意"		,	"icon_bry_11"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_MultiADV,	12,	"冒险效率化"		,	"icon_bry_12"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_AutoBattle,	15,	"与龙之间的羁绊"		,	"icon_bry_15"),
				new App.MasterData.BSkillKind (
					App.MasterEnum.BSkillKind.BSkillKind_Event,	14,	"领袖魅力"		,	"icon_bry_14")
			};

			/* Dictionary生成 */
			var map	=	new Dictionary<int, App.MasterData.BSkillKind> ();	// key:業務キー, value:マスターデータ
			// Dictionary.Add throws on a repeated key, so each enum member may appear only once
			// here. Each line pairs a member with the array slot holding the record built for it,
			// so reordering the array needs the same change here.
			map.Add ((int)App.MasterEnum.BSkillKind.None,	_recoards[(int)App.MasterData.BSkillKind.RIDX._0]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_HPUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._1]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_POWUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._2]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_HITUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._3]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_DEFUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._4]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_AVOUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._5]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_SPDUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._6]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_AbilityLvUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._7]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_SpecialLvUp	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._8]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_Shop	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._9]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_ADVDest,	_recoards[(int)App.MasterData.BSkillKind.RIDX._10]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_ADVTap	,	_recoards[(int)App.MasterData.BSkillKind.RIDX._11]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_MapShare,	_recoards[(int)App.MasterData.BSkillKind.RIDX._12]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_MultiADV,	_recoards[(int)App.MasterData.BSkillKind.RIDX._13]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_AutoBattle,	_recoards[(int)App.MasterData.BSkillKind.RIDX._14]);
			map.Add ((int)App.MasterEnum.BSkillKind.BSkillKind_Event,	_recoards[(int)App.MasterData.BSkillKind.RIDX._15]);

			// _keymap is assigned only after the map holds all sixteen entries.
			_keymap	=	map;
		}
	}
}
