using System;
using System.IO;
using System.Linq;
using App;
using App.MasterEnum;
using UnityEngine;
using Xunit;

namespace Tests
{
    // The Garden's jobs, played through the Player's input lines on the scene the Player builds.
    public class GardenTests : IDisposable
    {
        const string UI = "Garden/UIRoot/";
        /// <summary>
        /// The game data from before the first Garden call; Dispose puts it back.
        /// </summary>
        GameData kept;

        // Each test plays a new game of its own; the one that was there comes back after it.
        public void Dispose()
        {
            // Set through reflection on GameDataManager's static gameData property, as Garden
            // does; null is the target of a static property.
            if (kept != null) typeof(GameDataManager).GetProperty("gameData").SetValue(null, kept);
        }

        // The Player's hand: each line as the Player carries it out, with its time passing.
        internal static void Play(params string[] lines)
        {
            // Act's return is counted in seconds of 30 frames: a line returning 2 is followed by
            // 60 frames.
            foreach (var line in lines) Player.Program.Frames(Player.Program.Act(line) * 30);
        }

        // Starts the game once, lets any story end, then opens the Garden on a new game set up by setup.
        GameData Garden(Action<GameData> setup = null)
        {
            // The Player is started only when there is no game yet; later tests reuse the running
            // world.
            if (GameData.current == null)
                Player.Program.Run(new[] { "--data", Path.Combine(Path.GetTempPath(), "garden-test-" + Path.GetRandomFileName()) }, new StringReader(""));
            // At most 20 rounds of story and tutorial taps.
            for (var i = 0; i < 20 && StorySystem.instance.isPlayingEpisode; i++)
                Play("tap InfoMessageUI/Canvas/Story/NextButton", "tap InfoMessageUI/Canvas/Tutorial/NextButton");
            // Kept only once, so a second Garden call in one test doesn't overwrite the original
            // game with a test game.
            kept = kept ?? GameData.current;
            var game = new GameData();
            game.Initialize();
            typeof(GameDataManager).GetProperty("gameData").SetValue(null, game);
            // Every tutorial and episode is marked seen, so no tutorial or story interrupts the
            // jobs being played.
            foreach (Tutorial t in Enum.GetValues(typeof(Tutorial))) SystemFlagData.SetTutorialFlag(t, true);
            foreach (Episode e in Enum.GetValues(typeof(Episode))) SystemFlagData.SetEpisodeFlag(e, true);
            game.storyProgress = StoryProgress.DoneTutorial;
            game.currentDragon = DragonData.Create(App.MasterEnum.DragonRace.Race_0101);
            // ContractEndSaysByeAndRegistersTheDragon overwrites this name in its setup.
            game.currentDragon.name = "Pochi";
            setup?.Invoke(game);
            SceneSystem.instance.ChangeSceneAcrossBlank(SceneName.Garden);
            Player.Program.Frames(30 * 6);
            return game;
        }

        // Contract: with no dragon the Garden opens the contract; the first race is taken; an empty or unsafe name is refused.
        [Fact]
        public void ContractGivesANamedDragon()
        {
            // With no dragon, the Garden opens the contract.
            var game = Garden(g => g.currentDragon = null);
            int bred = game.recordData.bredNum;
            Play("tap " + UI + "Contract/NextButton", "wait 2", "tap " + UI + "ContractMain/Mover/ButtonLine/decide_button",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 4",
                "type " + UI + "ContractNameInput/InputField", "tap " + UI + "ContractNameInput/decide_button");
            Assert.NotNull(game.currentDragon);
            Assert.False(DialogWindow.isOpen);
            // A name in braces is refused with a dialog whose OK is tapped next.
            Play("type " + UI + "ContractNameInput/InputField {Taro}", "tap " + UI + "ContractNameInput/decide_button");
            Assert.NotNull(GameObject.Find("DialogWindow/DialogCanvas/Root/YesButtonMid"));
            Play("tap DialogWindow/DialogCanvas/Root/YesButtonMid");

            Play("type " + UI + "ContractNameInput/InputField Taro", "tap " + UI + "ContractNameInput/decide_button",
                "tap DialogWindow/DialogCanvas/Root/YesButton", "touch 100 100", "wait 5");
            Assert.Equal("Taro", game.currentDragon.name);
            Assert.Equal(App.MasterEnum.DragonRace.Race_0101, game.currentDragon.race);
            Assert.Equal(bred + 1, (int)game.recordData.bredNum);
            Assert.Equal("Default", SceneSystem.GetCurrent<App.Garden.GardenCtrl>().uiCtrl.currentLayer.layerName);
        }

        // Status view and rename: the second page shows abilities; the name field renames the dragon.
        [Fact]
        public void StatusRenamesTheDragon()
        {
            var game = Garden();
            Play("tap " + UI + "Default/Mover/st_button", "tap " + UI + "Status/Mover/Win0/Name/RenameButton",
                "type " + UI + "Status/Mover/Win0/Name/InputField Taro");
            Assert.Equal("Taro", game.currentDragon.name);
            Assert.Equal("Taro", GameObject.Find(UI + "Status/Mover/Win0/Name/Name").GetComponent<UnityEngine.UI.Text>().text);
        }

        // Breeder skills: a skill learned with skill points after the confirm dialog.
        [Fact]
        public void BreederLearnsASkill()
        {
            var game = Garden(g => g.breederData.skillPoint = 5);
            Assert.False(game.breederData.IsSkillLearned(BSkillKind.BSkillKind_HPUp));
            Play("tap " + UI + "Default/Mover/breeder_button", "tap " + UI + "Breeder/Mover/Win/Items/Item0",
                "tap " + UI + "Breeder/Mover/DecideButton", "tap Garden/BreederSkillDialog/Canvas/Mover/YesButton");
            Assert.True(game.breederData.IsSkillLearned(BSkillKind.BSkillKind_HPUp));
            // Only that some points were spent; the cost of the skill isn't fixed here.
            Assert.True(game.breederData.skillPoint < 5);
        }

        const string InventoryItem0 = UI + "Inventory/Mover/Win/ScrollRect/InfiniteScroll/Page0/Items/Item0/Button";

        // Food: a stat food raises the dragon's stat, is taken from the inventory and counts against the food limit; the level-up food that
        // the Shop skill's level 2 opens raises an ability's level.
        [Fact]
        public void FoodRaisesAStat()
        {
            // Food counts are reset and two Item_0011 are added, so one is left after use. The
            // Shop skill is developed for the Item_0604 part.
            var game = Garden(g => { g.foodConsumeData.Reset(); g.inventory.AddItem(Item.Item_0011, 2); g.inventory.AddItem(Item.Item_0604); g.breederData.DevelopSkill(BSkillKind.BSkillKind_Shop); });
            int hp = game.currentDragon.baseHP;
            int usable = game.foodConsumeData.GetUsableNum(1);
            Play("tap " + UI + "Default/Mover/item_button", "tap " + InventoryItem0, "tap " + UI + "Inventory/Mover/BuyButton",
                "tap " + UI + "Inventory/Mover/UseDialog/Mover/YesButton", "wait 4", "tap GrowUPUI/Canvas/UIStatusGrowUP/NextButton", "wait 2");
            Assert.True(game.currentDragon.baseHP > hp);
            Assert.Equal(1, game.inventory.GetItemNum(Item.Item_0011));
            // One use of a level 1 food takes one from the usable count.
            Assert.Equal(usable - 1, game.foodConsumeData.GetUsableNum(1));
            Play("tap " + InventoryItem0.Replace("Item0", "Item1"), "tap " + UI + "Inventory/Mover/BuyButton", "tap " + UI + "Inventory/Mover/UseDialog/Mover/YesButton",
                "wait 4", "tap GrowUPUI/Canvas/UIAbilityGrowUP/NextButton", "wait 2");
            Assert.Contains(game.shopOpenData.openedFoodList, p => p.masterID == (int)Item.Item_0604);
            Assert.Contains(game.currentDragon.abilities, a => a.data.level == 2);
        }

        const string ShopItem0 = UI + "Shop/Win/ScrollRect/InfiniteScroll/Page0/Items/Item0";

        // Shop: a rod bought is paid for, and "equip now?" equips it; at Shop skill level 1 the special tab lists items and an ability
        // bought from its tab is learned from the inventory (in place of a forgotten one).
        [Fact]
        public void ShopSellsARodAndEquipsIt()
        {
            var game = Garden(g => g.AddMoney(1000000, false));
            long money = game.GetMoney();
            int rods = game.inventory.RodNum();
            Play("tap " + UI + "Default/Mover/shop_button", "tap " + ShopItem0, "tap " + UI + "Shop/BuyButton",
                "tap " + UI + "Shop/BuyDialog/YesButton", "wait 2", "tap DialogWindow/DialogCanvas/Root/YesButton", "wait 1");
            Assert.Equal(rods + 1, game.inventory.RodNum());
            Assert.True(game.GetMoney() < money);
            // The footer shows money with group separators: 1234567 as "1,234,567".
            Assert.Equal(game.GetMoney().ToString("#,0"), GameObject.Find("FooterUI/UIRoot/Canvas/Mover/Gold/value").GetComponent<UnityEngine.UI.Text>().text);
            // The equipped rod is the last in the list, the one just bought.
            Assert.Equal(game.inventory._rodList.Count - 1, game.breederData.equipRodIndex);
            Play("tap " + UI + "Shop/Tabs/Tab3");
            Assert.NotNull(GameObject.Find(ShopItem0));
            Play("tap " + UI + "Shop/Tabs/Tab2", "tap " + ShopItem0, "tap " + UI + "Shop/BuyButton", "tap " + UI + "Shop/BuyDialog/YesButton", "wait 2",
                "tap " + UI + "Shop/CloseButton", "tap " + UI + "Default/Mover/item_button", "tap " + UI + "Inventory/Mover/Tabs/Tab1", "tap " + InventoryItem0,
                "tap " + UI + "Inventory/Mover/BuyButton", "tap " + UI + "Inventory/Mover/UseDialog/Mover/YesButton", "wait 4", "tap GrowUPUI/Canvas/UIAbilityGrowUP/NextButton",
                "tap GrowUPUI/Canvas/UIAbilityGrowUP/Item0/ForgetButton", "tap DialogWindow/DialogCanvas/Root/YesButton", "tap GrowUPUI/Canvas/UIAbilityGrowUP/NextButton", "wait 2");
            Assert.Contains(game.currentDragon.abilities, a => a.ID == Ability.Ability_0011);
        }

        // Equip: an accessory put on the boy breeder, then taken off again.
        [Fact]
        public void EquipPutsOnAnAccessory()
        {
            var game = Garden(g => { g.inventory.AddItem(Item.Item_3001); g.breederData.EquipAcceBoy(Accessory.None); });
            Play("tap " + UI + "Default/Mover/equ_button", "tap " + UI + "Equip/Mover/Tabs/Tab1", "wait 1",
                "tap " + UI + "Equip/Mover/Win/ScrollRect/InfiniteScroll/Page0/Items/Item0/Button", "tap " + UI + "Equip/Mover/BoyButton");
            Assert.NotEqual(Accessory.None, game.breederData.boyEquipAcce);
            Play("tap " + UI + "Equip/Mover/BoyButton");
            Assert.Equal(Accessory.None, game.breederData.boyEquipAcce);
        }

        // Bye at contract end: a rank 1 dragon's goods (the box bounce) and the present's ad offer (the ad's error, no gold), album entry,
        // breeder exp, PvP member registered; a second dragon of the race overwrites it (Diff).
        [Fact]
        public void ContractEndSaysByeAndRegistersTheDragon()
        {
            // The second pass uses the same race with another name, so its registration goes
            // through Diff and replaces the first.
            foreach (var name in new[] { "Pochi", "Taro" })
            {
                // contractTurn equal to contractPeriod ends the contract, so the Garden shows Bye.
                var game = Garden(g => { g.currentDragon.name = name; g.currentDragon.contractTurn = g.currentDragon.contractPeriod; g.currentDragon.rank = 1; });
                int album = game.albumData.dragonHistory.Count, exp = game.breederData.exp, items = game.inventory._itemDict.Values.Sum(i => i.num);
                long money = game.GetMoney();
                var adError = false;
                // At most 10 rounds. Each round taps every button the farewell may show, until the
                // dragon is gone and the Contract layer is open.
                for (var i = 0; i < 10 && (game.currentDragon != null || SceneSystem.GetCurrent<App.Garden.GardenCtrl>().uiCtrl.currentLayer.layerName != "Contract"); i++)
                {
                    Play("tap " + UI + "Bye/Mover/Button", "tap GrowUPUI/Canvas/UIBreederGrowUP/NextButton", "tap DialogWindow/DialogCanvas/Root/YesButtonMid",
                        "tap DialogWindow/DialogCanvas/Root/YesButton", "tap " + UI + "Diff/Mover/YesButton", "tap " + UI + "Diff/Dialog/Canvas/Mover/YesButton", "wait 3");
                    // |= keeps an ad error seen in any round. ?. covers rounds with no message
                    // dialog.
                    adError |= GameObject.Find("DialogWindow/DialogCanvas/Root/MessageText")?.GetComponent<UnityEngine.UI.Text>().text == LTX.Common_ShowAdError;
                }
                Assert.True(adError);
                // The ad ended in its error, so no gold was paid.
                Assert.Equal(money, game.GetMoney());
                Assert.True(game.inventory._itemDict.Values.Sum(i => i.num) > items);
                Assert.Null(game.currentDragon);
                Assert.Equal(album + 1, game.albumData.dragonHistory.Count);
                Assert.True(game.breederData.exp > exp);
                Assert.Equal(name, game.pvpMemberData.Get(App.MasterEnum.DragonRace.Race_0101).data.name);
            }
        }

        // The stand point's touch, as a tap on the character there reaches it.
        static void TouchChara(string point)
        {
            GameObject.Find("Garden/SpriteRoot/Objects/Chara/" + point).GetComponent<TouchRect>().OnTouch();
            Player.Program.Frames(30);
        }

        // Switch breeder: the waiting breeder, touched and confirmed, takes the active place.
        [Fact]
        public void WaitingBreederTakesOver()
        {
            // Male active breeder; the waiting one at P3 is asserted to be female once it takes
            // over.
            var game = Garden(g => g.breederData.sex = Sex.Male);
            TouchChara("P3");
            Play("tap DialogWindow/DialogCanvas/Root/YesButton", "wait 5");
            Assert.Equal(Sex.Female, game.breederData.sex);
        }

        // Lucky event: while the dragon is away, the lucky NPC's box gives the event's reward and the event is used up; then the next one in the list.
        [Fact]
        public void LuckyBoxGivesItsReward()
        {
            // A fixed seed, so the box's reward is the same on every run.
            var lucky = new EventData.LuckyEvent { index = 0, randomSeed = 5 };
            var game = Garden(g => { g.advData.goingOn = true; g.eventData.happenLuckyEventList.Clear(); g.eventData.happenLuckyEventList.Add(lucky); });
            long money = game.GetMoney();
            int items = game.inventory._itemDict.Values.Sum(i => i.num);
            TouchChara("P6");
            Play("wait 3", "tap ItemGetDialog/UIRoot/Canvas/Win/Button", "wait 1", "tap ItemGetDialog/UIRoot/Canvas/Win/Button", "wait 3");
            Assert.True(lucky.consume);
            Assert.True(game.GetMoney() > money || game.inventory._itemDict.Values.Sum(i => i.num) > items);

            // The used event at the head of the list doesn't hide the next one, at the next stand point.
            var next = new EventData.LuckyEvent { index = 1, randomSeed = 5 };
            game.eventData.happenLuckyEventList.Add(next);
            SceneSystem.instance.ChangeSceneAcrossBlank(SceneName.Garden);
            Play("wait 6");
            TouchChara("P7");
            Play("wait 3", "tap ItemGetDialog/UIRoot/Canvas/Win/Button", "wait 1", "tap ItemGetDialog/UIRoot/Canvas/Win/Button", "wait 3");
            game.advData.goingOn = false;
            Assert.True(next.consume);
        }

        // Money check: with too little money the shop sells nothing.
        [Fact]
        public void ShopRefusesWithoutMoney()
        {
            // All the money is spent, so the balance is 0 before the purchase.
            var game = Garden(g => g.ConsumeMoney((int)g.GetMoney()));
            int rods = game.inventory.RodNum();
            Play("tap " + UI + "Default/Mover/shop_button", "tap " + ShopItem0, "tap " + UI + "Shop/BuyButton", "tap " + UI + "Shop/BuyDialog/YesButton");
            Assert.Equal(rods, game.inventory.RodNum());
            Assert.Equal(0L, game.GetMoney());
        }

        // Food limit: once the dragon's rank has eaten its limit of a food level, that food can't be used.
        [Fact]
        public void FoodLimitStopsFeeding()
        {
            var game = Garden(g => { g.foodConsumeData.Reset(); g.inventory.AddItem(Item.Item_0011, 1); });
            // The whole usable count of level 1 food is used up first, so the next use meets the
            // limit.
            game.foodConsumeData.Consume(App.MasterData.Item.Select(Item.Item_0011), game.foodConsumeData.GetUsableNum(1));
            int hp = game.currentDragon.baseHP, num = game.inventory.GetItemNum(Item.Item_0011);
            Play("tap " + UI + "Default/Mover/item_button", "tap " + InventoryItem0, "tap " + UI + "Inventory/Mover/BuyButton",
                "tap " + UI + "Inventory/Mover/UseDialog/Mover/YesButton", "wait 4", "tap GrowUPUI/Canvas/UIStatusGrowUP/NextButton");
            Assert.Equal(hp, game.currentDragon.baseHP);
            Assert.Equal(num, game.inventory.GetItemNum(Item.Item_0011));
        }
    }
}
