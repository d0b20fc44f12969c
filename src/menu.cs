using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LethalJudgment
{
    /// <summary>
    /// Intro (gamestate 0) and title menu (gamestate 1): the studio logo and the scrolling text,
    /// then the menu sliding in with its music, the quit prompt and the controls picture. It also
    /// makes the shared batches and stars that the other components draw with.
    /// </summary>
    public class menu : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private Game1 m_game;
        private ContentManager m_content;
        private SpriteBatch menusprite;
        private Texture2D txtlogo;
        private GraphicsDeviceManager m_graphics;

        public menu(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }

        public override void Initialize()
        {
            menusprite = new SpriteBatch(m_graphics.GraphicsDevice);
            Game1.getready = new SpriteBatch(m_graphics.GraphicsDevice);
            Game1.starsprite = new SpriteBatch(m_graphics.GraphicsDevice);

            // Stars 1..249 anywhere on the screen, each moving 1 to 5 px a frame.
            for (int i = 1; i < 250; i++)
            {
                Game1.stars[i, 1] = Game1.MyRandom.NextValue(1280) - 1;
                Game1.stars[i, 2] = Game1.MyRandom.NextValue(720) - 1;
                Game1.starsv[i] = Game1.MyRandom.NextValue(5);
            }
            base.Initialize();
        }

        protected override void LoadContent()
        {
            Game1.txtbgames = m_content.Load<Texture2D>("Menus\\bgames");
            Game1.txttexte = m_content.Load<Texture2D>("Menus\\texte");
            Game1.txtmenunew = m_content.Load<Texture2D>("Menus\\menunew");
            Game1.txtconfirm = m_content.Load<Texture2D>("Menus\\confirm");
            Game1.txtco = m_content.Load<Texture2D>("Menus\\controls");
            Game1.txtloading = m_content.Load<Texture2D>("Menus\\loading");
            Game1.txtgetready = m_content.Load<Texture2D>("Menus\\getready");
            txtlogo = m_content.Load<Texture2D>("Menus\\logo");
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            if (Game1.gamestate == 0)
            {
                // The loading picture waits for the menu, so the intro is seen.
                Game1.etat_loading = 0;
                // Logo in, logo out, text up, a pause, text out, then the menu.
                if (Game1.intro == 0)
                {
                    Game1.viewbgames += 3;
                    if (Game1.viewbgames >= 255) { Game1.viewbgames = 255; Game1.intro = 1; }
                }
                else if (Game1.intro == 1)
                {
                    Game1.viewbgames -= 3;
                    if (Game1.viewbgames <= 0) { Game1.viewbgames = 0; Game1.intro = 2; }
                }
                else if (Game1.intro == 2)
                {
                    if (Game1.textey > 0) Game1.textey -= 2;
                    else Game1.pausetexte++;
                    if (Game1.pausetexte > 120) Game1.intro = 3;
                }
                else
                {
                    Game1.viewtexte -= 5;
                    if (Game1.viewtexte <= 0) { Game1.viewtexte = 0; Game1.gamestate = 1; Game1.etat_loading = 1; }
                }
            }

            if (Game1.gamestate == 1)
            {
                // Every way back to the menu sets etat_loading (raz has reset the slide-in): restart the music.
                if (Game1.etat_loading == 1)
                {
                    if (Game1.musique != null) Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("intro");
                    Game1.musique.Play();
                    Game1.pausedebut = 1;
                    Game1.etat_loading = 0;
                }

                // The loading screen fades out while the five slices slide in, one after another.
                if (Game1.transpahd > 0) Game1.transpahd -= 5;
                if (Game1.transpa < 255) Game1.transpa += 5;
                if (Game1.hdx < 0) Game1.hdx += 40;
                if (Game1.hdx2 < 0 && Game1.hdx > -300) Game1.hdx2 += 40;
                if (Game1.hdx3 < 0 && Game1.hdx2 > -300) Game1.hdx3 += 40;
                if (Game1.hdx4 < 0 && Game1.hdx3 > -300) Game1.hdx4 += 40;
                if (Game1.hdx5 < 0 && Game1.hdx4 > -300) Game1.hdx5 += 40;
                // Start is taken once the menu stands.
                if (Game1.hdx5 >= 0)
                {
                    Game1.pausedebut = 0;
                    if (Game1.transpalogo < 255) Game1.transpalogo += 5;
                }

                // The prompts fade in while they are up.
                if (Game1.confirm == 1 || Game1.affichecom == 1)
                {
                    if (Game1.transpa2 < 255) Game1.transpa2 += 15;
                }
                else
                    Game1.transpa2 = 0;

                if (Game1.tempotouche > 0)
                    Game1.tempotouche--;
            }

            // Level1_decor updates the audio engine in play only.
            if (Game1.gamestate != 10)
                Game1.audio.Update();

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (Game1.gamestate == 0)
            {
                // Blended as XNA 3.1 did, so the tint's alpha fades the pictures.
                menusprite.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                if (Game1.intro < 2)
                    menusprite.Draw(Game1.txtbgames, new Rectangle(440, 260, 400, 200), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.viewbgames));
                else
                    menusprite.Draw(Game1.txttexte, new Rectangle(0, Game1.textey, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.viewtexte));
                menusprite.End();
            }

            if (Game1.gamestate == 1)
            {
                menusprite.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // The menu picture in five slices of 144 px.
                int[] slices = { Game1.hdx, Game1.hdx2, Game1.hdx3, Game1.hdx4, Game1.hdx5 };
                int h = Game1.txtmenunew.Height / 5;
                for (int i = 0; i < 5; i++)
                    menusprite.Draw(Game1.txtmenunew, new Rectangle(slices[i], i * 144, 1280, 144), new Rectangle(0, i * h, Game1.txtmenunew.Width, h), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.transpa));
                menusprite.Draw(txtlogo, new Rectangle(340, 40, 600, 150), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.transpalogo));

                if (Game1.affichecom == 1)
                    menusprite.Draw(Game1.txtco, new Rectangle(0, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.transpa2));
                if (Game1.confirm == 1)
                    menusprite.Draw(Game1.txtconfirm, new Rectangle(0, 260, 1280, 200), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.transpa2));
                if (Game1.transpahd > 0)
                    menusprite.Draw(Game1.txtloading, new Rectangle(0, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.transpahd));
                menusprite.End();
            }
            base.Draw(gameTime);
        }
    }
}
