using System;
using System.IO;
using App;
using App.MasterEnum;
using UnityEngine;
using Xunit;

namespace Tests
{
    // The save through GameDataManager: MessagePack with the generated formatters, CRC32 and Crypt, in Application.persistentDataPath.
    public class SaveDataTests
    {
        static string NewDataFolder()
        {
            // Each call gives a new random folder, so the saves of different tests never meet.
            return Path.Combine(Path.GetTempPath(), "save-test-" + Path.GetRandomFileName());
        }

        // Loads the save of the folder (a new game when there is none), as system setup does (the game is started once).
        internal static void Load(string data)
        {
            // The game is started only once per process; later loads only switch the data path and
            // reload.
            if (GameData.current == null)
                Player.Program.Run(new[] { "--data", NewDataFolder() }, new StringReader(""));
            Engine.dataPath = data;
            var routine = GameDataManager.instance.CoLoadGameData();
            // CoLoadGameData is a coroutine, pumped here to its end with no frames in between.
            while (routine.MoveNext()) { }
        }

        // The scene that BootScene goes to with a new game (SystemFlag_GameInit set) as setup leaves it.
        static SceneName Boot(Action<GameData> setup)
        {
            Load(NewDataFolder());
            // The flag is set before setup runs, so a setup can clear it again (the Prologue
            // case).
            SystemFlagData.SetFlag(SystemFlag.SystemFlag_GameInit, true);
            setup(GameData.current);
            new GameObject("BootScene").AddComponent<BootScene>();
            // 180 frames give BootScene time to pick its scene and change to it.
            Player.Program.Frames(30 * 6);
            return SceneSystem.GetCurrentSceneName();
        }

        [Fact]
        public void NewGameIsSavedAndLoadedBack()
        {
            var data = NewDataFolder();
            Load(data);
            var game = GameData.current;
            Assert.Equal(1, (int)game.breederData.level);
            Assert.Equal(1, game.inventory.GetItemNum(Item.Item_0701));
            game.AddMoney(1234);
            game.breederData.sex = Sex.Female;
            game.storyProgress = StoryProgress.PlayAdv;
            // The flag is part of the save, so it is checked after the reload.
            SystemFlagData.SetFlag(SystemFlag.SystemFlag_GameInit, true);
            GameData.Save();

            Load(data);
            var loaded = GameData.current;
            // A different instance shows that the data came from the file, not from the object
            // still in memory.
            Assert.NotSame(game, loaded);
            Assert.Equal(1234, loaded.GetMoney());
            Assert.Equal(Sex.Female, loaded.breederData.sex);
            Assert.Equal(StoryProgress.PlayAdv, loaded.storyProgress);
            Assert.True(SystemFlagData.GetFlag(SystemFlag.SystemFlag_GameInit));
            Assert.Equal(1, loaded.inventory.GetItemNum(Item.Item_0701));
            // After loading, the equipped rod is the same instance as the inventory's first rod,
            // not a copy.
            Assert.Same(loaded.inventory._rodList[0], loaded.breederData.equipRod);
        }

        // The limit counts the bought gold too; spending takes the free gold first.
        [Fact]
        public void MoneyStopsAtTheLimitAndBoughtGoldIsSpentLast()
        {
            Load(NewDataFolder());
            var game = GameData.current;
            PurchaseData.current.AddMoney(100);
            // With 100 bought, free gold can only reach MaxMoney - 100, because the total is
            // capped.
            game.AddMoney(AppConst.MaxMoney);
            Assert.Equal(AppConst.MaxMoney, game.GetMoney());

            // Spending MaxMoney - 50 takes all MaxMoney - 100 free gold, then 50 of the bought
            // 100, leaving 50 bought.
            game.ConsumeMoney((int)AppConst.MaxMoney - 50);
            Assert.Equal(50, game.GetMoney());
            Assert.Equal(50L, (long)PurchaseData.current.__money);
            Assert.False(game.IsMoneyEnought(51));
        }

        // A damaged file fails its CRC32 and is not read: the game starts anew.
        [Fact]
        public void DamagedSaveIsNotRead()
        {
            var data = NewDataFolder();
            Load(data);
            GameData.current.AddMoney(500);
            GameData.Save();
            var path = Path.Combine(data, GameDataManager.GameDataFileName);
            var bytes = File.ReadAllBytes(path);
            // Flipping every bit of the first byte changes the content, so the stored CRC32 no
            // longer matches.
            bytes[0] ^= 0xFF;
            File.WriteAllBytes(path, bytes);

            Load(data);
            // A money of 0 rather than the saved 500 shows that the damaged file was dropped for a
            // new game.
            Assert.Equal(0, GameData.current.GetMoney());
        }

        // In the tutorial BootScene goes to the scene of its step; at first launch to the Prologue; after the tutorial to the Garden.
        [Fact]
        public void BootRoutesByTheSave()
        {
            // Each Boot starts from its own new folder, so one route's setup never leaks into the
            // next.
            Assert.Equal(SceneName.Areana, Boot(game => game.storyProgress = StoryProgress.SelectEnemy));
            Assert.Equal(SceneName.Prologue, Boot(game => SystemFlagData.SetFlag(SystemFlag.SystemFlag_GameInit, false)));
            Assert.Equal(SceneName.Garden, Boot(game => game.storyProgress = StoryProgress.DoneTutorial));
        }
    }
}
