using System.IO;
using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void PlayerStarts()
        {
            var data = Path.Combine(Path.GetTempPath(), "player-test-" + Path.GetRandomFileName());
            Assert.Equal(0, Player.Program.Run(new[] { "--data", data }, new StringReader("")));
        }
    }
}
