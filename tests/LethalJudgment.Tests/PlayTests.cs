/*
 * Plays the game end to end through the shared GameFixture: movement, weapons, mega bombs, waves,
 * hits and game over, pause, the boss and the trial stop, later levels and the credits. Most tests
 * start with NewGame, then set static Game1 fields on the game thread through Do to reach a
 * situation quickly, such as moving the echelle counter or placing an enemy beside the ship. They
 * then drive the pad or keys and wait on the fields the game changes. Tests that load later levels
 * switch trial mode off and return to the menu in a finally block.
 */
using System.Linq;
using LethalJudgment;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LethalJudgment.Tests
{
    /// <summary>Play, from the ship to the credits, through the pad and keys.</summary>
    [Collection("Game")]
    public class PlayTests
    {
        readonly GameFixture g;
        public PlayTests(GameFixture fixture) { g = fixture; }

        /// <summary>A red e1 that stands still at (x, y) in level 1.</summary>
        static void Enemy(int x, int y)
        {
            // Only slot 1 is used, so tests watch enemi1[1].N drop to 0 for its death.
            Game1.enemi1[1].N = 1; Game1.enemi1[1].X = x; Game1.enemi1[1].Y = y;
            Game1.enemi1[1].S = 1; Game1.enemi1[1].V = 0;
        }

        [Fact]
        public void TheStickAndDPadFlyTheShipWithinBounds()
        {
            g.NewGame();
            float x = Game1.heroxy.X, y = Game1.heroxy.Y;
            // Full right on the stick until the ship has moved more than 20 px.
            g.Stick(1, 0);
            g.WaitUntil(() => Game1.heroxy.X > x + 20);
            // Placed near the right edge; ten more frames of full right must leave it held between
            // 1000 and 1004.
            g.Do(() => Game1.heroxy.X = 990);
            g.WaitFrames(10);
            Assert.InRange(Game1.heroxy.X, 1000, 1004);
            g.Stick(0, 0);
            g.Hold(Pad.Up, true);
            g.WaitUntil(() => Game1.heroxy.Y < y - 10);
            g.Hold(Pad.Up, false);
        }

        [Fact]
        public void FireCycleWeaponsAndPickUpPower()
        {
            g.NewGame();
            g.Key(Keys.Space, true);
            g.WaitUntil(() => Game1.balle.Any(b => b.N == 1));
            g.Key(Keys.Space, false);
            // Waits for tempotouche to run out so the LB press is taken.
            g.WaitUntil(() => Game1.tempotouche == 0);
            g.Tap(Pad.LB);
            // LB moves to the next weapon, typearme 1, whose shots appear in balle2.
            Assert.Equal(1, Game1.typearme);
            g.Hold(Pad.A, true);
            g.WaitUntil(() => Game1.balle2.Any(b => b.N == 1));
            g.Hold(Pad.A, false);
            g.Do(() =>
            {
                // The power-up is placed just ahead of the ship so it is picked up at once, which
                // must raise arme2_power to 2.
                Game1.powerup = 1; Game1.powerupt = 350;
                Game1.powerupx = (int)Game1.heroxy.X + 20; Game1.powerupy = (int)Game1.heroxy.Y + 10;
            });
            g.WaitUntil(() => Game1.powerup == 0);
            Assert.Equal(2, Game1.arme2_power);
        }

        [Fact]
        public void TheMegaBombDamagesItsAreaTwiceAGame()
        {
            g.NewGame();
            // An enemy 150 px ahead of the ship, inside the bomb's area.
            g.Do(() => Enemy((int)Game1.heroxy.X + 150, (int)Game1.heroxy.Y));
            g.Tap(Pad.RB);
            Assert.Equal(1, Game1.megabombe);
            Assert.Equal(1, Game1.megabombenb);
            g.WaitUntil(() => Game1.enemi1[1].N == 0);
            // 50 points for the single e1 that the bomb destroys.
            Assert.Equal(50, Game1.score);
            // Each bomb must be over before the next press is made.
            g.WaitUntil(() => Game1.megabombe == 0);
            g.Tap(Pad.RB);
            g.WaitUntil(() => Game1.megabombe == 0);
            // A third press, with both bombs spent, must start nothing: megabombe stays 0.
            g.Tap(Pad.RB);
            Assert.Equal(0, Game1.megabombenb);
            Assert.Equal(0, Game1.megabombe);
        }

        [Fact]
        public void WavesComeAndAHitScoresWithAnExplosion()
        {
            g.NewGame();
            // Moves the level's echelle counter to 195 so that a wave of e1 arrives soon.
            g.Do(() => Game1.echelle = 195);
            g.WaitUntil(() => Game1.enemi1.Any(e => e.N == 1));
            g.Do(() =>
            {
                // Clears the wave so the one placed enemy is the only kill that can score.
                for (int i = 0; i < Game1.enemi1.Length; i++) Game1.enemi1[i].N = 0;
                Enemy((int)Game1.heroxy.X + 300, (int)Game1.heroxy.Y);
            });
            // Read before firing; a lower count afterwards shows that an explosion took particles.
            int free = Game1.explosion.FreeParticleCount;
            g.Hold(Pad.A, true);
            g.WaitUntil(() => Game1.enemi1[1].N == 0);
            g.Hold(Pad.A, false);
            Assert.Equal(50, Game1.score);
            Assert.Equal(1, Game1.combo);
            Assert.True(Game1.explosion.FreeParticleCount < free);
            // scorep, the eight-digit score text, is waited for because it can lag behind score.
            g.WaitUntil(() => Game1.scorep == "00000050");
        }

        [Fact]
        public void HitsCostLifeAndGameOverLeadsBackToTheMenu()
        {
            g.NewGame();
            // An enemy overlapping the ship: one hit takes nblife from 91 to 81.
            g.Do(() => Enemy((int)Game1.heroxy.X + 20, (int)Game1.heroxy.Y + 20));
            g.WaitUntil(() => Game1.nblife == 81);
            // Waits for toucheshi to clear before the next hit can count.
            g.WaitUntil(() => Game1.toucheshi == 0);
            // At 10 life, one more hit ends the game.
            g.Do(() => { Game1.nblife = 10; Enemy((int)Game1.heroxy.X + 20, (int)Game1.heroxy.Y + 20); });
            g.WaitUntil(() => Game1.gameover == 1);
            g.WaitUntil(() => Game1.gamepause == 0);
            // P on game over leads back to the menu, where gameover must be 0 and nblife back at
            // 91.
            g.TapKey(Keys.P);
            g.WaitUntil(() => Game1.gamestate == 1 && Game1.etat_loading == 0);
            Assert.Equal(0, Game1.gameover);
            Assert.Equal(91, Game1.nblife);
            g.WaitUntil(() => Game1.pausedebut == 0 && Game1.gamepause == 0);
            g.Tap(Pad.Start);
            g.WaitUntil(() => Game1.gamestate == 10);
        }

        [Fact]
        public void PauseResumeAndQuitFromPause()
        {
            g.NewGame();
            // Before each Start press, waits for gamepause 0 so the press is taken.
            g.WaitUntil(() => Game1.gamepause == 0);
            g.Tap(Pad.Start);
            // gamestate 20 is the paused state; Start again returns to 10.
            Assert.Equal(20, Game1.gamestate);
            g.WaitUntil(() => Game1.gamepause == 0);
            g.Tap(Pad.Start);
            Assert.Equal(10, Game1.gamestate);
            g.WaitUntil(() => Game1.gamepause == 0);
            g.Tap(Pad.Start);
            g.WaitUntil(() => Game1.gamepause == 0);
            // In pause, Y raises the quit prompt and B dismisses it; Y followed by A quits to the
            // menu.
            g.Tap(Pad.Y);
            Assert.Equal(1, Game1.confirm_pause);
            g.Tap(Pad.B);
            Assert.Equal(0, Game1.confirm_pause);
            g.Tap(Pad.Y);
            g.Tap(Pad.A);
            g.WaitUntil(() => Game1.gamestate == 1 && Game1.etat_loading == 0);
            // The next pause opens without the quit prompt.
            g.WaitUntil(() => Game1.pausedebut == 0 && Game1.gamepause == 0);
            g.Tap(Pad.Start);
            g.WaitUntil(() => Game1.gamestate == 10 && Game1.gamepause == 0);
            // confirm_pause must not carry over from the quit into this new pause.
            g.Tap(Pad.Start);
            Assert.Equal(20, Game1.gamestate);
            Assert.Equal(0, Game1.confirm_pause);
        }

        [Fact]
        public void TheBossFallsThenTheTrialStopsAtLevelTwo()
        {
            g.NewGame();
            // echelle 11890 puts level 1 near its end, where the warning and then the boss come.
            g.Do(() => { Game1.echelle = 11890; Game1.heroxy.Y = 200; });
            g.WaitUntil(() => Game1.warning == 1);
            g.WaitUntil(() => Game1.boss == 1);
            g.WaitUntil(() => Game1.musique.Name == "boss");
            // With bosslife 1, the held fire downs the boss, which moves to boss 2 and then 3.
            g.Do(() => Game1.bosslife = 1);
            g.Hold(Pad.A, true);
            g.WaitUntil(() => Game1.boss >= 2, 60);
            g.Hold(Pad.A, false);
            g.WaitUntil(() => Game1.boss == 3, 60);
            // B after the boss moves on to level 2. Trial mode, restored by ToMenu, stops the game
            // there with gamestate 99.
            g.Tap(Pad.B);
            g.WaitUntil(() => Game1.gamestate == 99);
            Assert.Equal(2, Game1.level);
            g.WaitUntil(() => Game1.tempotouche == 0);
            // Once tempotouche has run out, B on the trial stop screen leads back to the menu.
            g.Tap(Pad.B);
            g.WaitUntil(() => Game1.gamestate == 1 && Game1.etat_loading == 0);
        }

        /// <summary>Loads a level as the level change does, past the trial check.</summary>
        void Load(int level)
        {
            g.ToMenu();
            g.Do(() =>
            {
                // Trial mode is off so the level change doesn't stop at the trial screen; ToMenu
                // turns it back on.
                Guide.SimulateTrialMode = false;
                // gamestate 40 with etat_loading 1 starts the loading that the test expects to end
                // in play, gamestate 10.
                Game1.raz(); Game1.level = level; Game1.etat_loading = 1; Game1.gamestate = 40;
            });
            g.WaitUntil(() => Game1.gamestate == 10 && Game1.level == level);
        }

        [Fact]
        public void LevelsTwoToFiveLoadAndPlayTheirTimelines()
        {
            try
            {
                foreach (int level in new[] { 2, 3, 4, 5 })
                {
                    Load(level);
                    // echelle 300, 1700 and so on to 11500: nine points along each level's
                    // timeline, each played for 40 frames.
                    for (int e = 300; e < 12000; e += 1400)
                    {
                        // Life and game over are reset at each step so a death can't end the run.
                        // Do waits for the action, so the lambda reads e at its current value.
                        g.Do(() => { Game1.echelle = e; Game1.nblife = 91; Game1.gameover = 0; });
                        g.WaitFrames(40);
                        Assert.Equal(10, Game1.gamestate);
                    }
                }

                // A level 2 carrier whose held object is gone: the object neither hurts nor falls again.
                Load(2);
                g.Do(() =>
                {
                    Game1.nblife = 91; Game1.toucheshi = 0;
                    // A carrier 300 px ahead. Its held object enemi13b[1] is already gone (N 0)
                    // but is placed over the ship with R 25.
                    Game1.enemi13[1].N = 1; Game1.enemi13[1].X = (int)Game1.heroxy.X + 300; Game1.enemi13[1].Y = (int)Game1.heroxy.Y;
                    Game1.enemi13[1].V = 0; Game1.enemi13[1].R = -1000;
                    Game1.enemi13b[1].N = 0; Game1.enemi13b[1].R = 25; Game1.enemi13b[1].X = (int)Game1.heroxy.X + 20; Game1.enemi13b[1].Y = (int)Game1.heroxy.Y + 20;
                });
                g.WaitFrames(10);
                // Ten frames with the gone object over the ship must cost no life.
                Assert.Equal(91, Game1.nblife);
                g.Hold(Pad.A, true);
                g.WaitUntil(() => Game1.enemi13[1].N == 0);
                // Destroying the carrier must not bring the held object back.
                Assert.Equal(0, Game1.enemi13b[1].N);
                g.Hold(Pad.A, false);

                // The level 5 boss's missile hits once, then the ship's invulnerability holds.
                Load(5);
                g.Do(() =>
                {
                    Game1.nblife = 91; Game1.toucheshi = 0;
                    // A boss missile placed 100 px ahead of the ship. The wait below expects
                    // exactly one hit, 91 to 81, before the missile is gone.
                    Game1.missile = 1; Game1.missilex = (int)Game1.heroxy.X + 100; Game1.missiley = (int)Game1.heroxy.Y + 20;
                });
                g.WaitUntil(() => Game1.missile == 0);
                Assert.Equal(81, Game1.nblife);
            }
            finally { g.ToMenu(); }
        }

        [Fact]
        public void AGameEndedAmongTurretsAndBallsStartsCleanly()
        {
            try
            {
                // Level 2's turrets fire their beams; level 3 has its balls out.
                Load(2);
                g.Do(() =>
                {
                    // Sets enemi9[7] and enemi10[0] live with R 1, then starts a new game five
                    // frames later while they are still out.
                    Game1.enemi9[7].N = 1; Game1.enemi9[7].R = 1;
                    Game1.enemi10[0].N = 1; Game1.enemi10[0].R = 1;
                });
                g.WaitFrames(5);
                g.NewGame();
                // Sixty frames of the new game must pass without a crash, which Check would
                // report.
                g.WaitFrames(60);
                Load(3);
                // A level 3 ball made live at X 1300, right of the 1280 px screen.
                g.Do(() => { Game1.enemi16[5].N = 1; Game1.enemi16[5].X = 1300; });
                g.WaitFrames(5);
                g.NewGame();
                g.WaitFrames(60);
                Assert.Equal(10, Game1.gamestate);
            }
            finally { g.ToMenu(); }
        }

        [Fact]
        public void TheCreditsScrollAfterLevelFiveAndEndInTheMenu()
        {
            try
            {
                Load(5);
                // Level 5 can leave its scroll counter at 4.
                g.Do(() => { Game1.pausefinaldecor = 4; Game1.boss = 3; });
                // With boss set to 3, Q moves on from level 5 to level 6, the credits.
                g.TapKey(Keys.Q);
                g.WaitUntil(() => Game1.gamestate == 10 && Game1.level == 6);
                int scroll = Game1.scroll;
                // The credits scroll by lowering Game1.scroll.
                g.WaitUntil(() => Game1.scroll < scroll);
                // Near its end value the credits return to the menu. score and combo are set
                // nonzero so that their reset can be seen.
                g.Do(() => { Game1.scroll = -1438; Game1.score = 22050; Game1.combo = 3; });
                g.WaitUntil(() => Game1.gamestate == 1 && Game1.etat_loading == 0);
                Assert.Equal(1, Game1.level);
                // The next game starts from nothing, as after a game over.
                Assert.Equal(0, Game1.score);
                Assert.Equal(0, Game1.combo);

                Load(6);
                g.WaitUntil(() => Game1.tempotouche == 0);
                g.Do(() => Game1.score = 22050);
                // B leaves the credits early, and the score must be cleared as well.
                g.Tap(Pad.B);
                g.WaitUntil(() => Game1.gamestate == 1);
                Assert.Equal(0, Game1.score);
            }
            finally { g.ToMenu(); }
        }

        [Fact]
        public void EveryCueTheCodeNamesPlays()
        {
            // Every cue name the game's code uses, each played both ways.
            string[] cues = { "intro", "lethal1", "lethal2", "lethal3", "level4", "boss", "fireshot", "slimeshot", "lasershot",
                "warning", "getready", "fill", "arm2", "laserb", "armlaser", "armlaser2", "water", "fx1", "rain", "falling",
                "bubble", "triplosion", "SOUND827", "b", "explo4", "explo5", "gameover" };
            g.Do(() =>
            {
                // Runs on the game thread; a name the sound bank lacks fails the test through Do
                // as a failed action.
                foreach (string cue in cues)
                {
                    Game1.sound.PlayCue(cue);
                    var c = Game1.sound.GetCue(cue);
                    c.Play();
                    Assert.Equal(cue, c.Name);
                }
            });
        }
    }
}
