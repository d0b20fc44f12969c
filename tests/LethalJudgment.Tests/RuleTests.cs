/*
 * Tests pin down the game class's pixel-overlap checks, its weapon hit tests that use up shots and
 * set the hit code, and its integer random helper. The weapon tests change static game state, so
 * each one first returns the shared fixture to the menu and then runs its body through the
 * fixture's Do. The class is in the "Game" collection, so xUnit runs these tests one after another
 * rather than in parallel against that state. Tests reset bigfire, megabombe and bigfirep to zero
 * so later checks start clean.
 */
using LethalJudgment;
using Microsoft.Xna.Framework;
using Xunit;

namespace LethalJudgment.Tests
{
    /// <summary>The collision and random rules the game rests on.</summary>
    [Collection("Game")]
    public class RuleTests
    {
        readonly GameFixture g;
        public RuleTests(GameFixture fixture) { g = fixture; }

        /// <summary>
        /// Returns one colour entry per pixel, so a 10x10 rectangle needs n = 100.
        /// </summary>
        static Color[] Fill(int n, Color c)
        {
            var a = new Color[n];
            for (int i = 0; i < n; i++) a[i] = c;
            return a;
        }

        [Fact]
        public void IntersectPixelsNeedsOverlapOfVisiblePixels()
        {
            var solid = Fill(100, Color.White);
            var clear = Fill(100, Color.Transparent);
            // Rectangles at (0,0) and (5,5), each 10 wide, share the 5x5 block from (5,5) to
            // (9,9), so two solid images give a hit and a transparent second image gives none.
            Assert.True(Game1.IntersectPixels(new Rectangle(0, 0, 10, 10), solid, new Rectangle(5, 5, 10, 10), solid));
            Assert.False(Game1.IntersectPixels(new Rectangle(0, 0, 10, 10), solid, new Rectangle(5, 5, 10, 10), clear));
            // The second rectangle starts at x = 10, where the first one ends, so they touch but
            // share no pixel.
            Assert.False(Game1.IntersectPixels(new Rectangle(0, 0, 10, 10), solid, new Rectangle(10, 0, 10, 10), solid));
        }

        [Fact]
        public void IntersectPixelsTRFollowsTheTransforms()
        {
            var solid = Fill(100, Color.White);
            Assert.True(Game1.IntersectPixelsTR(Matrix.Identity, 10, 10, solid, Matrix.CreateTranslation(5, 5, 0), 10, 10, solid));
            // A 30-unit shift places the second 10-wide image wholly clear of the first.
            Assert.False(Game1.IntersectPixelsTR(Matrix.Identity, 10, 10, solid, Matrix.CreateTranslation(30, 0, 0), 10, 10, solid));
        }

        [Fact]
        public void AShotIsConsumedAndTheBeamCooldownBlocksASecondHit()
        {
            g.ToMenu();
            g.Do(() =>
            {
                var target = new Rectangle(300, 300, 90, 47);
                var data = Fill(90 * 47, Color.White);
                // Shot 3 at (310,310) falls inside the 90x47 target at (300,300).
                Game1.balle[3].N = 1; Game1.balle[3].X = 310; Game1.balle[3].Y = 310;
                Assert.True(Game1.IntersectPixelsWeapons(target, data));
                Assert.Equal(0, Game1.balle[3].N);
                Assert.Equal(1, Game1.typetouche);
                // The shot's N is now 0, so the same call finds nothing to hit.
                Assert.False(Game1.IntersectPixelsWeapons(target, data));

                // The big fireball is not consumed: only bigfirep stops a hit every frame.
                Game1.bigfire = 1; Game1.bigfirex = 250; Game1.bigfirey = 280; Game1.bigfirep = 0;
                Assert.True(Game1.IntersectPixelsWeapons(target, data));
                Assert.Equal(8, Game1.typetouche);
                // bigfire is still 1, so this false result comes from bigfirep, which the first
                // hit set.
                Assert.False(Game1.IntersectPixelsWeapons(target, data));
                Game1.bigfire = 0; Game1.bigfirep = 0;

                // A shot going up leaves its own code, not the beam's from the hit before.
                Game1.typetouche = 9;
                Game1.balle2b[2].N = 1; Game1.balle2b[2].X = 310; Game1.balle2b[2].Y = 310;
                Assert.True(Game1.IntersectPixelsWeapons(target, data));
                Assert.Equal(14, Game1.typetouche);
            });
        }

        [Fact]
        public void TheBigTestConsumesAShotOnlyOnVisiblePixels()
        {
            g.ToMenu();
            g.Do(() =>
            {
                var target = new Rectangle(300, 300, 90, 47);
                Game1.balle2[4].N = 1; Game1.balle2[4].X = 310; Game1.balle2[4].Y = 310;
                // Transparent data gives no hit and leaves shot 4 live, with N still 1.
                Assert.False(Game1.IntersectPixelsWeaponsBig(target, Fill(90 * 47, Color.Transparent)));
                Assert.Equal(1, Game1.balle2[4].N);
                Assert.True(Game1.IntersectPixelsWeaponsBig(target, Fill(90 * 47, Color.White)));
                Assert.Equal(0, Game1.balle2[4].N);
                Assert.Equal(2, Game1.typetouche);

                // The mega bomb starts the shared cooldown here too.
                Game1.megabombe = 1; Game1.bigfirep = 0; Game1.heroxy = new Vector2(300, 300);
                Assert.True(Game1.IntersectPixelsWeaponsBig(target, Fill(90 * 47, Color.White)));
                // megabombe is still 1, so the second call fails only because the first hit set
                // the cooldown.
                Assert.False(Game1.IntersectPixelsWeaponsBig(target, Fill(90 * 47, Color.White)));
                Game1.megabombe = 0; Game1.bigfirep = 0;
            });
        }

        [Fact]
        public void RandomBetweenIntGivesMinWhenTheRangeIsEmpty()
        {
            // When max equals min or is below it, the result is min: 7 for both (7,7) and (7,3).
            Assert.Equal(7, Game1.RandomBetweenInt(7, 7));
            Assert.Equal(7, Game1.RandomBetweenInt(7, 3));
            int r = Game1.RandomBetweenInt(2, 4);
            // The upper bound is excluded, so (2,4) can only give 2 or 3.
            Assert.InRange(r, 2, 3);
        }
    }
}
