/*
 * Holds one map record that MessagePack (integer keys 0 to 7) and DataContract can both serialize,
 * with the master IDs, share flag and usable count kept in obscured types. The two factories build
 * a record from int master IDs. They differ only in where the UID comes from and in the earn
 * reason they set, and both start the record with one use and the new mark on.
 */
using System.Linq;
using MessagePack;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Runtime.Serialization;

namespace App {
	[DataContract]
	[MessagePackObject(false)]
	public class MapData {
		[Key(0)][DataMember]public string UID { get; set; }
		[Key(1)][DataMember]public MasterEnum.MapCategory category { get; set; }
		[Key(2)][DataMember]public MapLevel level { get; set; }
		[Key(3)][DataMember]public ObscuredShort[] masterIDs;
		[Key(4)][DataMember]public MapEarnReason earnReason { get; set; }
		[Key(5)][DataMember]public ObscuredBool shared = ObscuredBool.Create(false);
		/// <summary>
		/// Backing store for usableCount, and the member that is actually serialized, since both
		/// serializers ignore usableCount. In the default unchecked context the setter's cast keeps
		/// only the low 16 bits, so 40000 would be stored as -25536.
		/// </summary>
		[Key(6)][DataMember]public ObscuredShort __usableCount = ObscuredShort.Create(0);
		[IgnoreMember][IgnoreDataMember]public int usableCount {
			get { return __usableCount; }
			set { __usableCount = (short)value; }
		}

		[Key(7)][DataMember]public bool newMark { get; set; }

		public static MapData CreateByADV(MasterEnum.MapCategory category_, MapLevel level_, int[] masterIDs_ ) {
			var rec = new MapData();
			rec.UID = RandomIDGenerator.GetBase62(6);
			rec.category = category_;
			rec.level = level_;
			// Each int ID is narrowed to short the same way, and a null masterIDs_ throws when its
			// Length is read.
			rec.masterIDs = new ObscuredShort[ masterIDs_.Length ];
			for ( var i = 0 ; i < masterIDs_.Length ; ++i ) { rec.masterIDs[i] = (short)masterIDs_[i]; }
			rec.earnReason = MapEarnReason.ADV;
			rec.shared = false;

			//無条件で使用回数を1に
			rec.usableCount = 1;

			rec.newMark = true;
			return rec;
		}

		public static MapData CreateByShare(string UID, MasterEnum.MapCategory category_, MapLevel level_, int[] masterIDs_ ) {
			var rec = new MapData();
			// Unlike CreateByADV, the UID is taken from the caller unchanged, so a shared map
			// keeps the identity it was given.
			rec.UID = UID;
			rec.category = category_;
			rec.level = level_;
			rec.masterIDs = new ObscuredShort[ masterIDs_.Length ];
			for ( var i = 0 ; i < masterIDs_.Length ; ++i ) { rec.masterIDs[i] = (short)masterIDs_[i]; }
			rec.earnReason = MapEarnReason.Share;
			rec.shared = false;

			//無条件で使用回数を1に
			rec.usableCount = 1;

			rec.newMark = true;
			return rec;
		}

		public int GetMasterID( int index ) { return masterIDs[index]; }

		public override string ToString() {
			return string.Format(
				"UID:{0}, category:{1}, level:{2}, masterIDs:({3}), earnReason:{4}, shared:{5}, usableCount:{6}, newMark:{7}",
				UID, category, level, string.Join(", ", masterIDs.Select(x=>x.ToString() ).ToArray()),
				earnReason, shared, usableCount, newMark
			);
		}

		/// <summary>
		/// Without a category row passed in, it looks one up from this.category. The level prints
		/// as its integer, so a level of 3 gives "&lt;name&gt; Lv.3".
		/// </summary>
		public string MakeName( MasterData.MapCategory mstCategory = null ){
			if( mstCategory == null ){
				mstCategory = MasterData.MapCategory.Select(this.category);
			}
			return string.Format("{0} Lv.{1}",mstCategory.name, (int)this.level);
		}
	}
}
