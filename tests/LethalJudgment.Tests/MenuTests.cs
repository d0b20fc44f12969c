using System;
using LethalJudgment;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LethalJudgment.Tests
{
    /// <summary>The title menu: start, new game, quit, controls picture.</summary>
    [Collection("Game")]
    public class MenuTests
    {
        readonly GameFixture g;
        public MenuTests(GameFixture fixture) { g = fixture; }

        [Fact]
        public void TheIntroEndsInTheMenuWithItsMusic()
        {
            g.ToMenu();
            // As at start (etat_loading is 1 from its declaration), the logo near its brightest.
            g.Do(() => { Game1.gamestate = 0; Game1.intro = 0; Game1.viewbgames = 240; Game1.textey = 720; Game1.pausetexte = 0; Game1.viewtexte = 255; Game1.etat_loading = 1; });
            // The logo (grey 230), not the loading picture (grey 10), stands at the centre.
            Assert.True(g.PixelAt(640, 360).R > 100);
            g.WaitUntil(() => Game1.intro == 2);
            g.WaitUntil(() => Game1.gamestate == 1 && Game1.pausedebut == 0);
            Assert.Equal(0, Game1.etat_loading);
            Assert.Equal("intro", Game1.musique.Name);
        }

        [Fact]
        public void StartOnThePadBeginsLevelOneWithGetReady()
        {
            g.ToMenu();
            g.Tap(Pad.Start);
            g.WaitUntil(() => Game1.gamestate == 10);
            Assert.Equal(1, Game1.level);
            Assert.True(Game1.levelgetv > 5);
            Assert.Equal("lethal1", Game1.musique.Name);
            // The level picture fades toward the level behind it, as XNA 3.1 blended. The level
            // flickers from frame to frame, so the three fades are sampled in turn and summed.
            int high = 0, low = 0, back = 0;
            for (int i = 0; i < 8; i++)
            {
                g.Do(() => Game1.levelgetv = 250); high += g.PixelAt(640, 300).R;
                g.Do(() => Game1.levelgetv = 60); low += g.PixelAt(640, 300).R;
                g.Do(() => Game1.levelgetv = 4); back += g.PixelAt(640, 300).R;
            }
            Assert.True(Math.Abs(low - back) < Math.Abs(high - back), high + " " + low + " " + back);
        }

        [Fact]
        public void EnterBeginsLevelOne()
        {
            g.ToMenu();
            g.TapKey(Keys.Enter);
            g.WaitUntil(() => Game1.gamestate == 10);
            Assert.Equal(1, Game1.level);
        }

        [Fact]
        public void BackOpensTheQuitPromptBCancelsAExits()
        {
            g.ToMenu();
            g.Tap(Pad.Back);
            Assert.Equal(1, Game1.confirm);
            g.Tap(Pad.Start);
            Assert.Equal(1, Game1.gamestate);
            g.Tap(Pad.B);
            Assert.Equal(0, Game1.confirm);
            g.Tap(Pad.Back);
            int asked = g.ExitRequests;
            g.Tap(Pad.A);
            Assert.True(g.ExitRequests > asked);
        }

        [Fact]
        public void EscapeExitsAtAnyTime()
        {
            g.NewGame();
            int asked = g.ExitRequests;
            g.TapKey(Keys.Escape);
            Assert.True(g.ExitRequests > asked);
        }

        [Fact]
        public void HoldingYShowsTheControls()
        {
            g.ToMenu();
            g.Hold(Pad.Y, true);
            Assert.Equal(1, Game1.affichecom);
            g.Hold(Pad.Y, false);
            Assert.Equal(0, Game1.affichecom);
        }
    }
}
