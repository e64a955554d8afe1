using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void PlayerStarts()
        {
            Assert.Equal(0, Player.Program.Main(new string[0]));
        }
    }
}
