/*
 * Checks that the master data tables return the right records for each kind of lookup. The lookups
 * covered are story lines by episode, ability and special levels, map level sets, event battle
 * groups, item ids built from ability and accessory ids, main-story episode links, and localized
 * texts. Where a test calls a table's Preprocess, it does so before that table's Select.
 */
using System.Linq;
using App.MasterData;
using Xunit;
using E = App.MasterEnum;

namespace Tests
{
    public class MasterDataTests
    {
        [Fact]
        public void PreprocessThenStoryByEpisode()
        {
            MasterDataExtension.Preprocess();
            var story = Story.Select(E.Episode.Episode_Prologue);
            Assert.NotEmpty(story);
            Assert.All(story, s => Assert.Equal((int)E.Episode.Episode_Prologue, s.episode));
            // An episode's story is expected to end with the exit-episode command.
            Assert.Equal(E.StoryCmd.StoryCmd_ExitEpisode, story.Last().command);
        }

        [Fact]
        public void EveryKindHasLevelsOneToThree()
        {
            // None is skipped; every other kind must have records for levels 1 to 3, and Select
            // must return the record of the asked level.
            foreach (var kind in AbilityKind.recoards.Where(k => k.id != E.AbilityKind.None))
                for (int level = 1; level <= 3; level++)
                    Assert.Equal(level, Ability.Select(kind.id, level).level);
            // Specials are grouped by distinct kind, so each kind is checked once even when
            // several specials share it.
            foreach (var kind in Special.recoards.Where(s => s.id != E.Special.None).Select(s => s.kind).Distinct())
                for (int level = 1; level <= 3; level++)
                    Assert.Equal(kind, Special.Select(kind, level).kind);
        }

        [Fact]
        public void MapLevelSetHoldsOnlyItsLevel()
        {
            MapCave.Preprocess();
            var set = MapCave.Select(2);
            Assert.NotEmpty(set.records);
            Assert.All(set.records, r => Assert.Equal(2, r.level));
            // totalRatio must equal the sum of the set's rates; for example, rates 10, 30 and 60
            // give 100.
            Assert.Equal(set.rates.Sum(), set.totalRatio);
        }

        [Fact]
        public void EventBattleGroupPointsAtItsEventsRecords()
        {
            EventBattle.Preprocess();
            var group = EventBattle.Select(E.Event.Event_Sany);
            // A group's records are contiguous: every index from startIndex up to startIndex plus
            // rateArray.Length minus one must hold a record of the same event.
            for (int i = 0; i < group.rateArray.Length; i++)
                Assert.Equal(E.Event.Event_Sany, EventBattle.recoards[group.startIndex + i].@event);
            Assert.Equal(group.rateArray.Sum(), group.totalRate);
        }

        [Fact]
        public void ItemIdsOfAbilitiesAndAccessoriesSelectTheirItems()
        {
            var abilityStart = ItemCategory.Select(E.ItemCategory.ItemCategory_Ability).idStart;
            // An ability's item id is the ability category's idStart plus the ability value; for
            // example, an idStart of 1000 and an ability of 11 would give item 1011.
            Assert.Equal(E.Ability.Ability_0011, Item.Select((E.Item)(abilityStart + (int)E.Ability.Ability_0011)).ability);
            var acce = Item.Select(Item.ConvertID(E.Accessory.Accessory_0001));
            Assert.Equal(E.ItemCategory.ItemCategory_Accessory, acce.category);
            Assert.True(Item.IsAccessoryID(acce.id));
        }

        [Fact]
        public void MainStoryEpisodesChainFromPrologue()
        {
            var episodes = Episode.Select(E.Event.Event_MainStory);
            Assert.Equal(E.Episode.Episode_Prologue, episodes[0].id);
            for (int i = 1; i < episodes.Count; i++)
            {
                // Each episode is linked both ways, to the one before it and from it.
                Assert.Equal(episodes[i - 1].id, episodes[i].prevEpisode);
                Assert.Equal(episodes[i].id, episodes[i - 1].nextEpisode);
            }
        }

        [Fact]
        public void TextsLoadInTextIdOrder()
        {
            App.LocalizeTextHelper.Load(App.Language.JP);
            // Each text is expected to read as its own field name.
            Assert.Equal("Common_No", App.LTX.Common_No);
            Assert.Equal("World_UseMap_DonePost", App.LTX.World_UseMap_DonePost);
        }
    }
}
