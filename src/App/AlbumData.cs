/*
 * Keeps the album part of the save: a capped history of dragons and the set of unlocked persons,
 * with the subset still flagged as new. Each history entry gets a random uid and the local time.
 * OnLoad must run after deserialization so that every stored DragonData gets its own OnLoad.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MessagePack;
using UnityEngine;


namespace App
{

	[MessagePackObject(keyAsPropertyName: true)]
	public class AlbumData
	{
		[DataContract]
		[MessagePackObject]
		public class DragonInfo
		{
			[DataMember, Key(0)]
			public int uid;

			[Key(1), DataMember]
			public DragonData data;

			[Key(2), DataMember]
			public DateTime date;
		}

		private const int MaxHistory = 40;

		public bool newPerson;

		public List<DragonInfo> dragonHistory = new List<DragonInfo>();
		public HashSet<int> unlockPersonByID = new HashSet<int>();  //パーソンマスタの解放一覧のリスト
		public HashSet<int> newMarkPersonByID = new HashSet<int>();	//解放された新しいパーソンのリスト


		public AlbumData()
		{
		}

		public void OnLoad()
		{
			for (int i = 0; i < dragonHistory.Count; ++i) {
				dragonHistory[i].data.OnLoad();
			}
		}

		public DragonInfo AddDragon( DragonData data )
		{
			var si = new DragonInfo();
			si.uid = UnityEngine.Random.Range( 0, int.MaxValue );
			si.data = data;
			si.date = DateTime.Now;
			
			// Trims from the front, where the oldest entries sit, so the list holds 39 before the
			// append. At 40 entries one is removed, and at 45 six are removed; either way 40
			// remain afterwards.
			if ( dragonHistory.Count >= MaxHistory ) {
				dragonHistory.RemoveRange( 0, dragonHistory.Count - MaxHistory + 1 );
			}
			dragonHistory.Add( si );

			return si;
		}

		public bool IsHistoryFull()
		{
			return dragonHistory.Count == MaxHistory;
		}


		public void AddPerson(App.MasterEnum.Person person)
		{
			// HashSet.Add returns true only on a first unlock, so repeat calls never mark a person
			// as new again; newPerson is set only here.
			if(unlockPersonByID.Add((int)person))
			{
				newMarkPersonByID.Add((int)person);
				this.newPerson = true;
			}
		}

		public bool IsOpen(App.MasterEnum.Person person)
		{
			return unlockPersonByID.Contains((int)person);
		}

		public bool IsNew(App.MasterEnum.Person person)
		{
			return newMarkPersonByID.Contains((int)person);
		}

		public bool UnsetNew(App.MasterEnum.Person person)
		{
			return newMarkPersonByID.Remove((int)person);
		}

	}

}
