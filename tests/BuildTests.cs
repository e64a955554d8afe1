using System.IO;
using Xunit;

// The engine stand-in is one static world: tests that use it run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void PlayerStarts()
        {
            // A random folder name, so this Player run starts from a data folder no other run
            // used.
            var data = Path.Combine(Path.GetTempPath(), "player-test-" + Path.GetRandomFileName());
            AreanaTests.NewWorld();
            // A return of 0 from Run is what this test counts as the Player starting.
            Assert.Equal(0, Player.Program.Run(new[] { "--data", data }, new StringReader("")));
            // Boot's system setup ran through SingletoneMonoBehaviour's Start coroutine, and BootScene routed the new game.
            Assert.True(App.SystemObject.systemSetupDone);
            Assert.Equal(App.SceneName.Prologue, App.SceneSystem.GetCurrentSceneName());
        }
    }
}
