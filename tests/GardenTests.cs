using System;
using System.IO;
using App;
using App.MasterEnum;
using UnityEngine;
using Xunit;

namespace Tests
{
    // The Garden's jobs, played through the Player's input lines on the scene the Player builds.
    public class GardenTests
    {
        const string UI = "Garden/UIRoot/";

        // The Player's hand: each line as the Player carries it out, with its time passing.
        static void Play(params string[] lines)
        {
            foreach (var line in lines) Player.Program.Frames(Player.Program.Act(line) * 30);
        }

        // Starts the game once (new save), lets any story end, then opens the Garden with the game set up by setup.
        static GameData Garden(Action<GameData> setup = null)
        {
            if (GameData.current == null)
                Player.Program.Run(new[] { "--data", Path.Combine(Path.GetTempPath(), "garden-test-" + Path.GetRandomFileName()) }, new StringReader(""));
            for (var i = 0; i < 20 && StorySystem.instance.isPlayingEpisode; i++)
                Play("tap InfoMessageUI/Canvas/Story/NextButton", "tap InfoMessageUI/Canvas/Tutorial/NextButton");
            var game = GameData.current;
            foreach (Tutorial t in Enum.GetValues(typeof(Tutorial))) SystemFlagData.SetTutorialFlag(t, true);
            foreach (Episode e in Enum.GetValues(typeof(Episode))) SystemFlagData.SetEpisodeFlag(e, true);
            game.storyProgress = StoryProgress.DoneTutorial;
            game.currentDragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            game.currentDragon.name = "Pochi";
            setup?.Invoke(game);
            SceneSystem.instance.ChangeSceneAcrossBlank(SceneName.Garden);
            Player.Program.Frames(30 * 6);
            return game;
        }

        // Contract: with no dragon the Garden opens the contract; the first race is taken, an empty name is refused, then named.
        [Fact]
        public void ContractGivesANamedDragon()
        {
            var game = Garden(g => g.currentDragon = null);
            int bred = game.recordData.bredNum;
            Play("tap " + UI + "Contract/NextButton", "wait 2", "tap " + UI + "ContractMain/Mover/ButtonLine/decide_button",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 4",
                "type " + UI + "ContractNameInput/InputField", "tap " + UI + "ContractNameInput/decide_button");
            Assert.NotNull(game.currentDragon);
            Assert.False(DialogWindow.isOpen);

            Play("type " + UI + "ContractNameInput/InputField Taro", "tap " + UI + "ContractNameInput/decide_button",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "touch 100 100", "wait 5");
            Assert.Equal("Taro", game.currentDragon.name);
            Assert.Equal(App.MasterEnum.DragonRace.Race_0101, game.currentDragon.race);
            Assert.Equal(bred + 1, (int)game.recordData.bredNum);
            Assert.Equal("Default", SceneSystem.GetCurrent<App.Garden.GardenCtrl>().uiCtrl.currentLayer.layerName);
        }
    }
}
