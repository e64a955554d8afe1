/*
 * Keeps one PvP dragon record per race, keyed by the race's integer value, and lets callers test
 * for, fetch or replace it. Register wraps a DragonData with the current local time and its battle
 * counts, then clears the dragon-select UI cache if that UI exists. OnLoad calls OnLoad on each
 * stored dragon's data. DragonInfo also has a binary form written and read in one fixed field
 * order.
 */
using System;
using System.Collections.Generic;

namespace App
{
    [MessagePack.MessagePackObject(true)]
    public class PvPMember
    {
        /// <summary>
        /// The key is the DragonRace cast to int, so each race holds at most one record.
        /// </summary>
        public Dictionary<int, DragonInfo> dragonByRace = new Dictionary<int, DragonInfo>();

        public PvPMember()
        {
        }

        public void Initialize()
        {
        }

        public void OnLoad()
        {
            foreach (var it in this.dragonByRace.Values)
            {
                it.data.OnLoad();
            }
        }

        public bool IsExists(MasterEnum.DragonRace race)
        {
            return this.dragonByRace.ContainsKey((int)race);
        }

        public DragonInfo Get(MasterEnum.DragonRace race)
        {
            DragonInfo retVal;
            // A race with no record gives null rather than an exception.
            if (this.dragonByRace.TryGetValue((int)race, out retVal) == true)
            {
                return retVal;
            }

            return null;
        }

        public void Register(DragonData data, DragonData.BattleResult battleResult)
        {
            var dragonInfo = new DragonInfo();
            dragonInfo.data = data;
            dragonInfo.date = DateTime.Now;
            // A fresh BattleResult is kept even when battleResult is null, so the stored record
            // never has a null battleResult.
            dragonInfo.battleResult = new DragonData.BattleResult();
            if (battleResult != null)
            {
                dragonInfo.battleResult.Set(battleResult);
            }

            // The indexer replaces an earlier record of the same race instead of throwing on the
            // duplicate.
            this.dragonByRace[(int)data.race] = dragonInfo;
            if (UIDragonSelect.instance != null)
            {
                UIDragonSelect.instance.ClearCache();
            }
        }

        [System.Runtime.Serialization.DataContract]
        [MessagePack.MessagePackObject(false)]
        public class DragonInfo
        {
            public DragonInfo()
            {
                // Lets DesirializeForBLE assign the counts on battleResult right after
                // construction.
                battleResult = new DragonData.BattleResult();
            }

            [field: System.Runtime.Serialization.DataMemberAttribute()]
            [field: MessagePack.Key(0)]
            public DragonData data;

            [field: MessagePack.Key(1)]
            [field: System.Runtime.Serialization.DataMemberAttribute()]
            public DateTime date;

            [System.Runtime.Serialization.DataMemberAttribute()]
            [MessagePack.Key(2)]
            public DragonData.BattleResult battleResult { get; set; }

            public static DragonInfo DesirializeForBLE(System.IO.BinaryReader reader)
            {
                var retVal = new DragonInfo();
                retVal.data = DragonData.DeserializeForBLE(reader);
                // The date is rebuilt from ticks alone, so its Kind comes back as Unspecified.
                retVal.date = new DateTime(reader.ReadInt64());
                retVal.battleResult.totalBattle = reader.ReadInt32();
                retVal.battleResult.totalWin = reader.ReadInt32();
                return retVal;
            }

            /// <summary>
            /// The order must match DesirializeForBLE: data, date ticks as Int64, then total
            /// battles and total wins as Int32.
            /// </summary>
            public static void SerializeForBLE(System.IO.BinaryWriter writer, DragonInfo data)
            {
                DragonData.SerializeForBLE(writer, data.data);
                writer.Write(data.date.Ticks);
                writer.Write(data.battleResult.totalBattle);
                writer.Write(data.battleResult.totalWin);
            }
        }
    }
}
