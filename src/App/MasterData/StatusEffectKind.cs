/*
 * Defines the fixed master table of the 28 status effect kinds and a lookup from kind id to row.
 * Each row names its stat pair (buffST) and its side of that pair (isBuff or isDebuff). It also
 * says whether clearing buffs or debuffs removes the kind (goodSE or badSE) and gives its icon and
 * display text. Select turns a MasterEnum id into its row through _keymap, which points at the
 * same objects as _recoards. Rows cannot change once built.
 */
using System.Collections.Generic;
using App.MasterEnum;

namespace App.MasterData {
	public class StatusEffectKind {

		/// <summary>
		/// Row position matters: _keymap fetches the row at index (int)kind for each kind, so the
		/// row stored at that position must describe that kind. Each of the six stats has one Bst
		/// row with isBuff and one Red row with isDebuff. Every other row uses BuffST.None with
		/// both flags false, which DragonStatus relies on when it fills its pairs. The None,
		/// ClearBuff and ClearDebuff rows are neither goodSE nor badSE, so the clear commands do
		/// not remove each other.
		/// </summary>
		static readonly StatusEffectKind[] _recoards = new StatusEffectKind[] {
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.None, 0, App.MasterEnum.BuffST.None, false, false, false, false, string.Empty, false, string.Empty ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstPOW, 1, App.MasterEnum.BuffST.POW, true, false, true, false, "icon_state_01", true, "POW UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstHIT, 2, App.MasterEnum.BuffST.HIT, true, false, true, false, "icon_state_02", true, "HIT UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstDEF, 3, App.MasterEnum.BuffST.DEF, true, false, true, false, "icon_state_03", true, "DEF UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstAVO, 4, App.MasterEnum.BuffST.AVO, true, false, true, false, "icon_state_04", true, "AVO UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstSPD, 5, App.MasterEnum.BuffST.SPD, true, false, true, false, "icon_state_05", true, "SPD UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstCRI, 6, App.MasterEnum.BuffST.CRI, true, false, true, false, "icon_state_06", true, "CRI UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.SureHIT, 7, App.MasterEnum.BuffST.None, false, false, true, false, "icon_state_07", false, "SURE HIT" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.Veil, 8, App.MasterEnum.BuffST.None, false, false, true, false, "icon_state_08", false, "VEIL" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.Regen, 9, App.MasterEnum.BuffST.None, false, false, true, false, "icon_state_09", false, "REGEN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.Healthy, 10, App.MasterEnum.BuffST.None, false, false, true, false, "icon_state_10", false, "HEALTHY" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.RedPOW, 11, App.MasterEnum.BuffST.POW, false, true, false, true, "icon_state_11", true, "POW DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.RedHIT, 12, App.MasterEnum.BuffST.HIT, false, true, false, true, "icon_state_12", true, "HIT DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.RedDEF, 13, App.MasterEnum.BuffST.DEF, false, true, false, true, "icon_state_13", true, "DEF DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.RedAVO, 14, App.MasterEnum.BuffST.AVO, false, true, false, true, "icon_state_14", true, "AVO DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.RedSPD, 15, App.MasterEnum.BuffST.SPD, false, true, false, true, "icon_state_15", true, "SPD DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.RedCRI, 16, App.MasterEnum.BuffST.CRI, false, true, false, true, string.Empty, true, "CRI DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.Seal, 17, App.MasterEnum.BuffST.None, false, false, false , true, "icon_state_16", false, "SEAL" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.ClearBuff, 18, App.MasterEnum.BuffST.None, false, false, false , false, string.Empty, false, "CLEAR BUFF" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.ClearDebuff, 19, App.MasterEnum.BuffST.None, false, false, false , false, string.Empty, false, "CLEAR DEBUFF" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.Invinsible, 20, App.MasterEnum.BuffST.None, false, false, true , false, "icon_state_22", false, "INVINSIBLE" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.CureDown, 21, App.MasterEnum.BuffST.None, false, false, false , true, "icon_state_23", false, "CURE DOWN" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.Sleep, 22, App.MasterEnum.BuffST.None, false, false, false , true, "icon_state_24", false, "SLEEP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.MaximumCombo, 23, App.MasterEnum.BuffST.None, false, false, true , false, "icon_state_18", false, "MAX HIT" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.AvoidCounter, 24, App.MasterEnum.BuffST.None, false, false, true , false, "icon_state_17", false, "COUNTER" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstBreath, 25, App.MasterEnum.BuffST.None, false, false, true , false, "icon_state_20", false, "BREATH UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstFang, 26, App.MasterEnum.BuffST.None, false, false, true , false, "icon_state_21", false, "FANG UP" ),
			new StatusEffectKind( App.MasterEnum.StatusEffectKind.BstMultiBeat, 27, App.MasterEnum.BuffST.None, false, false, true , false, "icon_state_19", false, "HIT DAMAGE UP" ),
		};

		/// <summary>
		/// Static initializers run in textual order, so _recoards is already built when this runs.
		/// Keys are the kinds' enum values. Two RIDX members with equal values would make the
		/// initializer throw on the duplicate key when the class is first used.
		/// </summary>
		static readonly Dictionary<int, StatusEffectKind> _keymap = new Dictionary<int, StatusEffectKind>() {
			{ (int)RIDX._0, _recoards[(int)RIDX._0] },
			{ (int)RIDX._1, _recoards[(int)RIDX._1] },
			{ (int)RIDX._2, _recoards[(int)RIDX._2] },
			{ (int)RIDX._3, _recoards[(int)RIDX._3] },
			{ (int)RIDX._4, _recoards[(int)RIDX._4] },
			{ (int)RIDX._5, _recoards[(int)RIDX._5] },
			{ (int)RIDX._6, _recoards[(int)RIDX._6] },
			{ (int)RIDX._7, _recoards[(int)RIDX._7] },
			{ (int)RIDX._8, _recoards[(int)RIDX._8] },
			{ (int)RIDX._9, _recoards[(int)RIDX._9] },
			{ (int)RIDX._10, _recoards[(int)RIDX._10] },
			{ (int)RIDX._11, _recoards[(int)RIDX._11] },
			{ (int)RIDX._12, _recoards[(int)RIDX._12] },
			{ (int)RIDX._13, _recoards[(int)RIDX._13] },
			{ (int)RIDX._14, _recoards[(int)RIDX._14] },
			{ (int)RIDX._15, _recoards[(int)RIDX._15] },
			{ (int)RIDX._16, _recoards[(int)RIDX._16] },
			{ (int)RIDX._17, _recoards[(int)RIDX._17] },
			{ (int)RIDX._18, _recoards[(int)RIDX._18] },
			{ (int)RIDX._19, _recoards[(int)RIDX._19] },
			{ (int)RIDX._20, _recoards[(int)RIDX._20] },
			{ (int)RIDX._21, _recoards[(int)RIDX._21] },
			{ (int)RIDX._22, _recoards[(int)RIDX._22] },
			{ (int)RIDX._23, _recoards[(int)RIDX._23] },
			{ (int)RIDX._24, _recoards[(int)RIDX._24] },
			{ (int)RIDX._25, _recoards[(int)RIDX._25] },
			{ (int)RIDX._26, _recoards[(int)RIDX._26] },
			{ (int)RIDX._27, _recoards[(int)RIDX._27] },
		};


		/// <summary>
		/// Parameters follow the column order of the rows above. In every row, value equals the
		/// row's position in the table.
		/// </summary>
		public StatusEffectKind( 
			App.MasterEnum.StatusEffectKind  id_, 
			int  value_, 
			App.MasterEnum.BuffST  buffST_, 
			bool  isBuff_, 
			bool  isDebuff_, 
			bool  goodSE_, 
			bool  badSE_, 
			string  iconName_, 
			bool  existsIconPerLv_, 
			string  displayText_ 
		) {
			this.id = id_;
			this.value = value_;
			this.buffST = buffST_;
			this.isBuff = isBuff_;
			this.isDebuff = isDebuff_;
			this.goodSE = goodSE_;
			this.badSE = badSE_;
			this.iconName = iconName_;
			this.existsIconPerLv = existsIconPerLv_;
			this.displayText = displayText_;
		}


		/// <summary>
		/// Returns the shared array itself rather than a copy, so callers iterate the same row
		/// objects that Select returns.
		/// </summary>
		public static StatusEffectKind[] recoards {
			get { return _recoards; }
		}


		/// <summary>
		/// Setters are private, so a row cannot change after construction.
		/// </summary>
		public App.MasterEnum.StatusEffectKind  id {get;private set;}
		public int  value {get;private set;}
		public App.MasterEnum.BuffST  buffST {get;private set;}
		public bool  isBuff {get;private set;}
		public bool  isDebuff {get;private set;}
		/// <summary>
		/// goodSE and badSE decide which active effects ClearBuff and ClearDebuff remove. badSE
		/// also marks the kinds that Healthy blocks.
		/// </summary>
		public bool  goodSE {get;private set;}
		public bool  badSE {get;private set;}
		public string  iconName {get;private set;}
		/// <summary>
		/// True only for the twelve paired stat rows.
		/// </summary>
		public bool  existsIconPerLv {get;private set;}
		public string  displayText {get;private set;}

		/// <summary>
		/// Returns null for an id with no row. Callers such as DragonStatus read fields of the
		/// result directly, so every kind they pass needs a row here.
		/// </summary>
		public static StatusEffectKind Select( App.MasterEnum.StatusEffectKind id_ ) {
			StatusEffectKind ret;
			if( _keymap.TryGetValue((int)id_, out ret) ) {
				return ret;
			}
			return null;
		}

		/// <summary>
		/// Each member holds one kind's enum value. These members exist only to build the keys and
		/// indexes of _keymap.
		/// </summary>
		private enum RIDX {
			_0 = (int)App.MasterEnum.StatusEffectKind.None,
			_1 = (int)App.MasterEnum.StatusEffectKind.BstPOW,
			_2 = (int)App.MasterEnum.StatusEffectKind.BstHIT,
			_3 = (int)App.MasterEnum.StatusEffectKind.BstDEF,
			_4 = (int)App.MasterEnum.StatusEffectKind.BstAVO,
			_5 = (int)App.MasterEnum.StatusEffectKind.BstSPD,
			_6 = (int)App.MasterEnum.StatusEffectKind.BstCRI,
			_7 = (int)App.MasterEnum.StatusEffectKind.SureHIT,
			_8 = (int)App.MasterEnum.StatusEffectKind.Veil,
			_9 = (int)App.MasterEnum.StatusEffectKind.Regen,
			_10 = (int)App.MasterEnum.StatusEffectKind.Healthy,
			_11 = (int)App.MasterEnum.StatusEffectKind.RedPOW,
			_12 = (int)App.MasterEnum.StatusEffectKind.RedHIT,
			_13 = (int)App.MasterEnum.StatusEffectKind.RedDEF,
			_14 = (int)App.MasterEnum.StatusEffectKind.RedAVO,
			_15 = (int)App.MasterEnum.StatusEffectKind.RedSPD,
			_16 = (int)App.MasterEnum.StatusEffectKind.RedCRI,
			_17 = (int)App.MasterEnum.StatusEffectKind.Seal,
			_18 = (int)App.MasterEnum.StatusEffectKind.ClearBuff,
			_19 = (int)App.MasterEnum.StatusEffectKind.ClearDebuff,
			_20 = (int)App.MasterEnum.StatusEffectKind.Invinsible,
			_21 = (int)App.MasterEnum.StatusEffectKind.CureDown,
			_22 = (int)App.MasterEnum.StatusEffectKind.Sleep,
			_23 = (int)App.MasterEnum.StatusEffectKind.MaximumCombo,
			_24 = (int)App.MasterEnum.StatusEffectKind.AvoidCounter,
			_25 = (int)App.MasterEnum.StatusEffectKind.BstBreath,
			_26 = (int)App.MasterEnum.StatusEffectKind.BstFang,
			_27 = (int)App.MasterEnum.StatusEffectKind.BstMultiBeat,
		}

	}
}
