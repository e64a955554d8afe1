/*
 * Tracks an open state for each ADV entry and each ADV location, keyed by integer id. Both maps
 * are serialized with MessagePack integer keys and DataContract. Initialize creates empty maps and
 * fills them through OnLoad. IsOpened reads the states, OpenNew and Unopen change single entries,
 * and Reset returns entries to Unopen by skill level. OpenNew and Reset index the maps directly,
 * so OnLoad must have added every master id first.
 */
using System.Collections.Generic;
using MsgPack = MessagePack;
using System.Runtime.Serialization;
using App.MasterData;


namespace App {

	[MsgPack.MessagePackObject(false)]
	[DataContractAttribute]
	public class ADVOpenData {

		#region DataMember
		[DataMember]
		[MsgPack.Key(0)]
		public Dictionary<int, Status> statusOfLocations { get; set; }
		[DataMember]
		[MsgPack.Key(1)]
		public Dictionary<int, Status> statusOfADVs { get; set; }
		
		/// <summary>
		/// Declaration order matters: IsOpened counts every value from OpenEffect upward as opened.
		/// </summary>
		public enum Status {
			Unopen,
			OpenEffect,
			NewMark,
			Open,
		}
		#endregion

		public void Initialize () {
			this.statusOfLocations		=	new Dictionary<int, Status>();
			this.statusOfADVs		=	new Dictionary<int, Status>();

			OnLoad();
		}
		
		/// <summary>
		/// Fills gaps without wiping saved states. Entries with BSkillLevel 1, and their locations,
		/// are always set to Open. Any other ADV id or location id is added as Unopen only when it
		/// has no entry yet.
		/// </summary>
		public void OnLoad () {
			for(int i = 0; i < MasterData.ADV.recoards.Length; i += 1) {
				var adv	=	MasterData.ADV.recoards[i];
				if (adv.BSkillLevel == 1) {
					this.statusOfADVs[(int)adv.id]		=	Status.Open;
					this.statusOfLocations[(int)adv.location]	=	Status.Open;
				} else {
					if (this.statusOfADVs.ContainsKey ((int)adv.id) == false) {
						this.statusOfADVs[(int)adv.id]		=	Status.Unopen;
					}
						
				}
			}
			for(int i = 0; i < ADVLocation.recoards.Length; i += 1) {
				var location	=	ADVLocation.recoards[i];
				if (this.statusOfLocations.ContainsKey ((int)location.id) == false) {
					this.statusOfLocations[(int)location.id]		=	Status.Unopen;
				}
			}
		}

		public bool IsOpened (MasterEnum.ADV advID) {
			Status status;
			if (statusOfADVs.TryGetValue ((int)advID, out status)) {
				// OpenEffect, NewMark and Open count as opened; Unopen, or an id missing from the
				// map, does not.
				return (status >= Status.OpenEffect);
			}
			return	false;
		}
		public bool IsOpened (MasterEnum.ADVLocation advLocID) {
			Status status;
			if (this.statusOfLocations.TryGetValue ((int)advLocID, out status)) {
				return (status >= Status.OpenEffect);
			}
			return	false;
		}

		/// <summary>
		/// Returns false and changes nothing unless the entry is Unopen. The entry's location then
		/// moves from Unopen to OpenEffect or from Open to NewMark; OpenEffect and NewMark are
		/// kept.
		/// </summary>
		public bool OpenNew (MasterEnum.ADV advID) {
			if (this.statusOfADVs[(int)advID] != Status.Unopen) {
				return false;
			}
			this.statusOfADVs[(int)advID]	=	Status.OpenEffect;
			var adv = MasterData.ADV.Select (advID);
			
			var locStatus	=	this.statusOfLocations[(int)adv.location];
			switch (locStatus) {
			case Status.Unopen:		locStatus = Status.OpenEffect;	break;
			case Status.OpenEffect:	break;
			case Status.NewMark:	break;
			case Status.Open:		locStatus = Status.NewMark;		break;
			}
			this.statusOfLocations[(int)adv.location]	=	locStatus;
			return true;
		}
		public void Unopen (MasterEnum.ADVLocation advLocID) {
			var advs	=	MasterData.ADV.Select (advLocID);
			for(int i = 0; i < advs.Count; i += 1) {
				this.statusOfADVs[(int)advs[i].id]	=	Status.Unopen;
			}
			this.statusOfLocations[(int)advLocID]		=	Status.Unopen;
		}
		
		
		/// <summary>
		/// Sets to Unopen each ADV entry whose id is not 0 and whose BSkillLevel is above 1 and at
		/// most skillLevel. For skillLevel 3, levels 2 and 3 go back, while level 1 and level 4
		/// stay. Location states are left unchanged.
		/// </summary>
		public void Reset (int skillLevel) {
			for(int i = 0; i < MasterData.ADV.recoards.Length; i += 1) {
				var adv	=	MasterData.ADV.recoards[i];
				if ((int)adv.id == 0) {
					continue;
				}
				if (adv.BSkillLevel > skillLevel) {
					continue;
				}
				if (adv.BSkillLevel == 1) {
					continue;
				}
				MasterEnum.ADV advID = adv.id;
				if (this.statusOfADVs[(int)advID] == Status.Unopen) {
					continue;
				}
				this.statusOfADVs[(int)advID]			=	Status.Unopen;
			}
		}
	}
}
