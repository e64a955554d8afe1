using App;
using Xunit;

namespace Tests
{
    public class WorldTests
    {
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
