/*
 * Holds a player's possessions: rods in a list, stackable items keyed by item id, generated maps
 * in a capped list, the contract item placed at each position, and a ring buffer of map UIDs.
 * Items of the map category never stack, since AddItem turns each unit into a new MapData through
 * AddMap, while contract-category items also claim their position if it is free. Initialize seeds
 * a new inventory. OnLoad must run after deserialization so the ring buffer exists and each rod
 * rebuilds its cached master data and help text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MessagePack;
using System.Runtime.Serialization;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


namespace App
{
	[MessagePackObject(true)]
	public class Inventory
	{
		/// <summary>
		/// Capacity of the map UID ring buffer; once 1000 UIDs are stored, each new one overwrites
		/// the oldest slot.
		/// </summary>
		const int MapBlackListSize = 1000;

		public List<Rod>										_rodList		= new List<Rod>();
		public Dictionary<int, Item>							_itemDict		= new Dictionary<int, Item>();
		public List<MapData>									_mapList		= new List<MapData>();
		public Dictionary<int, MasterEnum.ContractItem>			_contractItemByPosition = new Dictionary<int, MasterEnum.ContractItem>();

		/// <summary>
		/// No field initializer, so this stays null until Initialize or OnLoad builds it;
		/// AddMapBlackList needs one of them to have run first.
		/// </summary>
		public MapFixedFIFO										_sharedMapBlackList;

		#region for local

		public void Initialize()
		{
			AddRod(MasterEnum.Rod.Rod_0001);
			AddItem(MasterEnum.Item.Item_0701, 1);

			_sharedMapBlackList = new MapFixedFIFO(MapBlackListSize);
		}

		public void OnLoad()
		{
			// Deserialized data can leave the buffer null; it is then recreated empty at full
			// capacity.
			if(_sharedMapBlackList == null) {
				_sharedMapBlackList = new MapFixedFIFO(MapBlackListSize);
			}

			for(int i = 0, iEnd = _rodList.Count; i < iEnd; ++i) {
				// Rods rebuild their help text and effect cache here because those fields are not
				// serialized.
				_rodList[i].OnLoad();
			}
		}

		#endregion

		#region item

		public MasterData.Item AddItem(MasterEnum.Item id, int num = 1)
		{
			var mstItem = MasterData.Item.Select(id);
			// Unknown ids add nothing and return null.
			if(mstItem == null) { return null; }

			if(mstItem.category == MasterEnum.ItemCategory.ItemCategory_Map) {
				// Each unit becomes its own MapData, so num 3 appends three maps, and AddMap may
				// drop the oldest ones along the way.
				for(int i = 0; i < num; ++i) {
					MasterEnum.MapCategory	mapCategory;
					MapLevel				mapLevel;
					Utility.MakeMapCategoryAndLevel(id, out mapCategory, out mapLevel);

					MapData mapData = Utility.CreateMapData(mapCategory, mapLevel);
					AddMap(mapData);
				}

			} else {
				var item = GetItem(id);
				// The count is clamped to 0..999, so 995 plus 10 stores 999, and a negative num
				// never takes it below zero.
				item.num = Mathf.Clamp(item.num + num, 0, 999);

				if(mstItem.category == MasterEnum.ItemCategory.ItemCategory_Contract) {
					var mstContractItem = MasterData.ContractItem.Select(mstItem.id);
					if(mstContractItem != null) {
						// The first contract item added for a position claims it; later ones leave
						// the mapping unchanged, unlike PutContractItem, which overwrites.
						if(!_contractItemByPosition.ContainsKey(mstContractItem.position)) {
							_contractItemByPosition.Add(mstContractItem.position, mstContractItem.id);
						}
					} else {
						Debug.LogError("AddItem: ContractItem.Select not found. mstItem.Id:" + mstItem.id);
					}
				}
			}

			return mstItem;
		}

		/// <summary>
		/// Never returns null: a missing id gets a fresh entry with count 0 and the new mark set,
		/// and that entry stays in the dictionary.
		/// </summary>
		public Item GetItem(MasterEnum.Item id)
		{
			Item item;
			if(!_itemDict.TryGetValue((int)id, out item)) {
				item = new Item();
				item.ID = id;
				item.num = 0;
				item.newMark = true;
				_itemDict.Add((int)id, item);
			}
		   
			return item;
		}

		/// <summary>
		/// Unlike GetItem, this does not create an entry for an unknown id.
		/// </summary>
		public int GetItemNum(MasterEnum.Item id)
		{
			Item item;
			if(!_itemDict.TryGetValue((int)id, out item)) {
				return 0;
			}
		   
			return item.num;
		}

		#endregion

		#region rod

		public void AddRod(MasterEnum.Rod id)
		{
			if(id == MasterEnum.Rod.None) { return; }
			// A rod id already in the list is ignored, so each normal rod appears at most once.
			if(ExistsRodForShop(id)) { return; }
			// Ultimate rods are built by CreateUltimateRod and added through the AddRod(Rod)
			// overload, which does no checks.
			if(MasterData.Rod.IsUltimateRod(id)) {
				Debug.LogError("UltimateRod不会经由AddRod，而是追加至专用清单中。");
				return;
			}

			Rod rodData = new Rod();
			rodData.ID		= id;
			rodData.newMark = true;

			rodData.OnLoad();
			
			_rodList.Add(rodData);
		}

		public void AddRod(Rod rodData)
		{
			_rodList.Add(rodData);
		}

		public int RodNum()
		{
			return _rodList.Count;
		}

		public int GetUltimateRodNum()
		{
			int total = 0;
			for(int i = 0, iEnd = _rodList.Count; i < iEnd; ++i) {
				if(_rodList[i].mstRod.ultimateRod) {
					++total;
				}
			}
			return total;
		}

		public bool ExistsRodForShop(MasterEnum.Rod id)
		{
			return GetRodIndexForShop(id) >= 0;
		}

		public int GetRodIndexForShop(MasterEnum.Rod id)
		{
			for(int i = 0, iEnd = _rodList.Count; i < iEnd; ++i) {
				if(_rodList[i].ID == id) { return i; }
			}
			return -1;
		}

		public Rod GetRodForShop(MasterEnum.Rod id)
		{
			int index = GetRodIndexForShop(id);
			if(index < 0) { return null; }
			return _rodList[index];
		}

		/// <summary>
		/// Rolls two effects for an ultimate rod. Each draw weights every master effect except None
		/// by its ratio and picks one with LotteryByRateArray; the second draw also skips the first
		/// pick's category, so the two effects come from different categories. The rod is returned
		/// without being added to _rodList.
		/// </summary>
		public static Rod CreateUltimateRod(MasterEnum.Rod id)
		{
			Rod rodData = new Rod();
			rodData.ID = id;
			rodData.newMark = true;

			rodData.__effects = new MasterEnum.RodEffect[2];
			int prevPositiveEff = -1;
			for(int iPositive = 0; iPositive < rodData.__effects.Length; ++iPositive) {
				List<int> rateList = new List<int>();
				List<MasterData.RodEffect> candidateList = new List<MasterData.RodEffect>();
				int total = 0;

				foreach(var mstEff in MasterData.RodEffect.recoards) {
					if(mstEff.id == MasterEnum.RodEffect.None) { continue; }
					if(mstEff.category == prevPositiveEff) { continue; }
					rateList.Add(mstEff.ratio);
					candidateList.Add(mstEff);
					total += mstEff.ratio;
				}
				int effIndexLottery = Utility.LotteryByRateArray<int[]>(rateList.ToArray(), total);

				var select = candidateList[effIndexLottery];
				rodData.__effects[iPositive] = select.id;
				prevPositiveEff = select.category;

			}
			
			rodData.OnLoad();
			return rodData;
		}

		[DataContract]
		[MessagePackObject(false)]
		public class Rod
		{
			#region member

			[DataMember]
			[Key(0)]
			public MasterEnum.Rod ID { get; set; }

			[Obsolete("You mustn't use directoly")]
			[DataMember]
			[Key(2)]
			public MasterEnum.RodEffect[]	__effects = null;

			[DataMember]
			[Key(1)]
			public bool						newMark { get; set; }

			/// <summary>
			/// Runtime caches, not serialized; OnLoad fills _mstEffects and _helpText for ultimate
			/// rods.
			/// </summary>
			MasterData.RodEffect[]			_mstEffects = null;
			MasterData.Rod					_mstRod = null;
			string							_helpText = null;
			
			[IgnoreDataMember]
			[IgnoreMember]
			public MasterEnum.RodEffect[] effects { get { return __effects == null ? mstRod.effects : __effects; } }

			[IgnoreDataMember]
			[IgnoreMember]
			public MasterData.RodEffect[] mstEffects { get { return _mstEffects == null ? mstRod.mstEffects : _mstEffects; } }

			[IgnoreDataMember]
			[IgnoreMember]
			public MasterData.Rod mstRod { get { return _mstRod ?? (_mstRod = MasterData.Rod.Select(ID)); } }

			[IgnoreDataMember]
			[IgnoreMember]
			public virtual string helpText { get { return _helpText == null ? mstRod.helpText : _helpText; } }

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("(Ultimate ID:{0}, new:{1}", ID, newMark);
				if(effects != null) {
					for(int i = 0; i < effects.Length; ++i) {
						sb.AppendFormat(", eff{0}:{1}", i, effects[i]);
					}
				}
				sb.AppendLine(")");
				return sb.ToString();
			}
			#endregion

			public void OnLoad()
			{
				if(mstRod.ultimateRod) {
					// The master name on one line, then text built from this rod's effects and
					// rarity; MakeHelpText also returns the matching effect records into
					// _mstEffects.
					_helpText = string.Format("{0}\n{1}", mstRod.name, MasterData.Rod.MakeHelpText(effects, mstRod.rare, out _mstEffects));
				}
			}


			public static Rod Create(MasterEnum.Rod rodID)
			{
				Rod data = new Rod();
				data.ID = rodID;
				data.newMark = true;
				data.OnLoad();
				return data;
			}

			/// <summary>
			/// Reads the layout SerializeForBLE writes: an int32 rod id, an int32 effect count,
			/// then that many int32 effect ids.
			/// </summary>
			public static Rod DesirializeForBLE(System.IO.BinaryReader reader)
			{
				Rod rod = new Rod();

				rod.ID = (MasterEnum.Rod)reader.ReadInt32();

				if(!rod.mstRod.ultimateRod) {
					// Ordinary rods read the count only to stay aligned with the stream.
					reader.ReadInt32();
					rod.__effects = null;
				} else {
					int effectCount = reader.ReadInt32();
					if(effectCount < 0) {
						throw new System.IO.InvalidDataException("Invalid rod effect count: " + effectCount);
					}
					var effectList = new List<MasterEnum.RodEffect>();
					for(int i = 0; i < effectCount; ++i) {
						effectList.Add((MasterEnum.RodEffect)reader.ReadInt32());
					}
					rod.__effects = effectList.ToArray();
				}

				rod.OnLoad();

				return rod;
			}

			/// <summary>
			/// Ordinary rods write a count of 0 and no effects, taking 8 bytes; an ultimate rod
			/// with two effects takes 16.
			/// </summary>
			public static void SerializeForBLE(System.IO.BinaryWriter writer, Rod data)
			{
				writer.Write((int)data.ID);

				if(data.mstRod.ultimateRod) {
					writer.Write(data.__effects.Length);
					for(int i = 0, iEnd = data.__effects.Length; i < iEnd; ++i) {
						writer.Write((int)data.__effects[i]);
					}
				} else {
					writer.Write(0);
				}
			}
		}
		#endregion

		#region accessory

		public void AddAccessory(MasterEnum.Accessory id)
		{
			AddItem(MasterData.Item.ConvertID(id), 1);
		}

		public bool HasAccessory(MasterEnum.Accessory id)
		{
			return GetItemNum(MasterData.Item.ConvertID(id)) > 0;
		}

		#endregion

		#region item

		[DataContract]
		[MessagePackObject(false)]
		public class Item
		{
			[DataMember]
			[Key(0)]
			public MasterEnum.Item ID { get; set; }

			[DataMember]
			[Key(1)]
			public ObscuredShort __num = ObscuredShort.Create(0);

			[IgnoreDataMember]
			[IgnoreMember]
			public int num { get { return (short)__num; } set { __num = (short)value; } }

			[DataMember]
			[Key(2)]
			public bool newMark { get; set; }
		}

		#endregion

		#region map

		#region for local

		/// <summary>
		/// Removes the oldest map before appending once 60 are held, so the 61st add drops index 0.
		/// </summary>
		public void AddMap(MapData mapData)
		{
			const int kMapMaxNum = 60;
			if(_mapList.Count == kMapMaxNum) {
				Debug.LogFormat("_mapList.Count == AppConst.MapMaxNum, drop oldest map: " + _mapList[0]);
				_mapList.RemoveAt(0);
			}

			_mapList.Add(mapData);
		}

		public MapData FindMapData(String UID)
		{
			for(int i = 0, iEnd = _mapList.Count; i < iEnd; ++i) {
				if(_mapList[i].UID == UID) {
					return _mapList[i];
				}
			}
			return null;
		}
		#endregion

		#region for both

		public void RemoveMapData(string UID)
		{
			for(int i = 0; i < _mapList.Count; ++i) {
				if(_mapList[i].UID != UID) { continue; }

				_mapList.RemoveAt(i);
			}
		}

		public void AddMapBlackList(string UID)
		{
			_sharedMapBlackList.Add(UID);
		}

		/// <summary>
		/// A UID counts as listed if it is a map currently held or appears in the ring buffer.
		/// </summary>
		public bool CheckMapBlackList(string UID)
		{
			for(int i = 0, iEnd = _mapList.Count; i < iEnd; ++i) {
				if(_mapList[i].UID == UID) {
					return true;
				}
			}

			if(_sharedMapBlackList.Contains(UID)) {
				return true;
			}

			return false;
		}

		public bool ExistsNewMap()
		{
			for(int i = 0, iEnd = _mapList.Count; i < iEnd; ++i) {
				if(_mapList[i].newMark) {
					return true;
				}
			}

			return false;
		}


		#endregion
		#endregion


		#region contract item

		public MasterEnum.ContractItem GetPutContractItem(int position)
		{
			MasterEnum.ContractItem id;
			if(_contractItemByPosition.TryGetValue(position, out id)) {
				return id;
			}
			return MasterEnum.ContractItem.None;
		}

		public bool IsPutContractItem(MasterEnum.Item id)
		{
			var mstContract = MasterData.ContractItem.Select(id);
			if(mstContract == null) { return false; }
			return mstContract.id == GetPutContractItem(mstContract.position);
		}

		public void PutContractItem(MasterEnum.Item id)
		{
			var mstContract = MasterData.ContractItem.Select(id);
			if(mstContract == null) { return; }
			// Unlike AddItem, this replaces whatever item held the position.
			_contractItemByPosition[mstContract.position] = mstContract.id;
		}

		#endregion

		#region class


		/// <summary>
		/// Fixed-size ring buffer of UIDs, serialized with its head and count so its position
		/// survives save and load.
		/// </summary>
		[MessagePackObject(true)]
		public class MapFixedFIFO
		{
			public string[]		_uidArray;
			public int			_head;
			public int			_count;

			public MapFixedFIFO() { }	//msgpack
			public MapFixedFIFO(int size)
			{
				_uidArray = new string[size];
			}

			public void Add(string uid)
			{
				// _head is the next slot to write and wraps to 0; with size 1000, the 1001st add
				// rewrites slot 0, leaving _head at 1 and _count at 1000.
				_uidArray[_head] = uid;
				_head = (_head + 1) % _uidArray.Length;
				_count = Mathf.Min(_count + 1, _uidArray.Length);
			}

			public bool Contains(string uid)
			{
				// Scans slots 0 to _count-1, which before wrapping are exactly the written slots
				// and afterwards are all slots.
				for(int i = 0; i < _count; ++i) {
					if(_uidArray[i] == uid) { return true; }
				}
				return false;
			}
		}

		#endregion
	}
}
