using App.Battle;
using Xunit;

namespace Tests
{
    public class BattleTests
    {
        // The debug auto-battle runs each match twice with one seed and compares the battle CRCs.
        static uint Battle(int seed)
        {
            BattleRandom.Initialize(seed, 0, false);
            float hp = 100f;
            while (hp > 0f)
            {
                int combo = BattleRandom.Range(1, 5);
                Assert.InRange(combo, 1, 4);
                if (BattleRandom.value < 0.8f) hp -= combo * BattleRandom.Range(0.9f, 1.1f) * 7f;
            }
            return BattleRandom.CalcCRC(hp);
        }

        [Fact]
        public void SameSeedGivesSameBattleCRC()
        {
            Assert.Equal(Battle(12345), Battle(12345));
            Assert.NotEqual(Battle(12345), Battle(54321));
        }
    }
}
