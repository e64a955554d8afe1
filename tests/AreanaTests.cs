/*
 * Runs the game end to end through the Player program and checks what it printed and left in
 * GameData.current. Save builds a save the way the game does and returns its data folder; Play
 * runs the Player on that folder with scripted input lines and returns the captured output.
 * NewWorld has to run between these steps: it destroys every root object of the previous run and
 * clears the system setup flag, so the next run starts from nothing and reads the save back.
 * Dispose restarts the app on a fresh empty folder after each test. The last two tests skip the
 * Player and call the PvP data encoding and the host room's write handler directly.
 */
using System;
using System.IO;
using System.Reflection;
using App;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so every test ends with
    /// a restart, while all tests share the one static engine world and GameData.current.
    /// </summary>
    public class AreanaTests : IDisposable
    {
        // After each test the app is started anew on a new save, as the other tests expect to find it.
        public void Dispose()
        {
            // Cleared first, so the restart does not find the finished test's objects still in the
            // world.
            NewWorld();
            // A random folder under the temp path holds no save, and the empty reader supplies no
            // input lines.
            Player.Program.Run(new[] { "--data", Path.Combine(Path.GetTempPath(), "areana-test-" + Path.GetRandomFileName()) }, new StringReader(""));
        }

        // A save with a contracted dragon at the given story point, made as the game makes one; edit changes it before it is saved.
        internal static string Save(StoryProgress story, Action<GameData> edit = null)
        {
            NewWorld();
            App.MasterData.MasterDataExtension.Preprocess();
            // This folder is what Save returns and what Play later passes as --data.
            Engine.dataPath = Path.Combine(Path.GetTempPath(), "areana-test-" + Path.GetRandomFileName());
            var manager = GameDataManager.instance ?? new GameObject("GameDataManager").AddComponent<GameDataManager>();
            // CoLoadGameData is an iterator: calling MoveNext until it returns false runs the load
            // right away, with no frames in between. An IEnumerator it yields is not itself
            // stepped by this loop.
            var routine = manager.CoLoadGameData();
            while (routine.MoveNext()) { }
            var game = GameData.current;
            // These defaults are set before edit runs, so a test's edit can override any of them.
            game.currentDragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            game.currentDragonPvPBattleResult = new DragonData.BattleResult();
            game.storyProgress = story;
            SystemFlagData.SetFlag(App.MasterEnum.SystemFlag.SystemFlag_GameInit, true);
            if (edit != null) edit(game);
            GameData.Save();
            // The world is cleared after saving, so Play starts the Player from nothing and loads
            // this save from disk.
            NewWorld();
            return Engine.dataPath;
        }

        // Ends every object of an earlier run, so that the Player starts the app anew (system setup and loading the save included).
        internal static void NewWorld()
        {
            if (SystemObject.instance != null) Utility.SetEventSystemEanble(true, Utility.EventSystemSetEnableLayer.Everyone);
            // Only root objects are destroyed, and each takes its children with it.
            // DestroyImmediate removes them at once, not at the end of a frame, so they are gone
            // before the next run starts.
            foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>())
                if (go.transform.parent == null) UnityEngine.Object.DestroyImmediate(go);
            // Cleared so that the next Player run repeats the system setup as well.
            SystemObject.systemSetupDone = false;
        }

        // Runs the Player on the save with the player's input lines; returns what it printed.
        internal static string Play(string data, params string[] input)
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Output is captured only for this run; finally restores the previous writer even if
            // the Player throws.
            Console.SetOut(output);
            // The input lines are joined with newlines into one reader, one command per line, for
            // example "tap <path>" or "wait 3".
            try { Player.Program.Run(new[] { "--data", data }, new StringReader(string.Join("\n", input))); }
            finally { Console.SetOut(console); }
            // The same output is also written to a file named after the data folder with .log
            // added.
            File.WriteAllText(data + ".log", output.ToString());
            return output.ToString();
        }

        /// <summary>
        /// The first row (page 0, item 0) of the enemy list, shared by the arena and championship
        /// tests.
        /// </summary>
        const string Enemy = "Areana/UIRoot/EnemySelect/win/ScrollRect/InfiniteScroll/Page0/Items/Item0";

        // Arena: rank D, its first opponent, confirm -> battle -> result; a won first clear marks the battle cleared and opens rank C.
        [Fact]
        public void ArenaBattleFromRankSelectToResult()
        {
            // All six base stats are set to 9999 so the battle is won; the checks on cleared
            // battles and the opened rank depend on that win.
            var data = Save(StoryProgress.SelectEnemy, game =>
            {
                var d = game.currentDragon;
                d.baseHP = d.basePOW = d.baseHIT = d.baseDEF = d.baseAVO = d.baseSPD = 9999;
            });
            // The lines follow the screens in order: arena button, first rank, first opponent,
            // next, yes on the confirm dialog, a tutorial message, then the longest wait to let
            // the battle run before the result dialog's OK.
            var log = Play(data, "tap Areana/UIRoot/Default/Mover/AreanaButton",
                "tap Areana/UIRoot/RankSelect/win/RankButton0", "tap " + Enemy, "tap Areana/UIRoot/EnemySelect/win/NextButton",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 3", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "wait 120",
                "tap DialogWindow/DialogCanvas/Root/YesButtonMid", "wait 5");
            // The log prints "[path] text", so this asserts that the first opponent's name label
            // was printed.
            Assert.Contains("[" + Enemy + "/Name] ", log);
            Assert.Contains("ChangeScene Areana ==> Battle", log);
            Assert.Contains("StartScene: Result", log);
            var areana = GameData.current.areanaData;
            // TrueForAll is also true for an empty list, so this check alone does not prove that
            // any battle existed.
            Assert.True(areana.ranks[0].battleList.TrueForAll(b => b.cleared));
            Assert.True(areana.ranks[1].opened);
            Assert.True(GameData.current.GetMoney() > 0);
        }

        // Championship: the current dragon's race category lists its matches; confirm -> battle -> result, the won match cleared.
        [Fact]
        public void ChampionshipBattleOfTheDragonsCategory()
        {
            var data = Save(StoryProgress.DoneTutorial, game =>
            {
                // Opens the category that matches the dragon's race, so its match list has entries
                // to pick from.
                game.championshipData.GetCategory(game.currentDragon.raceData.category).opened = true;
                var d = game.currentDragon;
                d.baseHP = d.basePOW = d.baseHIT = d.baseDEF = d.baseAVO = d.baseSPD = 9999;
            });
            // This time the arena is reached through a footer mode button; the championship then
            // uses the same enemy list path as the arena.
            var log = Play(data, "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_03", "wait 3",
                "tap Areana/UIRoot/Default/Mover/ChampionshipButton", "tap " + Enemy, "tap Areana/UIRoot/EnemySelect/win/NextButton",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 3", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "wait 120");
            Assert.Contains("[" + Enemy + "/Name] ", log);
            Assert.Contains("ChangeScene Areana ==> Battle", log);
            Assert.Contains("StartScene: Result", log);
            var category = GameData.current.championshipData.GetCategory(GameData.current.currentDragon.raceData.category);
            // Exactly one match cleared: the one won in this run.
            Assert.Equal(1, category.GetClearedBattleNum());
        }

        // PvP: dragon select, mode select, a room as host (no other phone: it waits), then search as guest (no room found).
        [Fact]
        public void PvPRoomAsHostThenSearchAsGuest()
        {
            const string mode = "Areana/UIRoot/VsModeSelect/Mover/";
            // Host half: first dragon, create room, wait while no guest joins, close. Guest half:
            // search for a room and wait.
            var log = Play(Save(StoryProgress.DoneTutorial), "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_03",
                "wait 3", "tap Areana/UIRoot/Default/Mover/PvPButton", "wait 2", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "wait 2",
                "tap DragonSelect/Canvas/Mover/Win0/ScrollRect/InfiniteScroll/Page0/Items/Item0", "tap DragonSelect/Canvas/Mover/Win0/NextButton", "wait 2",
                "tap " + mode + "CreateRoomButton", "tap " + mode + "NextButton", "wait 10", "tap Areana/UIRoot/VsRoom/Mover/Win/CloseButton", "wait 2",
                "tap " + mode + "SearchRoomButton", "tap " + mode + "NextButton", "wait 10");
            // The "\n" is needed because "UIChagne => VsRoom" is also the start of "UIChagne =>
            // VsRoomSelect"; without it the later line would satisfy this check too.
            Assert.Contains("UIChagne => VsRoom\n", log);
            Assert.Contains("VsRoom: readyToAcceptJoin", log);
            Assert.Contains("UIChagne => VsRoomSelect", log);
            Assert.Contains("Guest:CoScanRoom: ScanForPeripheralsWithServiceUUIDs", log);
            // Page index 1/1: the room list shows a single page, as no room was found.
            Assert.Contains("[Areana/UIRoot/VsRoomSelect/Mover/Win0/PageIndex] 1/1", log);
            // After closing the room and searching as guest, no host system instance is left.
            Assert.Null(BLEHostSystem.instance);
        }

        // MISC: BGM/SE mute, records, medals, albums (a full history drops its oldest), credits with the rights text, and the replay of a seen tutorial from the tips.
        [Fact]
        public void MISCMenuRecordsAlbumsCreditsTipsAndMutes()
        {
            const string misc = "MISC/UIRoot/";
            var data = Save(StoryProgress.DoneTutorial, game =>
            {
                game.recordData.bredNum = 3;
                // AddDragon returns the entry whose data is renamed, so the entries are named D1
                // to D41 in the order they were added, which the final history check relies on.
                for (var i = 1; i <= 41; i++) game.albumData.AddDragon(DragonData.Create(App.MasterEnum.DragonRace.Race_0101)).data.name = "D" + i;
            });
            // Each panel is opened, a tab switched and then closed; BGM and SE are tapped once
            // each, which mutes both.
            var log = Play(data, "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_04", "wait 3",
                "tap " + misc + "Default/BGM", "tap " + misc + "Default/SE",
                "tap " + misc + "Default/Record", "tap " + misc + "Record/Tabs/Tab1", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap " + misc + "Record/CloseButton",
                "tap " + misc + "Default/Album", "tap " + misc + "AlbumTop/Tabs/Tab1", "tap " + misc + "AlbumTop/CloseButton",
                "tap " + misc + "Default/Credit", "tap " + misc + "Credit/Tabs/Tab1", "tap " + misc + "Credit/CloseButton",
                "tap " + misc + "Default/Tips", "tap " + misc + "Tips/Tabs/Tab4", "tap " + misc + "Tips/Mover/Win/ScrollRect/InfiniteScroll/Page0/Items/Item1",
                "tap " + misc + "Tips/SelectButton");
            Assert.True(GameData.current.muteBGM && GameData.current.muteSE);
            Assert.Contains("[" + misc + "Default/BGM/Stat] off", log);
            // The record's first value item shows the bredNum of 3 set in the save.
            Assert.Contains("[" + misc + "Record/Mover/Win0/Left/ValueItems/Item0] 3 ", log);
            Assert.Contains("[" + misc + "Record/Mover/Win1/ScrollRect/InfiniteScroll/Page0/Items/Item0]", log);
            Assert.Contains("[" + misc + "AlbumTop/Mover/WinPerson/ScrollRect/InfiniteScroll/Page0/Items/Item0]", log);
            Assert.Contains("[" + misc + "Credit/Mover/Win1] MessagePack for C#", log);
            // Tips tab 4, item 1, then select replays that tutorial, so a tutorial is showing at
            // the end.
            Assert.True(StoryUICtrl.instance.showingTutorial);
            var history = GameData.current.albumData.dragonHistory;  // full at 40: the oldest made room for the 41st
            // 41 added into 40 places drops 41 − 40 = 1 entry, so index 0 holds D2 and index 39
            // holds D41.
            Assert.Equal(new[] { "D2", "D41" }, new[] { history[0].data.name, history[39].data.name });
        }

        // Header achievements: 12 wins reach Win levels 1 (100 G) and 2 (200 G); claim one takes level 1 only, claim all then takes level 2.
        [Fact]
        public void AchievementsClaimOneThenClaimAll()
        {
            const string win = "HeaderUI/Achievement/", item = win + "Win/ScrollRect/InfiniteScroll/Page0/Items/Item7";
            // The 12 wins are written into the save through edit, before the app starts.
            var data = Save(StoryProgress.DoneTutorial, game => AchievementUtil.SetProgress(App.MasterEnum.AchievementKind.Win, 12));
            var log = Play(data, "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap HeaderUI/Canvas/Mover1/achievement_button", "wait 2",
                "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap " + item, "tap " + win + "GetButton", "tap DialogWindow/DialogCanvas/Root/YesButtonMid",
                "tap " + win + "AllGetButton", "tap DialogWindow/DialogCanvas/Root/YesButtonMid");
            // After claim one, the footer gold shows 100: only the first level's reward.
            Assert.Contains("[FooterUI/UIRoot/Canvas/Mover/Gold/value] 100\n", log);
            // Claim all then adds the second level's 200: 100 + 200 = 300.
            Assert.Equal(300, GameData.current.GetMoney());
            Assert.True(GameData.current.achievementData.GetProgress(App.MasterEnum.Achievement.Achievement_0802).received);
            Assert.False(GameData.current.achievementData.GetProgress(App.MasterEnum.Achievement.Achievement_0803).received);
        }

        // Purchase: the billing stand-in answers unpaid, so the player sees the failure dialog and gets no gold.
        [Fact]
        public void PurchaseRefusedAsUnpaidAddsNoGold()
        {
            var log = Play(Save(StoryProgress.DoneTutorial), "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap HeaderUI/Canvas/Mover1/purchase_button", "wait 2",
                "tap HeaderUI/Purchase/Win/Item0", "tap HeaderUI/Purchase/GetButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 3");
            // Split('{')[0] keeps the message text up to its first placeholder, so the check does
            // not depend on the value filled in.
            Assert.Contains("[DialogWindow/DialogCanvas/Root/MessageText] " + LTX.PurchaseUI_FailedBuy.Split('{')[0], log);
            Assert.Equal(0, GameData.current.GetMoney());
        }

        // Notifications: starting an expedition schedules its end; arriving (time advanced with gold) cancels it.
        [Fact]
        public void ExpeditionEndNotificationScheduledThenCancelledOnArrival()
        {
            // The added 10000 gold pays for advancing the expedition's time.
            var log = Play(Save(StoryProgress.DoneTutorial, game => game.AddMoney(10000)), "tap InfoMessageUI/Canvas/Tutorial/NextButton",
                "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 3", "tap World/UIRoot/Default/DestIcon_01", "tap World/UIRoot/DetailDialog/win/Courses/Course_0",
                "tap World/UIRoot/DetailDialog/win/NextButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 3",
                "tap ADV/UIRoot/Default/win/AdvanceButton", "tap DialogWindow/DialogCanvas/Root/YesButton");
            // IndexOf gives -1 when the text is missing; ordinal comparison keeps culture rules
            // out of the match.
            var scheduled = log.IndexOf("UTNotifications: notification 1 ", StringComparison.Ordinal);
            Assert.True(scheduled > 0);
            // The search starts at the scheduling line, so the unscheduling has to come after it
            // in the log.
            Assert.True(log.IndexOf("UnscheduleADV", scheduled, StringComparison.Ordinal) > 0);
            Assert.Empty(UTNotifications.Manager.Instance.scheduled);
        }

        // Ads: the ad services are never ready, so AdUtility ends in its error dialog and gives no reward.
        [Fact]
        public void AdEndsInErrorDialogWithoutReward()
        {
            // Play does not clear the world afterwards, so the app stays running for the coroutine
            // below.
            Play(Save(StoryProgress.DoneTutorial));
            // The coroutine only advances as frames are stepped.
            SceneSystem.instance.StartCoroutine(AdUtility.CoShow(500, false));
            // 300 frames are stepped directly, with no input lines.
            Player.Program.Frames(10 * 30);
            Assert.Equal(LTX.Common_ShowAdError, GameObject.Find("DialogWindow/DialogCanvas/Root/MessageText").GetComponent<UnityEngine.UI.Text>().text);
            Assert.False(AdUtility.lastShowAdvertiseGotReward);
            Assert.Equal(0, GameData.current.GetMoney());
        }

        /// <summary>
        /// Fills the fields the round-trip test compares: the dragon and its date, the rod, and
        /// sex.
        /// </summary>
        static BLESystem.PlayerData PvPPlayer(int seed)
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
            var sent = PvPPlayer(7);
            // ToByteArray followed by CreateFrom is the send-and-read path between the two phones.
            var read = BLESystem.PlayerData.CreateFrom(sent.ToByteArray());
            Assert.False(read.missmatchedVer);
            Assert.Equal(sent.dragon.data.race, read.dragon.data.race);
            Assert.Equal(sent.dragon.data.baseHP, read.dragon.data.baseHP);
            Assert.Equal(sent.dragon.date, read.dragon.date);
            Assert.Equal(sent.rod.ID, read.rod.ID);
            Assert.Equal(1, read.sex);

            // A version one above the app's PvP data version must be flagged as mismatched.
            sent.version = AppConst.PvPNetDataVersion + 1;
            Assert.True(BLESystem.PlayerData.CreateFrom(sent.ToByteArray()).missmatchedVer);
            // CreateFrom returns null for these five bytes rather than a record.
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
            // The callbacks record what the room reports: ready, the joined guest's data, and a
            // count of guests that left.
            host.CreateRoom(new BLEHostSystem.CreateRoomParam(PvPPlayer(1), () => ready = true, p => joined = p, () => left++));
            // The ready callback has already run inside CreateRoom, before any frame.
            Assert.True(ready);

            // The handler is private, so it is reached by reflection; the guest lambda calls it as
            // a write from the named central.
            var write = typeof(BLEHostSystem).GetMethod("OnWriteCharacteristic", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string, BLESystem.CharacteristicID, byte[]> guest = (central, id, data) =>
                write.Invoke(host, new object[] { central, BLESystem.GetCharacteristicUUID(id), data });
            var guestData = PvPPlayer(2).ToByteArray();

            // A asks to join before B.
            guest("A", BLESystem.CharacteristicID.JoinReq, BitConverter.GetBytes(11));
            guest("B", BLESystem.CharacteristicID.JoinReq, BitConverter.GetBytes(22));
            guest("B", BLESystem.CharacteristicID.GuestData, guestData);
            // B's data is not taken while A holds the one place, so joined stays null.
            Assert.Null(joined);
            guest("A", BLESystem.CharacteristicID.GuestData, guestData);
            // A's data completes the join.
            Assert.NotNull(joined);

            // 6 * 30 = 180 frames pass with no heartbeat from A; after them, exactly one leave has
            // been counted.
            for (int i = 0; i < 6 * 30; i++) Engine.Frame();
            Assert.Equal(1, left);
            // Destroyed so that later tests do not find this host instance.
            BLESystem.DestroyInstance();
        }
    }
}
