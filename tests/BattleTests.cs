using System;
using System.IO;
using System.Linq;
using App;
using App.Battle;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BattleTests
    {
        /// <summary>
        /// Set after the first Boot; Player.Program.Run builds the shared engine world and must run
        /// only once per test run.
        /// </summary>
        static bool booted;

        // The game started by the Player (once: the engine stand-in is one world for all the tests), then a new game.
        static void Boot()
        {
            // Each run gets a new GUID folder under the temp path, so the Player never reads a
            // data folder from another run.
            if (!booted) Player.Program.Run(new[] { "--data", Path.Combine(Path.GetTempPath(), "battle_" + Guid.NewGuid()) }, new StringReader(""));
            booted = true;
            if (SceneSystem.GetCurrentSceneName() == SceneName.Result) RunWhile(SceneName.Result, ResultButtons);  // a result left by the test before ends first
            // Another new GUID folder on every call, so no two tests share saved data.
            SaveDataTests.Load(Path.Combine(Path.GetTempPath(), "battle_" + Guid.NewGuid()));
        }

        // Runs frames while the scene is still the one named (at least two seconds), pressing what the player would press.
        static void RunWhile(SceneName scene, params string[] buttons)
        {
            // At least two rounds (60 frames) run even if the scene has already changed, so a
            // change started just before gets time to begin. There are at most 600 rounds of 30
            // frames (18,000 frames), so a scene that never ends stops the loop rather than
            // hanging it.
            for (int i = 0; i < 600 && (i < 2 || SceneSystem.GetCurrentSceneName() == scene); i++)
            {
                Player.Program.Frames(30);
                // Buttons are pressed after each round's frames, so a layer that opened during
                // those frames is answered in the same round.
                Press(buttons);
            }
            Player.Program.Frames(60);  // the next scene settles
        }

        static void Press(params string[] buttons)
        {
            foreach (var b in buttons)
                if (b == "touch" || Shown(b)) Player.Program.Act(b == "touch" ? "touch 100 100" : "tap " + b);
        }

        static bool Shown(string path)
        {
            var go = GameObject.Find(path);
            // An object counts only if it and all its parents are active, not merely found.
            return go != null && go.activeInHierarchy;
        }

        const string TutorialNext = "InfoMessageUI/Canvas/Tutorial/NextButton", StoryNext = "InfoMessageUI/Canvas/Story/NextButton", DialogOK = "DialogWindow/DialogCanvas/Root/YesButtonMid";
        // What the player presses through the result's layers.
        static readonly string[] ResultButtons = { TutorialNext, DialogOK, "touch", "GrowUPUI/Canvas/UIStatusGrowUP/NextButton", "GrowUPUI/Canvas/UISpecialGrowUP/NextButton",
            "GrowUPUI/Canvas/UIAbilityGrowUP/NextButton", "GrowUPUI/Canvas/UIBreederGrowUP/NextButton", "Result/UIRoot/RankUp/FoodLimitDialog/Image/Button" };

        // An arena match as UIAreana_EnemySelect starts it, with the contracted dragon.
        static App.Result.AreanaMatchMasterWrapper StartAreanaBattle(DragonData dragon, App.MasterEnum.Areana areana = App.MasterEnum.Areana.Areana_0001)
        {
            // Must come before SetPlayerByGameData, which builds the player side from the game
            // data holding this dragon.
            GameData.current.currentDragon = dragon;
            var sp = BattleCtrl.startParam;
            sp.SetPlayerByGameData();
            var w = new App.Result.AreanaMatchMasterWrapper(App.MasterData.Areana.Select(areana));
            sp._enemyCharaID = w.chara;
            sp._enemyRod = Inventory.Rod.Create(w.rod);
            // A round whose enemy is None leaves a null slot in the enemy array.
            for (int i = 0; i < w.rounds.Length; ++i)
                sp._enemyDragonDataArray[i] = w.rounds[i] == App.MasterEnum.Enemy.None ? null : DragonData.CreateFromEnemy(w.rounds[i]);
            sp._mstWrapper = w;
            // A fixed battle seed, so the match plays out the same way on every run.
            sp._randomSeed = 5;
            SceneSystem.instance.ChangeScene(SceneName.Battle, true);
            return w;
        }

        // The debug auto-battle scene: each match-up run twice with the same seeds gives the same battle CRC; each match has dragons of its own.
        [Fact]
        public void AutoBattleRunsEachMatchTwiceWithTheSameCRC()
        {
            Boot();
            SceneSystem.instance.ChangeScene(SceneName.AutoBattlePrepare);
            Player.Program.Frames(60);
            const string panel = "AutoBattlePrepare/Canvas/Panel/";
            Player.Program.Act("type " + panel + "ExecuteNum 2");
            Player.Program.Act("type " + panel + "ParamRandomSeed 11");
            Player.Program.Act("type " + panel + "BattleRandomSeed 777");
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                Player.Program.Act("tap " + panel + "StartButton");
                // Split gives 3 parts once "BattleCRC" has appeared twice, one per execution of
                // ExecuteNum 2. The cap is 2400 rounds of 30 frames.
                for (int i = 0; i < 2400 && output.ToString().Split("BattleCRC").Length < 3; i++) Player.Program.Frames(30);
            }
            finally { Console.SetOut(console); }
            Player.Program.Frames(90);
            UnityEngine.Random.InitState(Environment.TickCount);  // the scene seeded the engine's random for its match-ups
            // Three parts means exactly two "BattleCRC OK" lines: both runs of the match-up
            // matched.
            Assert.Equal(3, output.ToString().Split("BattleCRC OK").Length);
            // Distinct lines: if both matches had logged the same dragon seed, the count below
            // would be 1.
            var seeds = output.ToString().Split('\n').Where(l => l.StartsWith("PlayerDragonRandomSeed:")).Distinct();
            Assert.Equal(2, seeds.Count());
            Assert.NotEqual("0", GameObject.Find(panel + "CRC/Value").GetComponent<UnityEngine.UI.Text>().text);
        }

        // An arena battle won: the result pays the first-clear reward, grows the dragon, adds breeder exp, ranks up, then goes back to the arena.
        [Fact]
        public void ArenaWinRewardsGrowsAndRanksUp()
        {
            Boot();
            var dragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            // Maximum base status on every stat, so the player's dragon wins the match.
            dragon.SetBaseStatusValues(AppConst.StatusMaxValueArray);
            var w = StartAreanaBattle(dragon);
            RunWhile(SceneName.Battle, TutorialNext);
            Assert.Equal(SceneName.Result, SceneSystem.GetCurrentSceneName());
            Assert.True(App.Result.ResultCtrl.startParam._won);
            RunWhile(SceneName.Result, ResultButtons);
            Assert.Equal(SceneName.Areana, SceneSystem.GetCurrentSceneName());
            SaveDataTests.Load(Engine.dataPath);  // the turn indicator saved the result
            // The money of the new game from Boot is compared with exactly the first-clear reward.
            Assert.Equal(w.firstRwdMoney, GameData.current.GetMoney());
            Assert.True(GameData.current.areanaData.ranks[0].complete);
            Assert.Equal(w.winExp, (int)GameData.current.breederData.exp);
            Assert.Equal(1, (int)dragon.battleResult.totalWin);
            // The arena scene stays cached (DontDestroyOnLoad): leave it, so that a later test's boot that routes to it changes scene.
            SceneSystem.instance.ChangeScene(SceneName.Garden);
            Player.Program.Frames(90);
        }

        // Episode conditions: the main story's Chapter3_1 waits for both rank C wins (the second won plays it in the Areana), Chapter4_1 for a used cave map
        // (its finished expedition's results, applied before the app left, end in the Garden, which plays it).
        [Fact]
        public void ConditionedEpisodesPlayAfterRankWinsAndCaveMap()
        {
            // The setup marks every episode before Chapter3_1 as seen, makes Chapter3_1 the main
            // story's next episode, and marks Areana_0002 cleared. That makes the Areana_0003 win
            // below the second rank C win.
            AreanaTests.Play(AreanaTests.Save(StoryProgress.DoneTutorial, g => {
                for (var e = App.MasterEnum.Episode.Episode_Prologue; e < App.MasterEnum.Episode.Episode_Chapter3_1; e++) SystemFlagData.SetEpisodeFlag(e, true);
                g.eventData.GetOpenData(App.MasterEnum.Event.Event_MainStory).nextEpisode = App.MasterEnum.Episode.Episode_Chapter3_1;
                g.areanaData.GetOrAddBattle(App.MasterEnum.Areana.Areana_0002).cleared = true; }), "wait 5");
            var game = GameData.current;
            var main = game.eventData.GetOpenData(App.MasterEnum.Event.Event_MainStory);
            void PlayOut(App.MasterEnum.Episode episode)  // taps the episode to its end
            {
                // At most 20 rounds of 30 frames. The loop goes on while the episode is still the
                // next one or any episode is playing.
                for (int i = 0; i < 20 && (main.nextEpisode == episode || StorySystem.instance.isPlayingEpisode); i++) { Player.Program.Frames(30); Press(StoryNext, DialogOK); }
            }
            var dragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            dragon.SetBaseStatusValues(AppConst.StatusMaxValueArray);
            StartAreanaBattle(dragon, App.MasterEnum.Areana.Areana_0003);
            RunWhile(SceneName.Battle, TutorialNext);
            RunWhile(SceneName.Result, ResultButtons);
            PlayOut(App.MasterEnum.Episode.Episode_Chapter3_1);
            Assert.Equal(SceneName.Areana, SceneSystem.GetCurrentSceneName());
            Assert.Equal(App.MasterEnum.Episode.Episode_Chapter3_2, main.nextEpisode);

            // Chapter3_2 and 3_3 are marked seen and skipped, so that Chapter4_1 is the next
            // episode, waiting on its condition.
            SystemFlagData.SetEpisodeFlag(App.MasterEnum.Episode.Episode_Chapter3_2, true);
            SystemFlagData.SetEpisodeFlag(App.MasterEnum.Episode.Episode_Chapter3_3, true);
            main.nextEpisode = App.MasterEnum.Episode.Episode_Chapter4_1;
            var map = Utility.CreateMapData(App.MasterEnum.MapCategory.Cave, MapLevel.Bronze);
            game.inventory.AddMap(map);
            // A finished expedition to the cave map, started a day ago, whose result is already
            // applied.
            game.advData.StartADV(new[] { new ADVData.Destination { mapUID = map.UID, status = ADVData.DestStatus.Finish, startTime = GameClock.Now.AddDays(-1), result = new ADVResult { applied = true } } });
            SceneSystem.instance.ChangeScene(SceneName.World);
            RunWhile(SceneName.World, "World/UIRoot/Result/Button");
            PlayOut(App.MasterEnum.Episode.Episode_Chapter4_1);
            Assert.Equal(SceneName.Garden, SceneSystem.GetCurrentSceneName());
            Assert.Equal(App.MasterEnum.Episode.Episode_Chapter4_2, main.nextEpisode);
        }
    
        // Event battle: the happening battle event's character in the Areana, yes, a dragon chosen, the battle won; its result goes back to the
        // event's episode at the after-battle episode, which gives the win's reward and ends the event.
        [Fact]
        public void EventBattleReturnsToItsEpisodeForTheReward()
        {
            var ev = App.MasterEnum.Event.Event_Sany;
            Boot();
            var game = GameData.current;
            game.storyProgress = StoryProgress.DoneTutorial;
            game.currentDragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            game.currentDragon.SetBaseStatusValues(AppConst.StatusMaxValueArray);
            game.eventData.Open(ev);
            // The list holds only this event, so the check on happenEventList[0] below reads it.
            game.eventData.happenEventList.Clear();
            game.eventData.happenEventList.Add(new EventData.HappenEvent { id = ev });
            SceneSystem.instance.ChangeSceneAcrossBlank(SceneName.Areana);
            Player.Program.Frames(90);
            // Stand points are named from P1: an event position of 0 is the character at P1.
            GameObject.Find("Areana/SpriteRoot/Objects/Chara/P" + (App.MasterData.Event.Select(ev).position + 1)).GetComponent<TouchRect>().OnTouch();
            Assert.IsType<EventContextBattle>(EventUtility.currentContext);
            // Each line's time passes as in GardenTests.Play; "wait 60" leaves the battle time to
            // end.
            GardenTests.Play("wait 6", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 3", "tap DragonSelect/Canvas/Mover/Win0/ScrollRect/InfiniteScroll/Page0/Items/Item0",
                "tap DragonSelect/Canvas/Mover/Win0/NextButton", "wait 60");
            Assert.True(App.Result.ResultCtrl.startParam._won);
            RunWhile(SceneName.Result, ResultButtons);
            Assert.Equal(SceneName.Areana, SceneSystem.GetCurrentSceneName());
            // At most 20 rounds, pressing through the reward dialog, OK dialogs and tutorial
            // messages until the event context is cleared.
            for (int i = 0; i < 20 && EventUtility.currentContext != null; i++)
            {
                Player.Program.Frames(30);
                Press("ItemGetDialog/UIRoot/Canvas/Win/Button", DialogOK, TutorialNext);
            }
            Assert.Null(EventUtility.currentContext);
            Assert.True(GameData.current.eventData.happenEventList[0].consume);
            Assert.NotNull(GameData.current.eventData.GetOpenData(App.MasterEnum.Event.Event_Burney));  // the win opens the event after the memorial battle
            SceneSystem.instance.ChangeScene(SceneName.Garden);  // leave the cached arena scene, as above
            Player.Program.Frames(90);
        }

        /// <summary>
        /// Presses pause (and any tutorial message covering it) every 15 frames, at most 60 times,
        /// until the pause dialog's No button shows. No then leads to the retire question: refused
        /// in the tutorial, a Yes/No dialog otherwise.
        /// </summary>
        static void PauseAndAnswerNo()
        {
            for (int i = 0; i < 60 && !Shown("Battle/PauseDialog/Panel/NoButton"); i++)
            {
                Player.Program.Frames(15);
                Press(TutorialNext, "Battle/UIRoot/Canvas/BackSprite/Button_Pause");
            }
            Player.Program.Act("tap Battle/PauseDialog/Panel/NoButton");
            Player.Program.Frames(30);
        }

        // The player may retire from a battle (and loses it), but not while the tutorial is going on.
        [Fact]
        public void RetireIsRefusedInTheTutorial()
        {
            Boot();
            // Initial story progress puts the game in the tutorial.
            GameData.current.storyProgress = StoryProgress.Initial;
            var dragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            dragon.SetBaseStatusValues(AppConst.StatusMaxValueArray);
            StartAreanaBattle(dragon);
            PauseAndAnswerNo();
            Assert.Equal(LTX.Battle_RefuseRetireInTutorial, GameObject.Find("DialogWindow/DialogCanvas/Root/MessageText").GetComponent<UnityEngine.UI.Text>().text);
            Player.Program.Act("tap " + DialogOK);
            Player.Program.Frames(30);
            // The refusal leaves the battle running.
            Assert.True(BattleCtrl.instance.inCombat);

            // Past the tutorial, the same steps now lead to the retire confirm.
            GameData.current.storyProgress = StoryProgress.DoneTutorial;
            PauseAndAnswerNo();
            Player.Program.Act("tap DialogWindow/DialogCanvas/Root/YesButton");
            RunWhile(SceneName.Battle);
            Assert.Equal(SceneName.Result, SceneSystem.GetCurrentSceneName());
            Assert.False(App.Result.ResultCtrl.startParam._won);
        }

        // An arena battle with the contracted dragon, run until the combat is on.
        static void StartCombat(DragonData dragon = null)
        {
            StartAreanaBattle(dragon ?? DragonData.Create(App.MasterEnum.DragonRace.Race_0101));
            // Before the battle scene has loaded there is no BattleCtrl.instance, so null is
            // waited out like "not in combat".
            for (int i = 0; i < 60 && (BattleCtrl.instance == null || !BattleCtrl.instance.inCombat); i++)
            {
                Player.Program.Frames(15);
                Press(TutorialNext);
            }
        }

        // The battle's time runs out: the arena counts it a loss; the result uses up the dragon's last contract turn, so it leads to the Garden's farewell.
        [Fact]
        public void TimeUpLosesAndTheLastTurnEndsInTheGarden()
        {
            Boot();
            var dragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            // One contract turn left; the battle's result uses it, leaving 0.
            dragon.contractTurn = dragon.contractPeriod - 1;
            StartCombat(dragon);
            // 0.1 s left on the round clock, so time runs out within the next frames.
            BattleCtrl.instance.roundTime.ForceSetTime(0.1f);
            RunWhile(SceneName.Battle);
            Assert.False(App.Result.ResultCtrl.startParam._won);
            RunWhile(SceneName.Result, ResultButtons);
            Assert.Equal(SceneName.Garden, SceneSystem.GetCurrentSceneName());
            Assert.Equal(0, dragon.GetRemainTurn());
        }

        // The breeder's rod (the new game's Rod_0001): damage taken fills its gauge, and when full its heal special restores 10% of the dragon's HP.
        [Fact]
        public void RodSkillFilledByDamageHeals()
        {
            Boot();
            StartCombat();
            var breeder = BattleCtrl.instance.GetBreederCtrl(0);
            Assert.Equal(App.MasterEnum.Rod.Rod_0001, breeder.rodData.ID);
            var dragon = breeder.dragonCtrl;
            // HP 1 keeps the heal easy to check: the expected HP is just 1 plus the heal.
            dragon.status.HP = 1;
            // Two fills bring the gauge to Triggered, as asserted below.
            breeder.AddGuageDamge(1f);
            breeder.AddGuageDamge(1f);
            Assert.Equal(BreederSkillStatus.Triggered, breeder.skillStatus);
            // At most 30 waits of 10 frames for the skill to finish.
            for (int i = 0; i < 30 && breeder.skillStatus != BreederSkillStatus.None; i++) Player.Program.Frames(10);
            // 10% of MaxHP, cut to an int, added to the 1 HP. For example, MaxHP 505 gives 1 + 50
            // = 51.
            Assert.Equal(1 + (int)(dragon.status.MaxHP * 0.1f), (int)dragon.status.HP);
            // The battle is played out to its end, so the next test doesn't boot into a running
            // combat.
            RunWhile(SceneName.Battle);
        }

        // Rules of a battle in progress: a buff and the matching debuff cancel; a counter-stance always evades, unless the attacker's hits are sure.
        [Fact]
        public void StatusEffectsCancelAndDecideEvasion()
        {
            Boot();
            StartCombat();
            DragonCtrl player = BattleCtrl.instance.GetDragonCtrl(0), enemy = BattleCtrl.instance.GetDragonCtrl(1);
            var kind = App.MasterEnum.StatusEffectKind.BstPOW;
            // BstPOW and RedPOW are the matching pair: once both are added, neither is enabled.
            enemy.status.AddStatusEffect(kind, 1);
            Assert.True(enemy.status.IsEnabledEffect(kind));
            enemy.status.AddStatusEffect(App.MasterEnum.StatusEffectKind.RedPOW, 1);
            Assert.False(enemy.status.IsEnabledEffect(kind));
            Assert.False(enemy.status.IsEnabledEffect(App.MasterEnum.StatusEffectKind.RedPOW));

            enemy.status.AddStatusEffect(App.MasterEnum.StatusEffectKind.AvoidCounter, 1);
            Assert.True(enemy.CheckAvoidDamage(player));
            player.status.AddStatusEffect(App.MasterEnum.StatusEffectKind.SureHIT, 1);
            Assert.False(enemy.CheckAvoidDamage(player));
            RunWhile(SceneName.Battle);
        }
    }
}
