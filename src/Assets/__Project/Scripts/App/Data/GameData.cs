using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;
using System.Runtime.Serialization;

namespace App
{
	/// <summary>
	/// セーブデータを格納したクラス.
	/// </summary>
	[DataContract]
    [MessagePackObject()]
	public class GameClock
	{
		[IgnoreDataMember][IgnoreMember] public DateTime now {
			get {
				var systemNow = DateTime.Now;
				if ( systemNow.Ticks < __lastDateTimeTicks){
					return new DateTime(__lastDateTimeTicks);
				}

				__lastDateTimeTicks = systemNow.Ticks;

				return systemNow;
			}
		}

		public static DateTime Now { get { return GameData.current.clock.now; } }

		[DataMember]
		[Key(0)]
		public ObscuredLong __lastDateTimeTicks = 0;
	}
}
