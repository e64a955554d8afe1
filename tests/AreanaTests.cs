using System;
using System.Reflection;
using App;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AreanaTests
    {
        static BLESystem.PlayerData Player(int seed)
        {
            var data = new BLESystem.PlayerData();
            data.dragon = new PvPMember.DragonInfo { data = DragonData.CreateRandom(seed), date = new DateTime(2026, 1, 2) };
            data.rod = Inventory.Rod.Create(App.MasterEnum.Rod.Rod_0001);
            data.sex = 1;
            return data;
        }

        // PvP: what one phone sends over the air is what the other reads.
        [Fact]
        public void PlayerDataRoundTrip()
        {
            var sent = Player(7);
            var read = BLESystem.PlayerData.CreateFrom(sent.ToByteArray());
            Assert.False(read.missmatchedVer);
            Assert.Equal(sent.dragon.data.race, read.dragon.data.race);
            Assert.Equal(sent.dragon.data.baseHP, read.dragon.data.baseHP);
            Assert.Equal(sent.dragon.date, read.dragon.date);
            Assert.Equal(sent.rod.ID, read.rod.ID);
            Assert.Equal(1, read.sex);

            sent.version = AppConst.PvPNetDataVersion + 1;
            Assert.True(BLESystem.PlayerData.CreateFrom(sent.ToByteArray()).missmatchedVer);
            Assert.Null(BLESystem.PlayerData.CreateFrom(new byte[] { 0, 0, 0, 0, 1 }));
        }

        // The host's room: one guest at a time; a guest whose heartbeat stops has left.
        [Fact]
        public void HostRoomTakesOneGuestUntilItsHeartbeatStops()
        {
            BLEHostSystem.CreateInstance();
            var host = BLEHostSystem.instance;
            bool ready = false;
            BLESystem.PlayerData joined = null;
            int left = 0;
            host.CreateRoom(new BLEHostSystem.CreateRoomParam(Player(1), () => ready = true, p => joined = p, () => left++));
            Assert.True(ready);

            var write = typeof(BLEHostSystem).GetMethod("OnWriteCharacteristic", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string, BLESystem.CharacteristicID, byte[]> guest = (central, id, data) =>
                write.Invoke(host, new object[] { central, BLESystem.GetCharacteristicUUID(id), data });
            var guestData = Player(2).ToByteArray();

            guest("A", BLESystem.CharacteristicID.JoinReq, BitConverter.GetBytes(11));
            guest("B", BLESystem.CharacteristicID.JoinReq, BitConverter.GetBytes(22));
            guest("B", BLESystem.CharacteristicID.GuestData, guestData);
            Assert.Null(joined);
            guest("A", BLESystem.CharacteristicID.GuestData, guestData);
            Assert.NotNull(joined);

            for (int i = 0; i < 6 * 30; i++) Engine.Frame();
            Assert.Equal(1, left);
            BLESystem.DestroyInstance();
        }
    }
}
