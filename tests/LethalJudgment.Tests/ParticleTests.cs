/*
 * Checks the explosion pool's bookkeeping in a live game. One burst takes its particles from the
 * free queue, and Update returns each of them once its lifetime ends.
 */
using LethalJudgment;
using Xunit;

namespace LethalJudgment.Tests
{
    /// <summary>The particle systems, through the running game.</summary>
    [Collection("Game")]
    public class ParticleTests
    {
        readonly GameFixture g;
        public ParticleTests(GameFixture fixture) { g = fixture; }

        [Fact]
        public void AnExplosionLivesThenFreesAllItsParticles()
        {
            g.NewGame();
            int all = 0, free = 0;
            g.Do(() =>
            {
                all = Game1.explosion.FreeParticleCount;
                Game1.explosion.AddParticles(640, 360);
                free = Game1.explosion.FreeParticleCount;
            });
            // The explosion system takes 20 to 25 particles per burst.
            Assert.InRange(all - free, 20, 25);
            // Explosion lifetimes are at most 1 s, well inside the 5 s limit.
            g.WaitUntil(() => Game1.explosion.FreeParticleCount == all, 5);
        }
    }
}
