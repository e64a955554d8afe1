/*
 * Holds one dragon's stored state (species, personality, base stats, abilities, specials and
 * contract turns) and works out its effective stats by adding ability bonuses to the base values.
 * An object comes from the constructor plus one of the factories (Create, CreateFromEnemy,
 * DebugCreate, CreateRandom), from MessagePack or DataContract loading, or from DeserializeForBLE.
 * Members marked IgnoreMember/IgnoreDataMember are not stored, so after loading, OnLoad must run.
 * It looks up the master records for race, personality, abilities and specials and rebuilds the
 * ability bonus totals. InitializeAddedStatus keeps the private added totals in step with the
 * abilities array, and the effective stat getters read base plus added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using MessagePack;
using UnityEngine;

namespace App {

    // 竜データ
	[DataContract]
	[MessagePackObject()]
	public class DragonData{

		/// <summary>
		/// Sets the size of the abilities array. InitializeAbilities loops to this count, while
		/// SerializeForBLE, DeserializeForBLE and ToString read or write slots 0 to 3 by fixed
		/// index, so changing it means changing those too.
		/// </summary>
		public const int AbilityMaxNum = 4;	//アビリティの最大数

		//=========================================================
		//【データフィールド】
		//=========================================================
		#region DataFields
		[Key(0)][DataMember] public int ID{ get; set; }			//竜の種族ID
		/// <summary>
		/// Four-digit zero-padded form of ID, e.g. 7 becomes "0007". It is not stored, so OnLoad or
		/// a factory fills it.
		/// </summary>
		[IgnoreMember][IgnoreDataMember] public string IDStr{ get; set; }	//竜の種族ID(文字列)
		[Key(1)][DataMember] public int rank{ get; set; }		//竜のランク
		[Key(2)][DataMember] public string name{ get; set; }	//竜の名前


		/// <summary>
		/// Kept as an ObscuredSByte and exposed as int through contractTurn. The setter casts to
		/// sbyte, so only -128 to 127 survive, and in an unchecked context 130 becomes -126.
		/// </summary>
		[Key(3)][DataMember]
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte __contractTurn = (sbyte)0;
		[IgnoreMember][IgnoreDataMember] public int contractTurn{get{ return __contractTurn; } set{ __contractTurn = (sbyte)value;}}

		[Key(4)][DataMember] public MasterEnum.DragonRace race{ get; set; }
		/// <summary>
		/// Master record for the race, not stored. GetGrowStatusValues dereferences it, so OnLoad
		/// or a factory must set it first.
		/// </summary>
		[IgnoreMember][IgnoreDataMember] public MasterData.DragonRace raceData{ get; set; }
		[Key(5)][DataMember] public MasterEnum.DragonPersonality personality{ get; set; }
		[IgnoreMember][IgnoreDataMember] public MasterData.DragonPersonality personalityData{ get; set; }
		[Key(6)][DataMember] public BattleResult battleResult{ get; set; }	//戦歴
		[Key(7)][DataMember] public int prize{ get; set; }					//賞金

		/// <summary>
		/// Each base stat is kept as an ObscuredShort and read as int through the paired property.
		/// The setters cast to short, so values past 32767 wrap in an unchecked context.
		/// </summary>
		[Key( 8)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort _baseHP = (short)0;
		[IgnoreMember][IgnoreDataMember] public int baseHP{get{ return _baseHP; } set{ _baseHP = (short)value;}}
		[Key( 9)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort _basePOW = (short)0;
		[IgnoreMember][IgnoreDataMember] public int basePOW{get{ return _basePOW; } set{ _basePOW = (short)value;}}
		[Key(10)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort _baseHIT = (short)0;
		[IgnoreMember][IgnoreDataMember] public int baseHIT{get{ return _baseHIT; } set{ _baseHIT = (short)value;}}
		[Key(11)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort _baseDEF = (short)0;
		[IgnoreMember][IgnoreDataMember] public int baseDEF{get{ return _baseDEF; } set{ _baseDEF = (short)value;}}
		[Key(12)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort _baseAVO = (short)0;
		[IgnoreMember][IgnoreDataMember] public int baseAVO{get{ return _baseAVO; } set{ _baseAVO = (short)value;}}
		[Key(13)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort _baseSPD = (short)0;
		[IgnoreMember][IgnoreDataMember] public int baseSPD{get{ return _baseSPD; } set{ _baseSPD = (short)value;}}

		/// <summary>
		/// Holds AbilityMaxNum entries, which the constructor leaves null. OnLoad,
		/// InitializeAddedStatus, ToString and GetLearnedAiblityNum dereference every entry, so
		/// InitializeAbilities or loading stored data must fill them first.
		/// </summary>
		[Key(14)][DataMember] public AbilityData[]	abilities{ get; set; }	//アビリティ
		[Key(15)][DataMember] public Specials	specials{ get; set; }		//スペシャル
		[Key(16)][DataMember] public int		aiSetID{ get; set; }		//AIセットID

		[Key(17)][DataMember]
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredSByte __contractPeriod = (sbyte)0;
		[IgnoreMember][IgnoreDataMember] public int	contractPeriod {get{ return __contractPeriod; } set{ __contractPeriod = (sbyte)value;}}	//契約期間

		/// <summary>
		/// One multiplier per stat, in HP, POW, HIT, DEF, AVO, SPD order. Create randomizes them
		/// and GetGrowStatusValues reads indices 0 to 5.
		/// </summary>
		[Key(18)][DataMember] public float[] individualRates{ get; set; }  //BABY期の個体差倍率
		[Key(19)][DataMember] public DateTime contractDate { get; set; }    //契約日
		#endregion
		//=========================================================
		//【プロパティ】
		//=========================================================
		#region public property

		/** HP. */
		[IgnoreMember][IgnoreDataMember] public int HP{get{ return Mathf.Max(1, baseHP + addedHP); } }
		/** POW. */
		[IgnoreMember][IgnoreDataMember] public int POW{get{ return Mathf.Max(1, basePOW + addedPOW); } }
		/** HIT. */
		[IgnoreMember][IgnoreDataMember] public int HIT{get{ return Mathf.Max(1, baseHIT + addedHIT); } }
		/** DEF. */
		[IgnoreMember][IgnoreDataMember] public int DEF{get{ return Mathf.Max(1, baseDEF + addedDEF); } }
		/** AVO. */
		[IgnoreMember][IgnoreDataMember] public int AVO{get{ return Mathf.Max(1, baseAVO + addedAVO); } }
		/** SPD. */
		[IgnoreMember][IgnoreDataMember] public int SPD{get{ return Mathf.Max(1, baseSPD + addedSPD); } }		

		//外部参照不要プロパティ
		private int addedHP{ get; set;}
		private int	addedPOW{ get; set;}
		private int	addedHIT{ get; set;}
		private int	addedDEF{ get; set;}
		private int	addedAVO{ get; set;}
		private int	addedSPD{ get; set;}

		#endregion
		//=========================================================
		//【パブリックメソッド】
		//=========================================================
		#region public method

		//コンストラクタ
		public DragonData(){
			// Sets defaults only: the master lookups stay null and the four ability slots stay
			// empty. A factory, InitializeAbilities or OnLoad is needed before stats are read.
			ID         = 0;
			IDStr      = string.Empty;
			rank       = 0;
			name       = "no name";
			contractTurn = 0;
			race       = MasterEnum.DragonRace.None;
			raceData   = null;
			personality     = MasterEnum.DragonPersonality.None;
			personalityData = null;
			battleResult	= new BattleResult();
			prize			= 0;

			baseHP  	= 0;
			basePOW 	= 0;
			baseHIT 	= 0;
			baseDEF 	= 0;
			baseAVO 	= 0;
			baseSPD 	= 0;

			addedHP  	= 0;
			addedPOW 	= 0;
			addedHIT 	= 0;
			addedDEF 	= 0;
			addedAVO 	= 0;
			addedSPD 	= 0;

			abilities	 = new AbilityData[AbilityMaxNum];
			specials	 = new Specials();
			aiSetID		 = 0;
			contractPeriod = 0;

			// All six multipliers start at 1, so dragons that never pass through Create keep
			// growth from race and personality rates alone. These include enemy, debug, random and
			// BLE-received dragons.
			individualRates = new float[]{1,1,1,1,1,1};
		}


		// 戦歴
		[DataContract][MessagePackObject()]
		public class BattleResult{
			[Key(0)][DataMember] public int totalBattle{ get; set;} //総試合数
			[Key(1)][DataMember] public int totalWin{ get; set;} //総勝利数

			public BattleResult(){}
			/// <summary>
			/// Copies both counters from src field by field; src must not be null.
			/// </summary>
			public void Set(BattleResult src){
				totalBattle = src.totalBattle;
				totalWin   = src.totalWin;
			}
		}


		[DataContract][MessagePackObject()]
		public class AbilityData{
			/// <summary>
			/// The ability ID is kept as an ObscuredShort, and the read-only ID property casts it
			/// back to the enum. data and kindData are master lookups filled by OnLoad and are not
			/// stored.
			/// </summary>
			[Key(0)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort __ID = (short)0;
			[IgnoreMember][IgnoreDataMember] public MasterEnum.Ability ID{get{ return (MasterEnum.Ability)((short)__ID); } }
			[IgnoreMember][IgnoreDataMember] public MasterData.Ability data;
			[IgnoreMember][IgnoreDataMember] public MasterData.AbilityKind kindData;

			public AbilityData(){ }

			/// <summary>
			/// Returns at once when the ID is unchanged, so data and kindData are not reloaded
			/// then. Otherwise it stores the new ID and reloads the master records. By default it
			/// then recomputes bonuses on GameData.current.currentDragon, whichever dragon holds
			/// this entry. InitializeAbilities passes false and sums bonuses itself.
			/// </summary>
			public void Change(MasterEnum.Ability newID, bool withInitializeAddedStatus = true){
				if (ID == newID)
					return;

				__ID = (short)newID;
				OnLoad();
				if(withInitializeAddedStatus){
					GameData.current.currentDragon.InitializeAddedStatus();
				}
			}

			//シリアライズ後に読み込む処理
			public void OnLoad(){
				// kindData is looked up from data.kind, so data has to be loaded first.
				data = MasterData.Ability.Select(ID);
				kindData  = MasterData.AbilityKind.Select(data.kind);
			}
		}

		[DataContract][MessagePackObject()]
		public class Specials{
			/// <summary>
			/// Three special IDs kept as ObscuredShort, with mstAry holding the matching master
			/// records at the same indexes. LoadMasterData keeps the two arrays in step after every
			/// change.
			/// </summary>
			[Key(0)][DataMember] public CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[] __ary = new CodeStage.AntiCheat.ObscuredTypes.ObscuredShort[3];
			[IgnoreMember][IgnoreDataMember] public MasterData.Special[] mstAry = new MasterData.Special[3];
			[IgnoreMember][IgnoreDataMember] public int Length{get{ return __ary.Length; } }
			[IgnoreMember][IgnoreDataMember] public MasterEnum.Special this[int i]{
				get{
					// An out-of-range index throws ArgumentException carrying the index and the
					// length.
					if (i < 0 || i >= __ary.Length)
						throw new ArgumentException("意料外的Index i:" + i + ", len:" + __ary.Length);
					return (MasterEnum.Special)((short)__ary[i]);
				}
			}

			public Specials(){ }
			public void Set(MasterEnum.Special[] setAry){
				// Copies only the overlapping prefix. With a two-element setAry, slots 0 and 1
				// change and slot 2 keeps its old ID; then every master record is reloaded.
				int min = Mathf.Min(this.__ary.Length, setAry.Length);
				for(int i=0; i < min; ++i){
					this.__ary[i] = (short)setAry[i];
				}
				LoadMasterData();
			}

			/// <summary>
			/// Has no bounds check of its own. mstAry holds current records only after Set, Change
			/// or OnLoad has run LoadMasterData.
			/// </summary>
			public MasterData.Special GetData(int slot){
				return mstAry[slot];
			}

			/// <summary>
			/// Replaces the ID in one slot and reloads master data; an equal ID returns without
			/// reloading.
			/// </summary>
			public void Change(MasterEnum.Special newID, int oldSlot){
				if ((short)__ary[oldSlot] == (short)newID)
					return;

				__ary[oldSlot] = (short)newID;
				LoadMasterData();
			}

			/// <summary>
			/// Replaces only the first slot that holds oldID. If no slot holds it, nothing changes.
			/// </summary>
			public void Change(MasterEnum.Special oldID, MasterEnum.Special newID){
				for(int i=0; i < __ary.Length; ++i){
					if((short)__ary[i] == (int)oldID){
						Change(newID, i);
						break;
					}
				}
			}

			//シリアライズ後に読み込む処理
			public void OnLoad(){
				LoadMasterData();
			}

			/// <summary>
			/// Reloads all three master records, not just a changed slot, so mstAry matches __ary
			/// after each call.
			/// </summary>
			private void LoadMasterData(){
				for(int i=0; i < __ary.Length; ++i){
					 mstAry[i] = MasterData.Special.Select((MasterEnum.Special)((short)__ary[i]));
				}
			}
		}


		/// <summary>
		/// ステータス値の取得
		/// </summary>
		public int[] GetStatusValues(){
			// Effective stats in HP, POW, HIT, DEF, AVO, SPD order, each base plus ability bonus
			// floored at 1. For example, baseHP 10 with addedHP -15 gives 1.
			return new int[]{ HP, POW, HIT, DEF, AVO, SPD };
		}

		/// <summary>
		/// ベースステータス値の取得
		/// </summary>
		/// <returns>ステータス値</returns>
		public int[] GetBaseStatusValues(){
			return new int[]{ baseHP, basePOW, baseHIT, baseDEF, baseAVO, baseSPD };
		}

		/// <summary>
		/// 追加ステータス値の取得
		/// </summary>
		/// <returns>ステータス値</returns>
		public int[] GetAddedStatusValues(){
            // These are the bonus sums from InitializeAddedStatus and stay zero until it runs.
            return new int[]{ addedHP, addedPOW, addedHIT, addedDEF, addedAVO, addedSPD };
        }

		/// <summary>
		/// ベースステータス値の設定
		/// </summary>
        public void SetBaseStatusValues(int[] setValues){

			// setValues must hold at least six values in HP, POW, HIT, DEF, AVO, SPD order. Each
			// stat reports achievement progress only when the new value is higher than the stored
			// one, checked before the assignment. With baseHP 300, a setValues[0] of 320 reports
			// 320, while 280 is stored with no report.
			if(baseHP  < setValues[0])
				AchievementUtil.SetProgress(MasterEnum.AchievementKind.HP,  setValues[0]);	//実績進捗
			baseHP  = setValues[0];

            if(basePOW < setValues[1])
				AchievementUtil.SetProgress(MasterEnum.AchievementKind.POW, setValues[1]);	//実績進捗
			basePOW = setValues[1];

            if(baseHIT < setValues[2])
				AchievementUtil.SetProgress(MasterEnum.AchievementKind.HIT, setValues[2]);	//実績進捗
			baseHIT = setValues[2];

            if(baseDEF < setValues[3])
				AchievementUtil.SetProgress(MasterEnum.AchievementKind.DEF, setValues[3]);	//実績進捗
            baseDEF = setValues[3];

            if(baseAVO < setValues[4])
				AchievementUtil.SetProgress(MasterEnum.AchievementKind.AVO, setValues[4]);	//実績進捗
            baseAVO = setValues[4];

            if(baseSPD < setValues[5])
				AchievementUtil.SetProgress(MasterEnum.AchievementKind.SPD, setValues[5]);	//実績進捗
            baseSPD = setValues[5];
        }
		

		/// <summary>
		/// 成長ステータス値の取得
		/// </summary>
		/// <returns>ステータス値</returns>
		public int[] GetGrowStatusValues(){
            // Each growth value is race rate × personality rate × individual multiplier, truncated
            // by the int cast: 10 × 1.1 × 0.95 = 10.45 gives 10. Needs raceData and
            // personalityData set.
            return new int[]{ 
				(int)(raceData.HPRate  * personalityData.hpRate  * individualRates[0]), 
				(int)(raceData.POWRate * personalityData.powRate * individualRates[1]), 
				(int)(raceData.HITRate * personalityData.hitRate * individualRates[2]), 
				(int)(raceData.DEFRate * personalityData.defRate * individualRates[3]), 
				(int)(raceData.AVORate * personalityData.avoRate * individualRates[4]), 
				(int)(raceData.SPDRate * personalityData.spdRate * individualRates[5]) 
			};
        }


		/// <summary>
		/// ターンを一定数増加させる
		/// </summary>
		public void IncreaseTurn(int addNum = 1){
			// Clamped at contractPeriod: turn 9, period 10 and addNum 3 give 10. The global total
			// turn count still rises by exactly one per call, whatever addNum is and whether the
			// clamp applied.
			contractTurn = Mathf.Min(contractTurn + addNum, contractPeriod);
			AchievementUtil.SetProgress(MasterEnum.AchievementKind.Turn, contractTurn);	//実績進捗

			GameData.current.totalTurn++;
		}

		/// <summary>
		/// 最大契約期間を一定数増加させる
		/// </summary>
		/// <param name="turn"></param>
		public void AddMaxTurn(int turn){
			// Caps the contract at 70 turns, then refreshes the footer display, so
			// FooterUICtrl.instance must exist when this runs.
			contractPeriod = Mathf.Min(contractPeriod + turn, 70);
			
			FooterUICtrl.instance.UpdateTurnDisplay();
		}

		/// <summary>
		/// 残りTurnを返す
		/// </summary>
		/// <returns></returns>
		public int GetRemainTurn(){
			return contractPeriod - contractTurn;
		}


		/// <summary>
		/// 習得した技の数を返す
		/// </summary>
		/// <returns></returns>
		public int GetLearnedAiblityNum(){
			int num =0;
			for(int i=0; i < abilities.Length; ++i){
				// Slots whose ID is None are not counted; every slot must be non-null.
				if(abilities[i].ID == MasterEnum.Ability.None)
					continue;
				num++;
			}
			return num;
		}


		/// <summary>
		/// 習得したスペシャルの数を返す
		/// </summary>
		/// <returns></returns>
		public int GetLearnedSpecialNum(){
			int num =0;
			for(int i=0; i < specials.Length; ++i){
				// Counts through the indexer, skipping None IDs.
				if(specials[i] == MasterEnum.Special.None)
					continue;
				num++;
			}
			return num;
		}


		//デバッグ用
		public override string ToString(){
			// Reads ability slots 0 to 3 and special slots 0 to 2 directly, so it needs a fully
			// initialized dragon.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("ID:" + ID);
			sb.AppendLine("rank:" + rank);
			sb.AppendLine("name:" + name);
			sb.AppendLine("contractTurn:" + contractTurn);
			sb.AppendLine("race: " + race);
			sb.AppendLine("personality: " + personality);
			sb.AppendLine("totalBattle: " + battleResult.totalBattle);
			sb.AppendLine("totalWin: "    + battleResult.totalWin);
			sb.AppendLine("prize: "       + prize);
			sb.AppendLine("baseHP: "  + baseHP);
			sb.AppendLine("basePOW: " + basePOW);
			sb.AppendLine("baseHIT: " + baseHIT);
			sb.AppendLine("baseDEF: " + baseDEF);
			sb.AppendLine("baseAVO: " + baseAVO);
			sb.AppendLine("baseSPD: " + baseSPD);
			sb.AppendLine("abi0: " + abilities[0].ID);
			sb.AppendLine("abi1: " + abilities[1].ID);
			sb.AppendLine("abi2: " + abilities[2].ID);
			sb.AppendLine("abi3: " + abilities[3].ID);
			sb.AppendLine("sp0: " + specials[0]);
			sb.AppendLine("sp1: " + specials[1]);
			sb.AppendLine("sp2: " + specials[2]);
			sb.AppendLine("aiSet: " + aiSetID);
			sb.AppendLine("contractPeriod: " + contractPeriod);

			sb.AppendLine("contractDate: " + contractDate);


			return sb.ToString();
		}


		/// <summary>
		/// BLE用のバイナリデシリアライズ
		/// </summary>
		public static DragonData DeserializeForBLE(BinaryReader reader){
			// Reads fields in exactly the order SerializeForBLE writes them: the name as a
			// length-prefixed string and everything else as 32-bit ints, so the two methods must
			// change together. individualRates and contractDate are not carried and keep their
			// constructor defaults.
			DragonData data = new DragonData();
			 data.ID = reader.ReadInt32();
			 data.rank = reader.ReadInt32();
			 data.name = reader.ReadString();
			 data.contractTurn = reader.ReadInt32();
			 data.race = (MasterEnum.DragonRace)reader.ReadInt32();
			 data.personality = (MasterEnum.DragonPersonality)reader.ReadInt32();
			 data.battleResult.totalBattle = reader.ReadInt32();
			 data.battleResult.totalWin   = reader.ReadInt32();
			 data.prize = reader.ReadInt32();
			 data.baseHP = reader.ReadInt32();
			 data.basePOW = reader.ReadInt32();
			 data.baseHIT = reader.ReadInt32();
			 data.baseDEF = reader.ReadInt32();
			 data.baseAVO = reader.ReadInt32();
			 data.baseSPD = reader.ReadInt32();
			MasterEnum.Ability[] abilitIDs = new MasterEnum.Ability[DragonData.AbilityMaxNum];
			abilitIDs[0] = (MasterEnum.Ability)reader.ReadInt32();
			abilitIDs[1] = (MasterEnum.Ability)reader.ReadInt32();
			abilitIDs[2] = (MasterEnum.Ability)reader.ReadInt32();
			abilitIDs[3] = (MasterEnum.Ability)reader.ReadInt32();
			data.InitializeAbilities(abilitIDs);
			MasterEnum.Special[] specialIDs = new MasterEnum.Special[3];
			specialIDs[0] = (MasterEnum.Special)reader.ReadInt32();
			specialIDs[1] = (MasterEnum.Special)reader.ReadInt32();
			specialIDs[2] = (MasterEnum.Special)reader.ReadInt32();
			data.specials.Set(specialIDs);
			 data.aiSetID = reader.ReadInt32();
			 data.contractPeriod = reader.ReadInt32();
			// Fills IDStr and the race, personality, ability and special lookups that the stream
			// does not carry, then rebuilds the added stats.
			data.OnLoad();
			return data;
		}


		/// <summary>
		/// BLE用のバイナリシリアライズ
		/// </summary>
		public static void SerializeForBLE(BinaryWriter writer, DragonData data){
			// The write order here sets the binary layout that DeserializeForBLE reads back.
			// contractTurn and contractPeriod go out as full ints even though each is stored in a
			// single signed byte.
			writer.Write(data.ID);
			writer.Write(data.rank);
			writer.Write(data.name);
			writer.Write(data.contractTurn);
			writer.Write((int)data.race);
			writer.Write((int)data.personality);
			writer.Write(data.battleResult.totalBattle);
			writer.Write(data.battleResult.totalWin);
			writer.Write(data.prize);
			writer.Write(data.baseHP);
			writer.Write(data.basePOW);
			writer.Write(data.baseHIT);
			writer.Write(data.baseDEF);
			writer.Write(data.baseAVO);
			writer.Write(data.baseSPD);
			writer.Write((int)data.abilities[0].ID);
			writer.Write((int)data.abilities[1].ID);
			writer.Write((int)data.abilities[2].ID);
			writer.Write((int)data.abilities[3].ID);
			writer.Write((int)data.specials[0]);
			writer.Write((int)data.specials[1]);
			writer.Write((int)data.specials[2]);
			writer.Write(data.aiSetID);
			writer.Write(data.contractPeriod);
		}


		//シリアライズ後に読み込む処理
		public void OnLoad(){
			// Abilities load their master data before InitializeAddedStatus runs, because it reads
			// abilities[i].data. Reversing these steps would sum from null or stale records.
			IDStr       = ID.ToString("D4");
			raceData       = MasterData.DragonRace.Select(race);
			personalityData     = MasterData.DragonPersonality.Select(personality);

			for(int i=0; i < abilities.Length; ++i){
				abilities[i].OnLoad();
			}

			specials.OnLoad();
			InitializeAddedStatus();
		}


        /// <summary>
        /// 竜の作成(新規作成)
        /// </summary>
		public static DragonData Create(MasterEnum.DragonRace race){
			DragonData data = new DragonData();
			
			 // ID is the race enum value, so every new dragon of one race gets the same ID.
			 data.ID   		= (int)race;
			 data.IDStr  	= data.ID.ToString("D4");
			 data.rank 		= 0;
			 data.name 		= string.Empty;
			 data.race      = race;

			//種族毎の特性値を取得
			MasterData.DragonRace raceData = MasterData.DragonRace.Select(data.race);
			 data.raceData = raceData;

			//個体差係数を算出
			float randomRateParcent = raceData.randomRate/100f;
			// randomRate is a percentage: 10 gives 0.1, so each of the six multipliers is drawn
			// from 0.9 to 1.1.
			for(int i=0; i < data.individualRates.Length; ++i){
				data.individualRates[i] = UnityEngine.Random.Range(1-randomRateParcent, 1+randomRateParcent);
			}

			//性格の決定
			int personalityNum  = MasterData.DragonPersonality.recoards.Length;
			// Integer Random.Range excludes the maximum, so the pick is a record index from 1 to
			// personalityNum - 1 and record 0 is never chosen.
			int randomPersonality = UnityEngine.Random.Range(1, personalityNum);
			 data.personality     = MasterData.DragonPersonality.recoards[randomPersonality].id;
			 data.personalityData = MasterData.DragonPersonality.recoards[randomPersonality];

			//初期値算出
			 data.baseHP  = Utility.RoundToInt(raceData.HP  * data.individualRates[0]);
			 // Each base stat is the race value scaled by its own multiplier and rounded; race HP
			 // 100 with rate 1.05 gives 105.
			 data.basePOW = Utility.RoundToInt(raceData.POW * data.individualRates[1]);
			 data.baseHIT = Utility.RoundToInt(raceData.HIT * data.individualRates[2]);
			 data.baseDEF = Utility.RoundToInt(raceData.DEF * data.individualRates[3]);
			 data.baseAVO = Utility.RoundToInt(raceData.AVO * data.individualRates[4]);
			 data.baseSPD = Utility.RoundToInt(raceData.SPD * data.individualRates[5]);
			
			
			//アビリティの初期化
			 data.InitializeAbilities(raceData.abilities);

			//スペシャル初期化
			 data.specials.Set(raceData.specials);

			 data.aiSetID  = 0;

			//契約期間を算出
			 int additionalTurn = (int)GameData.current.additionalTurn;	//契約期間に追加する回数
			// The contract is the race base plus the bonus from GameData, capped at 50: 40 + 15
			// gives 50. Create does not call OnLoad; it sets IDStr, raceData and personalityData
			// itself, and InitializeAbilities builds the added stats.
			data.contractPeriod = Mathf.Min(raceData.contractPeriod + additionalTurn, 50);
			return data;
		}


        /// <summary>
        /// 竜の作成(敵)
        /// </summary>
		public static DragonData CreateFromEnemy(MasterEnum.Enemy enemy){
			// Stats, abilities, specials, personality and AI set come straight from the enemy
			// master record with no randomness, and contractPeriod is 0.
			MasterData.Enemy mstEnemy = MasterData.Enemy.Select(enemy);	//敵Master
			DragonData retData = new DragonData();
			 retData.ID   = (int)mstEnemy.race;
			 retData.IDStr  = retData.ID.ToString("D4");
			 retData.rank = 0;
			 retData.name = mstEnemy.name;
			 retData.race = mstEnemy.race;
			 retData.raceData = MasterData.DragonRace.Select(retData.race);

			 retData.personality     = mstEnemy.personality;
			 retData.personalityData = MasterData.DragonPersonality.Select(retData.personality);

			 //初期値算出
			 retData.baseHP  = mstEnemy.HP;
			 retData.basePOW = mstEnemy.POW;
			 retData.baseHIT = mstEnemy.HIT;
			 retData.baseDEF = mstEnemy.DEF;
			 retData.baseAVO = mstEnemy.AVO;
			 retData.baseSPD = mstEnemy.SPD;
			
			//アビリティの初期化
			retData.InitializeAbilities(mstEnemy.abilities);

			//スペシャル初期化
			retData.specials.Set(mstEnemy.specials);

			//AI設定
			retData.aiSetID  = mstEnemy.aiSetID;

			retData.contractPeriod = 0;
			return retData;
		}


        /// <summary>
        /// 竜の作成(デバック用敵ドラゴン)
        /// </summary>
		public static DragonData DebugCreate(string debugDragonID){
			// Works like CreateFromEnemy, but reads a debug master record looked up by string ID,
			// which also supplies the rank.
			MasterData.DebugDragonData debugDragonData = MasterData.DebugDragonData.Select(debugDragonID);	//デバック用敵ドラゴン
			
			DragonData data = new DragonData();
			 data.ID   = (int)debugDragonData.race;
			 data.IDStr  = data.ID.ToString("D4");
			 data.rank = debugDragonData.rank;
			 data.name = debugDragonData.name;
			 data.race = debugDragonData.race;
			 data.raceData = MasterData.DragonRace.Select(data.race);

			 data.personality     = debugDragonData.personality;
			 data.personalityData = MasterData.DragonPersonality.Select(data.personality);

			 //初期値算出
			 data.baseHP  = debugDragonData.HP;
			 data.basePOW = debugDragonData.POW;
			 data.baseHIT = debugDragonData.HIT;
			 data.baseDEF = debugDragonData.DEF;
			 data.baseAVO = debugDragonData.AVO;
			 data.baseSPD = debugDragonData.SPD;
			
			//アビリティの初期化
			 data.InitializeAbilities(debugDragonData.abilities);

			//スペシャル初期化
			 data.specials.Set(debugDragonData.specials);

			//AI設定
			 data.aiSetID  = debugDragonData.aiSetID;

			data.contractPeriod = 0;
			return data;
		}


		/// <summary>
		/// ランダムで竜データを生成。(ブリードで大量発生させる時用)
		/// </summary>
		/// <returns></returns>
		public static DragonData CreateRandom(int randomSeed){
			// Seeds Unity's global random state, so the same seed with the same master tables
			// yields the same dragon. The order of the Random calls below defines that result, and
			// other code using Random later continues from this seeded state.
			UnityEngine.Random.InitState(randomSeed);

		//種族
			//存在する種族をリストアップ
			List<MasterEnum.DragonRace> existList = new List<MasterEnum.DragonRace>();
			MasterData.DragonRace[] allRaces = MasterData.DragonRace.recoards;
			for(int i=0; i < allRaces.Length; ++i){
				// Records whose id is None are left out of each candidate list.
				if(allRaces[i].id == MasterEnum.DragonRace.None)
					continue;
				existList.Add(allRaces[i].id);
			}

			//ランダムで種族(ID)を決める
			MasterEnum.DragonRace   		race	 = existList[UnityEngine.Random.Range(0, existList.Count)];

		//性格
			List<MasterEnum.DragonPersonality> existPList = new List<MasterEnum.DragonPersonality>();
			MasterData.DragonPersonality[] allPersolities = MasterData.DragonPersonality.recoards;
			for(int i=0; i < allPersolities.Length; ++i){
				if(allPersolities[i].id == MasterEnum.DragonPersonality.None)
					continue;
				existPList.Add(allPersolities[i].id);
			}

			//ランダムで性格(ID)を決める
			MasterEnum.DragonPersonality	personality	= existPList[UnityEngine.Random.Range(0, existPList.Count)];


		//アビリティ
			List<MasterEnum.AbilityKind> existAbEffectList = new List<MasterEnum.AbilityKind>();
			// Four indexes from MakeRandomIndices pick four ability kinds, kept distinct per its
			// own comment. Each kind is then paired with a random value from 1 to 3 (integer Range
			// excludes 4) in MasterData.Ability.Select.
			MasterData.AbilityKind[] allAbilityEffectT = MasterData.AbilityKind.recoards;
			for(int i=0; i < allAbilityEffectT.Length; ++i){
				if(allAbilityEffectT[i].id == MasterEnum.AbilityKind.None)
					continue;
				existAbEffectList.Add(allAbilityEffectT[i].id);
			}

			//重複しないようにインデックスを決める
			int[] indices = Utility.MakeRandomIndices(0, existAbEffectList.Count, 4);
				


		//スペシャル
			HashSet<int> existSpecialKindSet = new HashSet<int>();
			// The HashSet keeps one entry per special kind. It is then copied to sList so the
			// three random indexes can address it.
			MasterData.Special[] allSpecial = MasterData.Special.recoards;
			for(int i=0; i < allSpecial.Length; ++ i){
				if(allSpecial[i].id == MasterEnum.Special.None)
					continue;
				existSpecialKindSet.Add(allSpecial[i].kind);
			}

			//重複しないようにインデックスを決める
			int[] sIndices = Utility.MakeRandomIndices(0, existSpecialKindSet.Count, 3);
			List<int> sList = new List<int>(existSpecialKindSet);


			//データ生成
			DragonData data = new DragonData();
			 data.ID   = (int)race;
			 data.IDStr  = data.ID.ToString("D4");
			 data.rank = 0;
			 data.name = "Random";
			 data.race = race;
			 data.raceData = MasterData.DragonRace.Select(data.race);

			 data.personality     = personality;
			 data.personalityData = MasterData.DragonPersonality.Select(data.personality);

			 //初期値算出
			 data.baseHP  = UnityEngine.Random.Range(400, AppConst.StatusMaxValueArray[0]);
			 // Integer Random.Range excludes the upper bound, so each base stat runs from its
			 // fixed floor up to one below the matching AppConst maximum.
			 data.basePOW = UnityEngine.Random.Range(500, AppConst.StatusMaxValueArray[1]);
			 data.baseHIT = UnityEngine.Random.Range(400, AppConst.StatusMaxValueArray[2]);
			 data.baseDEF = UnityEngine.Random.Range(200, AppConst.StatusMaxValueArray[3]);
			 data.baseAVO = UnityEngine.Random.Range(200, AppConst.StatusMaxValueArray[4]);
			 data.baseSPD = UnityEngine.Random.Range(400, AppConst.StatusMaxValueArray[5]);
			
			//アビリティの初期化
			var ab1 = MasterData.Ability.Select(existAbEffectList[indices[0]], UnityEngine.Random.Range(1, 4));
			var ab2 = MasterData.Ability.Select(existAbEffectList[indices[1]], UnityEngine.Random.Range(1, 4));
			var ab3 = MasterData.Ability.Select(existAbEffectList[indices[2]], UnityEngine.Random.Range(1, 4));
			var ab4 = MasterData.Ability.Select(existAbEffectList[indices[3]], UnityEngine.Random.Range(1, 4));
			data.InitializeAbilities(new MasterEnum.Ability[]{ ab1.id, ab2.id, ab3.id, ab4.id });

			//スペシャル初期化
			var s1 = MasterData.Special.Select(sList[sIndices[0]], UnityEngine.Random.Range(1, 4));
			var s2 = MasterData.Special.Select(sList[sIndices[1]], UnityEngine.Random.Range(1, 4));
			var s3 = MasterData.Special.Select(sList[sIndices[2]], UnityEngine.Random.Range(1, 4));
			data.specials.Set(new MasterEnum.Special[]{ s1.id, s2.id, s3.id });

			//AI設定
			data.aiSetID  = 801;	//ランダム生成ドラゴン用

			// Random dragons get a contract of zero turns.
			data.contractPeriod = 0;
			return data;
		}

		/// <summary>
		/// アビリティを初期化する
		/// </summary>
		/// <param name="abilityIDs"></param>
		public void InitializeAbilities(MasterEnum.Ability[] abilityIDs){
			// abilityIDs must have at least four entries. Each slot gets a fresh AbilityData, and
			// Change is passed false so it leaves GameData's current dragon alone. OnLoad follows
			// because Change returns without loading master data when the ID equals the fresh
			// entry's default of 0, and bonuses are summed once at the end.
			for(int i=0; i < DragonData.AbilityMaxNum; ++i){
				abilities[i]		= new DragonData.AbilityData();
				abilities[i].Change(abilityIDs[i], false);
				abilities[i].OnLoad();
			}
			InitializeAddedStatus();
		}

        /// <summary>
        /// Recomputes the six bonus totals from scratch: it resets them to zero, then adds each
        /// non-None ability's master add values. For example, abilities giving +20 and -5 HP leave
        /// addedHP at 15; every slot and its data must already be loaded.
        /// </summary>
        private void InitializeAddedStatus()
        {
			addedHP = 0;
			addedPOW = 0;
			addedHIT = 0;
			addedDEF = 0;
			addedAVO = 0;
			addedSPD = 0;

			for (int i = 0; i < abilities.Length; ++i)
			{
				if (abilities[i].ID == MasterEnum.Ability.None)
					continue;
				var mstAb = abilities[i].data;
				addedHP += mstAb.addHP;
				addedPOW += mstAb.addPOW;
				addedHIT += mstAb.addHIT;
				addedDEF += mstAb.addDEF;
				addedAVO += mstAb.addAVO;
				addedSPD += mstAb.addSPD;
			}
		}
		#endregion
	}
}
