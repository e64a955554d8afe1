using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App;
using Xunit;

namespace Tests
{
    public class WorldTests : IDisposable
    {
        /// <summary>
        /// The game current before the test runs is captured when the test class is built.
        /// </summary>
        readonly GameData kept = GameData.current;

        // The game that was there before the test comes back after it (the tests that run the Player play games of their own).
        public void Dispose()
        {
            // The property is static (null target) and set through reflection to put the kept game
            // back.
            if (kept != null) typeof(GameDataManager).GetProperty("gameData").SetValue(null, kept);
        }

        // Boots the game once (new save) and gives it a contracted dragon.
        static GameData Game()
        {
            if (GameData.current == null)
            {
                var data = Path.Combine(Path.GetTempPath(), "world-test-" + Path.GetRandomFileName());
                Player.Program.Run(new[] { "--data", data }, new StringReader(""));
            }
            // Every call replaces the current dragon with a new Race_0101 dragon, so each test
            // starts from the same dragon.
            GameData.current.currentDragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            return GameData.current;
        }

        // Result of a finished course: each status grows by the dragon's growth times the course's rate (no breeder skill yet).
        [Fact]
        public void DetermineResultGrowsByCourseRates()
        {
            var game = Game();
            var grow = game.currentDragon.GetGrowStatusValues();
            var dest = new ADVData.Destination { advID = App.MasterEnum.ADV.Adventure_0101, status = ADVData.DestStatus.Finish };
            // A fixed seed makes the result's lotteries repeat, so the item check does not
            // flicker.
            UnityEngine.Random.InitState(7);
            ADVData.DetermineResult(dest);

            var rates = App.MasterData.ADV.Select(App.MasterEnum.ADV.Adventure_0101).AdjustRates;
            // The int cast truncates: for example, a growth of 10 at a rate of 1.25 gives 12, not
            // 12.5.
            for (var i = 0; i < 6; i++) Assert.Equal((int)(grow[i] * rates[i]), dest.result.GetStatusValues()[i]);
            Assert.NotEmpty(dest.result.items);
        }

        // Event opening: the tutorial's last episode opens the Sunny story ("event opened"); an event just opened is preferred,
        // so the next lottery makes it happen (at most three happen).
        [Fact]
        public void TutorialEndOpensAnEventThatHappens()
        {
            AreanaTests.Play(AreanaTests.Save(StoryProgress.PlayBattle, g => {
                // Every episode before Areana2 is marked seen, and the main story points at
                // Areana2, so the tutorial's last episode is the one to play.
                for (var e = App.MasterEnum.Episode.Episode_Prologue; e < App.MasterEnum.Episode.Episode_Areana2; e++) SystemFlagData.SetEpisodeFlag(e, true);
                g.eventData.GetOpenData(App.MasterEnum.Event.Event_MainStory).nextEpisode = App.MasterEnum.Episode.Episode_Areana2; }), "wait 5");
            Assert.True(StorySystem.instance.TryPlayEpisode(App.MasterEnum.Episode.Episode_Areana2, true, true));
            GardenTests.Play("wait 6", StoryNext, "wait 2", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "wait 3", "tap DialogWindow/DialogCanvas/Root/YesButtonMid", "wait 5");
            var events = GameData.current.eventData;
            Assert.Equal(new[] { App.MasterEnum.Event.Event_MainStory, App.MasterEnum.Event.Event_SunnyStory }, events.openEventList.Select(o => o.id));
            Assert.Equal(StoryProgress.DoneTutorial, GameData.current.storyProgress);

            // The seed makes the lottery repeatable. The just-opened Sunny story must be among the
            // events that happen.
            UnityEngine.Random.InitState(3);
            events.LotteryEventHappen();
            Assert.Contains(events.happenEventList, h => h.id == App.MasterEnum.Event.Event_SunnyStory);
            Assert.InRange(events.happenEventList.Count, 1, 3);
        }

        // A shared map goes out as a URL (web link or dragonlife:// scheme) and comes back as the same map, received by share.
        [Fact]
        public void MapURLRoundTrip()
        {
            var map = MapData.CreateByADV(App.MasterEnum.MapCategory.Special, MapLevel.Silver, new[] { 201, 202, 203 });
            var url = URLSchemeUtil.Encode(map);
            Assert.StartsWith("https://maps.example/?p=", url);

            // The same payload must decode under either prefix.
            foreach (var link in new[] { url, url.Replace("https://maps.example/?p=", "dragonlife://") })
            {
                var got = URLSchemeUtil.Decode(link);
                Assert.Equal(map.UID, got.UID);
                Assert.Equal(map.category, got.category);
                Assert.Equal(map.level, got.level);
                // The three master ids come back in the order they were given.
                Assert.Equal(new[] { 201, 202, 203 }, new[] { got.GetMasterID(0), got.GetMasterID(1), got.GetMasterID(2) });
                Assert.Equal(MapEarnReason.Share, got.earnReason);
            }
            // A link under any other prefix decodes to null, not to a map.
            Assert.Null(URLSchemeUtil.Decode("https://example.com/?p=abc"));
        }

        // Expedition: island -> course (paid) -> ADV, skipped with gold -> arrival in World -> results (growth, items with the present's ad offer ending in the ad error, breeder exp) -> World, one turn on.
        [Fact]
        public void ExpeditionFromIslandToResults()
        {
            var data = AreanaTests.Save(StoryProgress.DoneTutorial, g => g.AddMoney(100000, false));
            var lines = new List<string> { "wait 5", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 5",
                "tap World/UIRoot/Default/DestIcon_01", "wait 2", "tap World/UIRoot/DetailDialog/win/NextButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5",
                "tap ADV/UIRoot/Default/win/AdvanceButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 10", "tap World/UIRoot/Result/Button", "wait 3" };
            for (var i = 0; i < 4; i++)
                lines.AddRange(new[] { "tap GrowUPUI/Canvas/UIStatusGrowUP/NextButton", "wait 2", "tap GrowUPUI/Canvas/UIAbilityGrowUP/NextButton", "wait 2",
                    "tap GrowUPUI/Canvas/UIAbilityGrowUP/NewWindow/Item/ForgetButton", "wait 2", "tap World/UIRoot/ResultDetail/SA/Window/Item/NextButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 3",
                    "tap DialogWindow/DialogCanvas/Root/YesButtonMid", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap GrowUPUI/Canvas/UIBreederGrowUP/NextButton", "wait 3" });
            // The seed fixes which windows the results show, so the scripted taps meet them.
            UnityEngine.Random.InitState(40); // the results' lotteries: a present, no special learned here
            var log = AreanaTests.Play(data, lines.ToArray());
            Assert.Contains("ChangeScene World ==> ADV", log);
            Assert.Contains("Click ADV Advance by money:1000", log);
            Assert.Contains("UIChagne => ResultDetail", log);
            Assert.Contains("[TurnIndicator/Canvas/Root/Text] 1", log);
            Assert.Contains("[DialogWindow/DialogCanvas/Root/MessageText] " + LTX.Common_ShowAdError, log);
            Assert.DoesNotContain("Exception", log);
            // The reload reads the save from disk, so the checks below prove that the results were
            // written.
            SaveDataTests.Load(data);  // the turn indicator saved the results
            var game = GameData.current;
            // 100 is paid for the course and 1000 for the skip (the Advance line in the log):
            // 100000 - 1100 = 98900.
            Assert.Equal(100000 - 100 - 1000, game.GetMoney());
            Assert.False(game.advData.goingOn);
            Assert.Equal(1, (int)game.recordData.adventureNum);
            Assert.True(game.breederData.exp > 0);
            Assert.Equal(SceneName.World, SceneSystem.GetCurrentSceneName());
        }

        // The app leaves during an expedition (to the background): ADV saves it, and the next start has it.
        [Fact]
        public void ExpeditionIsKeptWhenTheAppLeaves()
        {
            var data = AreanaTests.Save(StoryProgress.DoneTutorial, g => g.AddMoney(100000, false));
            AreanaTests.Play(data, "wait 5", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 5", "tap World/UIRoot/Default/DestIcon_01", "wait 2",
                "tap World/UIRoot/DetailDialog/win/NextButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5");
            // A new world with the same data folder stands for a restart, so only what was saved
            // before leaving survives.
            AreanaTests.NewWorld();
            AreanaTests.Play(data, "wait 2");
            Assert.True(GameData.current.advData.goingOn);
        }

        // Cave: a cave map's expedition ends in World's results, which meet the cave's dragon (VS); the battle runs and goes back to World,
        // whose results go on from the cave battle's outcome (a win).
        [Fact]
        public void CaveMapResultsBattleTheCavesDragon()
        {
            var data = AreanaTests.Save(StoryProgress.DoneTutorial, g => { g.AddMoney(100000, false); g.inventory.AddMap(Utility.CreateMapData(App.MasterEnum.MapCategory.Cave, MapLevel.Bronze));
                // All base statuses are set to 9999 so that the cave battle is won.
                var d = g.currentDragon; d.baseHP = d.basePOW = d.baseHIT = d.baseDEF = d.baseAVO = d.baseSPD = 9999; });
            var log = AreanaTests.Play(data, "wait 5", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 5",
                "tap World/UIRoot/Default/Buttons/Use", "wait 1", "tap World/UIRoot/UseMap/Win/Items/Item0", "tap World/UIRoot/UseMap/Win/DecideButton", "wait 1",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5", "tap ADV/UIRoot/Default/win/AdvanceButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 10",
                "tap World/UIRoot/Result/Button", "wait 5", "tap World/UIRoot/ResultDetail/SA/Window/Versus/NextButton", "wait 40", "tap World/UIRoot/Result/Button", "wait 5");
            Assert.Contains("[InfoMessageUI/Canvas/Default/Text] World_Result_EncountAtCave", log);
            Assert.Contains("ChangeScene World ==> Battle", log);
            Assert.Contains("ChangeScene Battle ==> World", log);
            Assert.Equal(ADVResult.CaveBattleResult.Win, GameData.current.advData.destinations[0].result.caveBattleResult);
            Assert.Equal(1, (int)GameData.current.currentDragon.battleResult.totalWin);
        }

        // Tutorial chain: a game saved after the contract starts in World's tutorial map (only the tutorial island); its course starts the ADV (PlayAdv, Tutorial_004), here skipped with gold.
        [Fact]
        public void TutorialLeadsToTheFirstExpedition()
        {
            var log = AreanaTests.Play(AreanaTests.Save(StoryProgress.GotoAdvScene, g => g.AddMoney(1000, false)), "wait 3", "tap World/UIRoot/Default/DestIcon_10", "wait 2",
                "tap World/UIRoot/DetailDialog/win/NextButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5", "tap InfoMessageUI/Canvas/Tutorial/NextButton",
                "tap ADV/UIRoot/Default/win/AdvanceButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 10");
            Assert.Contains("BootScene. General launch in Tutorial. nextScene:World", log);
            // Only the tutorial island (DestIcon_10) is offered, and the regular first island
            // never appears in the log.
            Assert.DoesNotContain("[World/UIRoot/Default/DestIcon_01]", log);
            Assert.Contains("ChangeScene World ==> ADV", log);
            Assert.Contains("[StoryUI/UIRoot/Tutorial/Tutorial_004(Clone)/Title]", log);
            Assert.Contains("ChangeScene ADV ==> World", log);
            Assert.Equal(StoryProgress.PlayAdv, GameData.current.storyProgress);
            Assert.Equal(App.MasterEnum.ADV.Adventure_1001, GameData.current.advData.destinations[0].advID);
        }

        // Multi-course board (MultiADV skill): two courses queued, the last cancelled, a map queued from the maps tab; decide pays and starts both (the ADV's destination list), then cancelled.
        [Fact]
        public void MultiBoardQueuesCoursesAndMaps()
        {
            MapData map = null;
            // Developing the MultiADV skill is what gives World its Multi button.
            var data = AreanaTests.Save(StoryProgress.DoneTutorial, g => { g.AddMoney(100000, false); g.breederData.DevelopSkill(App.MasterEnum.BSkillKind.BSkillKind_MultiADV);
                g.inventory.AddMap(map = Utility.CreateMapData(App.MasterEnum.MapCategory.Special, MapLevel.Bronze)); });
            const string M = "World/UIRoot/Multi/", Item = M + "Win/Scroll/Pages/Page0/Item";
            var log = AreanaTests.Play(data, "wait 5", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 5",
                "tap InfoMessageUI/Canvas/Tutorial/NextButton", "wait 1", "tap World/UIRoot/Default/Buttons/Multi", "wait 2", "tap " + Item + "0", "tap " + M + "SelectButton",
                "tap " + Item + "1", "tap " + M + "SelectButton", "tap " + M + "CancelButton", "tap " + M + "Win/Tabs/Tab1", "wait 1", "tap " + Item + "0", "tap " + M + "SelectButton",
                "tap " + M + "DecideButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5", "tap ADV/UIRoot/Default/StatusButton", "wait 1",
                "tap ADV/UIRoot/Destination/CloseButton", "wait 1", "tap ADV/UIRoot/Default/win/CancelButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5");
            // The second course selected is numbered 2 on the board.
            Assert.Contains("[" + Item + "1/Number] 2", log);
            Assert.Contains("ChangeScene World ==> ADV", log);
            Assert.Contains("[ADV/UIRoot/Destination/Win/Items/Item1] (UIButton)", log);
            // After the cancel, two destinations remain (one course and the map), so there is no
            // third item.
            Assert.DoesNotContain("[ADV/UIRoot/Destination/Win/Items/Item2] (UIButton)", log);
            Assert.Contains("ChangeScene ADV ==> World", log);
            // Cancelling the ADV afterwards gives nothing back: the money still lacks what decide
            // paid.
            Assert.Equal(100000 - 100 - App.MasterData.MapSpecial.Select((App.MasterEnum.MapSpecial)map.GetMasterID(0)).moneyCost * 3, GameData.current.GetMoney());
        }

        // Maps: a shared map's URL typed into Get map joins the inventory (once); a received map can't be shared on; used, it starts an ADV, and cancelled, back to World.
        [Fact]
        public void MapFromURLIsReceivedAndUsed()
        {
            var data = AreanaTests.Save(StoryProgress.DoneTutorial, g => g.AddMoney(100000, false));
            var map = Utility.CreateMapData(App.MasterEnum.MapCategory.Special, MapLevel.Bronze);
            const string G = "World/UIRoot/GetMap/", U = "World/UIRoot/UseMap/Win/";
            var log = AreanaTests.Play(data, "wait 5", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 5",
                "tap World/UIRoot/Default/Buttons/Get", "wait 1", "tap " + G + "Select/InputButton", "type " + G + "Input/InputField " + URLSchemeUtil.Encode(map),
                "tap " + G + "Input/LoadButton", "wait 1", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 1", "tap DialogWindow/DialogCanvas/Root/YesButtonMid", "wait 2",
                "tap World/UIRoot/Default/Buttons/Share", "wait 1", "tap " + U + "Items/Item0", "tap " + U + "DecideButton", "wait 1",
                "tap DialogWindow/DialogCanvas/Root/YesButtonMid", "wait 1", "tap " + U + "CloseButton", "wait 1",
                "tap World/UIRoot/Default/Buttons/Use", "wait 1", "tap " + U + "Items/Item0", "tap " + U + "DecideButton", "wait 1", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5",
                "tap ADV/UIRoot/Default/win/CancelButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5");
            var inventory = GameData.current.inventory;
            Assert.Contains(inventory._mapList, m => m.UID == map.UID);
            // A received map is blacklisted, which is why sharing it on fails with the Limit
            // reason.
            Assert.True(inventory.CheckMapBlackList(map.UID));
            Assert.Contains("World_UseMap_CannotShareReason_Limit", log);
            Assert.Contains("SyncToProperTime: 0, 5400, 5400", log);
            Assert.Contains("ChangeScene ADV ==> World", log);
            Assert.False(GameData.current.advData.goingOn);
        }

        // URL-scheme launch (--url): the app started by a shared map's link opens World's Get map with it; accepted, the map joins the inventory, the link the history.
        [Fact]
        public void LaunchByMapURLReceivesTheMap()
        {
            var data = AreanaTests.Save(StoryProgress.DoneTutorial);
            var map = Utility.CreateMapData(App.MasterEnum.MapCategory.Special, MapLevel.Bronze);
            var url = URLSchemeUtil.Encode(map);
            // The script is given as stdin, one command per line.
            Player.Program.Run(new[] { "--data", data, "--url", url }, new StringReader("tap DialogWindow/DialogCanvas/Root/YesButton\nwait 1\ntap DialogWindow/DialogCanvas/Root/YesButtonMid\nwait 2"));
            Assert.Equal(SceneName.World, SceneSystem.GetCurrentSceneName());
            Assert.Contains(GameData.current.inventory._mapList, m => m.UID == map.UID);
            Assert.Contains(MapHistoryData.current._mapList, h => h._url == url);
        }

        // ADV under way with a balloon due at once: a touch passes time, the balloon comes down, tapped it gives its gold; the item window uses each item once for the destination.
        [Fact]
        public void ADVBalloonAndItems()
        {
            var data = AreanaTests.Save(StoryProgress.DoneTutorial, g => {
                g.advData.goingOn = true;
                // With startTime at now, the balloon is due at once. Its prize of 50 is the only
                // money in this save.
                g.advData.destinations = new[] { new ADVData.Destination { advID = App.MasterEnum.ADV.Adventure_0101, takeTime = 10, startTime = GameClock.Now,
                    status = ADVData.DestStatus.Going, _balloons = new[] { new ADVData.Balloon { prize = 50 } } } };
                g.inventory.AddItem(App.MasterEnum.Item.Item_0081, 2); g.inventory.AddItem(App.MasterEnum.Item.Item_0091, 1); });
            const string W = "tap ADV/UIRoot/Default/ItemWin/";
            // Item0 is tapped twice, but an item is used only once per destination.
            AreanaTests.Play(data, "tap FooterUI/UIRoot/Canvas/Mover/Buttons/ui_mode_button_02", "wait 3", "touch 100 100", "wait 8", "tap ADV/_balloonsRoot/_pfBalloon(Clone)", "wait 6",
                "tap ADV/UIRoot/Default/win/ItemButton", W + "Item0", W + "Item0", W + "Item2", W + "CloseButton");
            var game = GameData.current;
            Assert.Equal(50, game.GetMoney());
            Assert.Equal(1, (int)game.recordData.balloonTapNum);
            Assert.True(game.advData.destinations[0].itemUseClickBooster1 && game.advData.destinations[0].itemUseFastSpendner);
            // Of the two Item_0081, the second tap used none.
            Assert.Equal(1, game.inventory.GetItemNum(App.MasterEnum.Item.Item_0081));
            Assert.Equal(0, game.inventory.GetItemNum(App.MasterEnum.Item.Item_0091));
        }

        const string StoryNext = "tap InfoMessageUI/Canvas/Story/NextButton", Yes = "tap DialogWindow/DialogCanvas/Root/YesButton", ItemOK = "tap ItemGetDialog/UIRoot/Canvas/Win/Button";

        // A game with the event happening, in the Garden; its character touched, the lines played; gives the context the touch started.
        static EventContext Happen(App.MasterEnum.Event ev, Action<GameData> edit, params string[] lines)
        {
            var mst = App.MasterData.Event.Select(ev);
            // The happen list is cleared and then given only this event, so the touched character
            // can start nothing else. The edit runs last so it can change the rest.
            AreanaTests.Play(AreanaTests.Save(StoryProgress.DoneTutorial, g => { g.eventData.Open(ev); g.eventData.happenEventList.Clear(); g.eventData.happenEventList.Add(new EventData.HappenEvent { id = ev }); if (edit != null) edit(g); }),
                "wait 5", "tap InfoMessageUI/Canvas/Tutorial/NextButton", "wait 6", "tap InfoMessageUI/Canvas/Tutorial/NextButton");
            // Characters are named from P1, while the master's position counts from 0.
            Player.Program.Act("tap " + mst.sceneName + "/SpriteRoot/Objects/Chara/P" + (mst.position + 1));
            // The context is read right after the touch, because it is cleared again once the
            // episode ends.
            var context = EventUtility.currentContext;
            Assert.True(StorySystem.instance.isPlayingEpisode);
            GardenTests.Play("wait 6");
            GardenTests.Play(lines);
            return context;
        }

        // Event: the character of a happening event, touched in the Garden, starts the event's context of its kind and plays its next episode to the end:
        // GetItem gives its reward, a sub story goes on to its next episode; both are used up.
        [Fact]
        public void HappeningEventCharaStartsItsEpisode()
        {
            Assert.IsType<EventContextGetItem>(Happen(App.MasterEnum.Event.Event_Blue, null, StoryNext, "wait 3", ItemOK, "wait 5"));
            Assert.Null(EventUtility.currentContext);
            Assert.False(StorySystem.instance.isPlayingEpisode);
            // The event is marked consumed after its episode, so it cannot be started again.
            Assert.True(GameData.current.eventData.happenEventList[0].consume);

            Assert.IsType<EventContextSubStory>(Happen(App.MasterEnum.Event.Event_SunnyStory, g => SystemFlagData.SetEpisodeFlag(App.MasterEnum.Episode.Episode_Areana2, true), StoryNext, "wait 5"));
            Assert.True(GameData.current.eventData.happenEventList[0].consume);
            Assert.Equal(App.MasterEnum.Episode.Episode_SunnyStory2, GameData.current.eventData.GetOpenData(App.MasterEnum.Event.Event_SunnyStory).nextEpisode);
        }

        // Grow-dragon event: the drug taken, its good and bad effects change the dragon's status.
        [Fact]
        public void GrowDragonEventChangesTheStatus()
        {
            int[] before = null;
            // The status is captured inside the setup, before the event can change it.
            Assert.IsType<EventContextGrowDragon>(Happen(App.MasterEnum.Event.Event_Shosai, g => before = g.currentDragon.GetBaseStatusValues(), StoryNext, "wait 3", Yes, "wait 5",
                "tap GrowUPUI/Canvas/UIStatusGrowUP/NextButton", "wait 5"));
            Assert.NotEqual(before, GameData.current.currentDragon.GetBaseStatusValues());
            Assert.True(GameData.current.eventData.happenEventList[0].consume);
        }

        // Rod smith: the rod is paid for at one visit and handed over at the next (progress on), with two effects of its lottery.
        [Fact]
        public void RodSmithEventMakesTheRodPaidFor()
        {
            var rod = App.MasterData.RodSmithEventReward.recoards[0];
            Happen(App.MasterEnum.Event.Event_MasterCalibur, g => g.AddMoney(1000000, false), StoryNext, "wait 3", StoryNext, "wait 3", Yes, "wait 3", StoryNext, "wait 5");
            var game = GameData.current;
            Assert.Equal(1000000 - rod.gold, game.GetMoney());
            Assert.Equal(rod.rod, game.eventData.rodSmithEvent.madeRod);

            // The second visit is started directly, reusing happen index 0.
            Assert.True(EventUtility.StartHappenEvent(0, new EventData.HappenEvent { id = App.MasterEnum.Event.Event_MasterCalibur }));
            GardenTests.Play("wait 6", StoryNext, "wait 3", ItemOK, "wait 5");
            Assert.Contains(game.inventory._rodList, r => r.mstRod.id == rod.rod);
            Assert.Equal(1, game.eventData.rodSmithEvent.progress);
            Assert.Equal(App.MasterEnum.Rod.None, game.eventData.rodSmithEvent.madeRod);

            // An ultimate rod's two effects: never the empty one, the second of another category than the first.
            for (var i = 0; i < 50; i++)
            {
                var effects = Inventory.CreateUltimateRod(App.MasterData.Rod.ultimateRodIDs[0]).mstEffects;
                Assert.DoesNotContain(effects, e => e.id == App.MasterEnum.RodEffect.None);
                Assert.NotEqual(effects[0].category, effects[1].category);
            }
        }
    }
}
