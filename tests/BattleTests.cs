using System;
using System.IO;
using App;
using App.AutoBattlePrepare;
using App.Battle;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BattleTests
    {
        // One auto battle as AutoBattlePrepareCtrl starts it; returns the battle's CRC once the battle is back in AutoBattlePrepare.
        static uint AutoBattle(int seed)
        {
            var sp = BattleCtrl.startParam;
            sp._playerDraonData = DragonData.CreateRandom(11);
            sp._enemyDragonDataArray = new[] { DragonData.CreateRandom(12) };
            sp._playerRod = Inventory.Rod.Create(App.MasterEnum.Rod.Rod_0001);
            sp._enemyRod = Inventory.Rod.Create(App.MasterEnum.Rod.Rod_0001);
            sp._autoBattle = true;
            sp._randomSeed = seed;
            sp._sceneCaller = BattleSceneCaller.AutoBattlePrepare;
            sp._playerCharaID = AppPath.ShortFilename_PlayerCharaSPA(Sex.Male);
            sp._enemyCharaID = AppPath.ShortFilename_PlayerCharaSPA(Sex.Female);
            AutoBattlePrepareCtrl.previousBattleCRC = 0;
            SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(SceneName.Battle, true);
            for (int i = 0; i < 30 * 600 && (i < 60 || SceneSystem.GetCurrentSceneName() != SceneName.AutoBattlePrepare); i++) Engine.Frame();
            return AutoBattlePrepareCtrl.previousBattleCRC;
        }

        // A battle runs to its winner, and the same seed gives the same battle.
        [Fact]
        public void SameSeedGivesSameBattle()
        {
            Player.Program.Run(new[] { "--data", Path.Combine(Path.GetTempPath(), "battle_" + Guid.NewGuid()) }, new StringReader(""));
            uint first = AutoBattle(777);
            Assert.NotEqual(0u, first);
            Assert.Equal(first, AutoBattle(777));
        }
    }
}
