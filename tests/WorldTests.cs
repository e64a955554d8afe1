using System.IO;
using App;
using Xunit;

namespace Tests
{
    public class WorldTests
    {
        // Boots the game once (new save) and gives it a contracted dragon.
        static GameData Game()
        {
            if (GameData.current == null)
            {
                var data = Path.Combine(Path.GetTempPath(), "world-test-" + Path.GetRandomFileName());
                Player.Program.Run(new[] { "--data", data }, new StringReader(""));
            }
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
            UnityEngine.Random.InitState(7);
            ADVData.DetermineResult(dest);

            var rates = App.MasterData.ADV.Select(App.MasterEnum.ADV.Adventure_0101).AdjustRates;
            for (var i = 0; i < 6; i++) Assert.Equal((int)(grow[i] * rates[i]), dest.result.GetStatusValues()[i]);
            Assert.NotEmpty(dest.result.items);
        }

        // Event lottery: an event just opened is preferred and happens at the next lottery; at most three happen.
        [Fact]
        public void OpenedEventHappensFirst()
        {
            var events = Game().eventData;
            events.Open(App.MasterEnum.Event.Event_SunnyStory);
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

            foreach (var link in new[] { url, url.Replace("https://maps.example/?p=", "dragonlife://") })
            {
                var got = URLSchemeUtil.Decode(link);
                Assert.Equal(map.UID, got.UID);
                Assert.Equal(map.category, got.category);
                Assert.Equal(map.level, got.level);
                Assert.Equal(new[] { 201, 202, 203 }, new[] { got.GetMasterID(0), got.GetMasterID(1), got.GetMasterID(2) });
                Assert.Equal(MapEarnReason.Share, got.earnReason);
            }
            Assert.Null(URLSchemeUtil.Decode("https://example.com/?p=abc"));
        }
    }
}
