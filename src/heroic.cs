/*
 * Runs the player ship's layer of the game as an XNA drawable component. Each Update reads all
 * four gamepads to move the ship, switch weapons, fire the bomb, and pause, quit or restart; each
 * Draw paints the exhaust, ship, HUD, pause screen and final score. Almost all of this state is
 * held in static fields of Game1, which this class both reads and writes. The numeric gamestate
 * (10 while the ship moves, 20 for the pause screen, 1 after a quit or restart), along with
 * gameover, gamepause and level, decides which branches run. Update moves the exhaust particles in
 * this instance's array, and Draw renders that same array later in the frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace LethalJudgment
{
    public class heroic : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private Game1 m_game;
        private ContentManager m_content;
        
        /// <summary>
        /// Each layer has its own SpriteBatch, and each batch is begun and ended in turn in Draw,
        /// so the order of those Begin/End pairs sets what is painted over what.
        /// </summary>
        private SpriteBatch heroplane;
        private SpriteBatch herofume;
        private SpriteBatch traine;
        private SpriteBatch halomoteur;
        private SpriteBatch fontdraw;
        private SpriteFont font1;
        private SpriteFont font2;

        private Texture2D txtherofume;
        private Texture2D txtherofume2;
        private Texture2D txttraine;
        private Texture2D txthalomoteur;
        private Texture2D txtpanel;
        private Texture2D txtpanellife;
        public static Texture2D txtlife;

        /// <summary>
        /// Set in Initialize to 1 and 5. gravity is added to every particle's speed each frame, and
        /// strength scales the random vertical drift in yoff.
        /// </summary>
        public static float gravity, strength;
    
        /// <summary>
        /// One exhaust puff. X and Y are its screen position, speed is how many pixels it moves
        /// left per frame, yoff is added to Y each frame, and color is used as the alpha when it is
        /// drawn.
        /// </summary>
        public struct Particle
        {
            public float X;
            public float Y;
            public float velocity;
            public float speed;
            public float yoff;
            public int color;
            public float heat;
            public int tpart;
        }
       
        private Particle[] part = new Particle[350];
        private Random rnd = new Random((int)DateTime.Now.Ticks);
        private Random randNum = new Random();
        /// <summary>
        /// NextValue(max) shifts Random.Next(0, max) up by one, so it returns 1 through max
        /// inclusive; for example, NextValue(40) gives 1 to 40.
        /// </summary>
        private static class MyRandomGenerator
        {
            static Random rnd;
            static MyRandomGenerator()
            {
                rnd = new Random();
            }
            public static int NextValue(int max)
            {
                return rnd.Next(0, max) + 1;
            }
        }
        /// <summary>
        /// Screen positions for the running score in the HUD and for the "YOUR SCORE:" line after
        /// game over.
        /// </summary>
        private Vector2 scorePos = new Vector2(870.0f, 35.0f);
        private Vector2 finalScorePos = new Vector2(275.0f, 395.0f);

         GraphicsDeviceManager m_graphics;

        /// <summary>
        /// Only stores its arguments. The graphics device is first used in Initialize, so nothing
        /// here needs the device to exist yet.
        /// </summary>
        public heroic(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            this.m_game = game;
            this.m_content = content;
            m_graphics = graphics;
        }

        /// <summary>
        /// Creates this class's sprite batches and the three shared ones stored on Game1 (panel,
        /// panellife, life), which Draw later uses. base.Initialize runs last, so the batches and
        /// particles are in place before the framework calls LoadContent.
        /// </summary>
        public override void Initialize()
        {
            heroplane = new SpriteBatch(m_graphics.GraphicsDevice);
            herofume = new SpriteBatch(m_graphics.GraphicsDevice);
            traine = new SpriteBatch(m_graphics.GraphicsDevice);
            halomoteur = new SpriteBatch(m_graphics.GraphicsDevice);
            fontdraw = new SpriteBatch(m_graphics.GraphicsDevice);


            Game1.panel = new SpriteBatch(m_graphics.GraphicsDevice);
            Game1.panellife = new SpriteBatch(m_graphics.GraphicsDevice);
            Game1.life = new SpriteBatch(m_graphics.GraphicsDevice);

            // These two statics are read by every particle update and respawn, so they must be set
            // before the first Update.
            heroic.gravity = 1.0f; heroic.strength = 5.0f;
            for (int i = 1; i < 50; i++)
            {
                this.part[i].X = -100; this.part[i].Y = 200;
                // Integer division: NextValue(100) gives 1 to 100, and dividing by 400 gives 0, so
                // yoff starts at 0 and the particles do not drift vertically.
                this.part[i].yoff = MyRandomGenerator.NextValue(100) / 400 * -strength + MyRandomGenerator.NextValue(100) / 400 * strength;
                this.part[i].velocity = 0.2f;
                // With integer division, 1 to 99 divided by 100 is 0 and 100 divided by 100 is 1,
                // so a particle starts with speed 0, or 10 when NextValue returns 100.
                this.part[i].speed = MyRandomGenerator.NextValue(100) / 100 * 10;
                this.part[i].color = 255;
            }


            base.Initialize();
        }

        /// <summary>
        /// Loads the ship, HUD, pause and font assets. Several are stored on Game1 static fields,
        /// so they are shared with code outside this class.
        /// </summary>
        protected override void LoadContent()
        {
            Game1.txtheroplane = m_content.Load<Texture2D>("Textures\\heroplane");
            // The array is sized to one Color per pixel, for example 80 by 52 gives 4160 entries,
            // and GetData fills it in row order.
            Game1.heroData = new Color[Game1.txtheroplane.Width * Game1.txtheroplane.Height];
            Game1.txtheroplane.GetData(Game1.heroData);

            Game1.txtammoenemy = m_content.Load<Texture2D>("Sprites\\Enemis\\tir");
            Game1.manette = m_content.Load<Texture2D>("Sprites\\Effect\\controllerok2");
            Game1.pause = m_content.Load<Texture2D>("Sprites\\Effect\\controllerok");


            Game1.txtconfirm2 = m_content.Load<Texture2D>("Menus\\confirm2");

            txtherofume = m_content.Load<Texture2D>("Textures\\herofume");
            txtherofume2 = m_content.Load<Texture2D>("Textures\\reac2");
            txttraine = m_content.Load<Texture2D>("Textures\\traine");
            txthalomoteur = m_content.Load<Texture2D>("Textures\\halomoteur");

            font1 = m_content.Load<SpriteFont>("SpriteFont1");
            font2 = m_content.Load<SpriteFont>("SpriteFont2");

            txtpanel = m_content.Load<Texture2D>("weapons\\panel");
            txtpanellife = m_content.Load<Texture2D>("weapons\\panellife");
            txtlife = m_content.Load<Texture2D>("weapons\\vie");

            Game1.splash = m_content.Load<Texture2D>("splash");

            base.LoadContent();
        }

        /// <summary>
        /// Runs once per frame in a fixed order: movement and HUD counters while the ship is
        /// active, then the get-ready fade, Start handling, the pause menu, the game-over restart,
        /// and finally the warning fade.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (Game1.gamestate == 10&&Game1.gameover==0&&Game1.level!=6)
            {
                // Widening the get-ready image by 2 pixels while moving its left edge 1 pixel left
                // keeps its centre fixed. A width of 200 at x 540 becomes 202 at x 539.
                if (Game1.levelgetv > 5)
                {
                    Game1.getzz1 += 2;
                    Game1.getzx--;
                }
                // Draw uses this as the trail width and draws the trail at heroxy.X + 25 - width,
                // so the trail always runs from screen x 25 to the ship. With the ship at x 400,
                // the trail is 400 pixels wide and starts at x 25.
                Game1.zoom_traine = (int)Game1.heroxy.X;
                for (int i = 1; i < 50; i++)
                {
                    this.part[i].color -= 20;
                    // velocity is 0.2 and gravity is 1, so speed grows by 0.8 every frame and the
                    // puff moves left faster and faster.
                    this.part[i].speed = this.part[i].speed - this.part[i].velocity + heroic.gravity;
                    this.part[i].Y += this.part[i].yoff;
                    this.part[i].X -= this.part[i].speed;
                    // color drops 20 per frame from 255, reaching 15 after 12 frames and -5 after
                    // 13. Every puff therefore respawns within 13 frames, and the alpha passed to
                    // Draw stays between 15 and 255.
                    if ((((this.part[i].X < -64) || (this.part[i].Y < -64)) || (this.part[i].Y > 780)) || (this.part[i].color <10))
                    {
                        // Respawned puffs start 25 pixels behind the ship's current position, so
                        // the exhaust follows the ship as it moves.
                        this.part[i].X = (int)Game1.heroxy.X - 25; this.part[i].Y = (int)Game1.heroxy.Y;
                        // As at start-up, 1 to 100 divided by 200 is 0, so a respawned particle
                        // gets yoff 0 and its Y stays at the ship's Y.
                        this.part[i].yoff = MyRandomGenerator.NextValue(100) / 200 * strength + MyRandomGenerator.NextValue(100) / 200 * strength;
                        this.part[i].velocity = 0.2f;
                        // Integer division splits 1 to 100 into three bands: 1 to 34 gives speed
                        // 0, 35 to 69 gives 10, and 70 to 100 gives 20.
                        this.part[i].speed = MyRandomGenerator.NextValue(100) / 35 * 10;
                        this.part[i].color = 255;
                    }
                }
                // Every connected pad can steer. Two pads pushing the same way in one frame each
                // add 5 pixels, and controllingPlayer ends up as the last pad that moved the ship.
                for (var player = PlayerIndex.One; player <= PlayerIndex.Four; player++)
                {
                    if (GamePad.GetState(player).ThumbSticks.Left.X < 0 ||
                        GamePad.GetState(player).DPad.Left == ButtonState.Pressed)
                    {
                        // The bound is checked before the 5-pixel step, so the ship stops at the
                        // first position at or beyond the edge. The same holds for the 1000 and
                        // 700 limits below.
                        if (Game1.heroxy.X > 0)
                            Game1.heroxy.X -= 5;
                        Game1.controllingPlayer = player;
                    }
                    if (GamePad.GetState(player).ThumbSticks.Left.X > 0 ||
                        GamePad.GetState(player).DPad.Right == ButtonState.Pressed)
                    {
                        if (Game1.heroxy.X < 1000)
                            Game1.heroxy.X += 5;
                        Game1.controllingPlayer = player;
                    }
                    if (GamePad.GetState(player).ThumbSticks.Left.Y > 0 ||
                        GamePad.GetState(player).DPad.Up == ButtonState.Pressed)
                    {
                        if (Game1.heroxy.Y > 0)
                            Game1.heroxy.Y -= 5;
                        Game1.controllingPlayer = player;
                    }
                    if (GamePad.GetState(player).ThumbSticks.Left.Y < 0 ||
                        GamePad.GetState(player).DPad.Down == ButtonState.Pressed)
                    {
                        if (Game1.heroxy.Y < 700)
                            Game1.heroxy.Y += 5;
                        Game1.controllingPlayer = player;
                    }
                }

                // The weapon cycles only when tempotouche is 0, and setting it to 10 below blocks
                // another switch until it is back at 0. This stops a held shoulder button from
                // changing weapon every frame. Level 4 disables switching.
                if ((GamePad.GetState(PlayerIndex.One).Buttons.LeftShoulder == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Two).Buttons.LeftShoulder == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Three).Buttons.LeftShoulder == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Four).Buttons.LeftShoulder == ButtonState.Pressed) &&
                    Game1.tempotouche == 0 &&
                    Game1.level != 4)
                {
                    // Cycles the weapon through 0, 1 and 2, then back to 0. The matching sound
                    // plays for whichever weapon is now selected.
                    if (Game1.typearme < 2) Game1.typearme++;
                    else Game1.typearme = 0;
                    Game1.tempotouche = 10;
                    if (Game1.typearme == 0) Game1.sound.PlayCue("fireshot");
                    if (Game1.typearme == 1) Game1.sound.PlayCue("slimeshot");
                    if (Game1.typearme == 2) Game1.sound.PlayCue("lasershot");                   
                }
            
                // Fires only when a bomb is in stock and megabombe is 0, so a bomb cannot be
                // triggered while the previous one is still flagged active. Each use spends one
                // bomb and starts megabombetime at 300.
                if ((GamePad.GetState(PlayerIndex.One).Buttons.RightShoulder == ButtonState.Pressed ||
                     GamePad.GetState(PlayerIndex.Two).Buttons.RightShoulder == ButtonState.Pressed ||
                     GamePad.GetState(PlayerIndex.Three).Buttons.RightShoulder == ButtonState.Pressed ||
                     GamePad.GetState(PlayerIndex.Four).Buttons.RightShoulder == ButtonState.Pressed) && 
                     Game1.megabombenb > 0 && 
                     Game1.tempotouche == 0 &&
                     Game1.level != 4 &&
                     Game1.megabombe==0 )
                {
                    Game1.megabombe = 1;
                    Game1.megabombenb--;
                    Game1.megabombetime = 300;
                    Game1.tempotouche = 10;
                }
      
                // Left-pads the score with zeros to eight digits; 1234 becomes "00001234". A score
                // below 0 or at least 10,000,000 matches no branch and leaves scorep with its
                // previous text.
                if (Game1.score < 10 && Game1.score >= 0) Game1.scorep = "0000000" + System.Convert.ToString(Game1.score);
                if (Game1.score < 100 && Game1.score >= 10) Game1.scorep = "000000" + System.Convert.ToString(Game1.score);
                if (Game1.score < 1000 && Game1.score >= 100) Game1.scorep = "00000" + System.Convert.ToString(Game1.score);
                if (Game1.score < 10000 && Game1.score >= 1000) Game1.scorep = "0000" + System.Convert.ToString(Game1.score);
                if (Game1.score < 100000 && Game1.score >= 10000) Game1.scorep = "000" + System.Convert.ToString(Game1.score);
                if (Game1.score < 1000000 && Game1.score >= 100000) Game1.scorep = "00" + System.Convert.ToString(Game1.score);
                if (Game1.score < 10000000 && Game1.score >= 1000000) Game1.scorep = "0" + System.Convert.ToString(Game1.score);

              
                // The HUD panels slide down one pixel per frame until panely reaches -10.
                if (Game1.panely < -10)
                    Game1.panely++;
                
                // Only once the panel is in place does the displayed life count step by one per
                // frame toward nblife, so a change of 5 lives animates over 5 frames.
                if (Game1.panely >= -10)
                {
                    if (Game1.lifetemp < Game1.nblife)
                        Game1.lifetemp++;
                    if (Game1.lifetemp > Game1.nblife)
                        Game1.lifetemp--;
                }

                // echelle counts frames up to 12000, or to 6000 on level 4. echelle_generale keeps
                // its own 12000 check, so on level 4 it goes on counting after echelle has stopped
                // at 6000.
                if (Game1.level != 4)
                {
                    if (Game1.echelle < 12000 && Game1.gameover == 0)
                        Game1.echelle++;
                }
                else
                    if (Game1.echelle < 6000 && Game1.gameover == 0)
                        Game1.echelle++;
                    

                // calcul général score
                if (Game1.echelle < 12000 && Game1.gameover == 0) Game1.echelle_generale++;
            }

            // This runs in every state. Once echelle passes 80, the get-ready alpha falls by one
            // per frame until it reaches 4, and Draw shows that overlay only while the value is
            // above 5.
            if (Game1.echelle > 80 && Game1.levelgetv >= 5) Game1.levelgetv--;

               
            // Start enters the pause state and sets gamepause to 50. Because the next block needs
            // gamepause to be 0, the same press cannot switch straight back to state 10 in this
            // frame, and the game waits 50 frames before Start works again.
            if( GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed || 
                GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
            {
                if (Game1.gamestate == 10 && Game1.gamepause == 0&&Game1.gameover==0)
                {
                    Game1.gamestate = 20;
                    Game1.gamepause = 50;
                }
            }

            // Leaves the pause state. The 50-frame cooldown it sets likewise keeps the first block
            // from re-pausing on the same press.
            if( GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed || 
                GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
            {
                if (Game1.gamestate == 20 && Game1.gamepause == 0)
                {
                    Game1.gamestate = 10;
                    Game1.gamepause = 50;
                }
            }

            // gamepause is the shared input cooldown: every state change here sets it, and the
            // pause, confirm and restart actions all wait for it to reach 0.
            if (Game1.gamepause > 0) Game1.gamepause--;

            // Scrolls the pause background one pixel per frame, wrapping at -1280. Draw places a
            // second copy 1280 pixels to the right, so the loop has no gap. Y opens the quit
            // confirmation.
            if (Game1.gamestate == 20&&Game1.confirm_pause==0)
            {
                Game1.pausescroll--;
                if (Game1.pausescroll < -1280) Game1.pausescroll = 0;

                if( GamePad.GetState(PlayerIndex.One).Buttons.Y == ButtonState.Pressed || 
                    GamePad.GetState(PlayerIndex.Two).Buttons.Y == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Three).Buttons.Y == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Four).Buttons.Y == ButtonState.Pressed)
                {
                    if (Game1.gamestate == 20 && Game1.gamepause == 0)
                    {
                        Game1.confirm_pause = 1;
                    }
                }
            }

            // While the confirmation shows, A quits and B closes the confirmation. Both wait for
            // the cooldown, so the Start press that opened the pause cannot trigger them.
            if (Game1.gamestate == 20 && Game1.confirm_pause == 1)
            {
                Game1.pausescroll--;
                if (Game1.pausescroll < -1280) Game1.pausescroll = 0;

                if( GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed || 
                    GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)
                {
                    if (Game1.gamestate == 20 && Game1.gamepause == 0)
                    {
                        // Quitting clears combo and score and calls Game1.raz(). It then sets
                        // etat_loading to 1 and gamestate to 1, leaving both the pause and the
                        // active-ship state.
                        Game1.combo = 0; Game1.combop = 0;
                        Game1.score = 0;
                        Game1.gamepause = 20; Game1.raz();
                        Game1.confirm_pause = 0;
                        Game1.etat_loading = 1;
                        Game1.gamestate = 1;
                    }
                }

                if( GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || 
                    GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                {
                    if (Game1.gamestate == 20 && Game1.gamepause == 0)
                    {
                        Game1.confirm_pause = 0;
                    }
                }
            }
            // Opening the platform Guide overlay while the ship is active switches to the pause
            // state, as if Start had been pressed.
            if (Guide.IsVisible && Game1.gamestate == 10) 
            {
                Game1.gamestate = 20;
                Game1.gamepause = 50;               
            }
            // After game over, B on any pad or the P key restarts with the same reset as quitting
            // from the pause menu. This path also zeroes echelle and echelle_generale.
            if (Game1.gameover > 0)
            {
                if( GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || 
                    GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed ||
                    GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed||
                    Keyboard.GetState().IsKeyDown(Keys.P))
                {
                    if (Game1.gamepause == 0)
                    {
                        Game1.combo = 0; Game1.combop = 0;
                        Game1.gamepause = 50; Game1.raz();
                        Game1.etat_loading = 1;
                        Game1.echelle_generale = 0; Game1.echelle = 0;
                        Game1.gamestate = 1;
                        Game1.score = 0;
                    }
                }

                
            }


            // The warning banner's alpha ramps from 0 to 255 at one step per frame, playing the
            // warning cue when it reaches 10 and 150. State 2 then fades it out by 2 per frame, so
            // about 125 frames later it returns to 0 and warning is cleared.
            if (Game1.warning == 1)
            { 
                Game1.warningv++; 
                if (Game1.warningv == 10 || Game1.warningv == 150) 
                    Game1.sound.PlayCue("warning");
                if (Game1.warningv >= 255) Game1.warning = 2; 
            }         
            if (Game1.warning == 2) 
            { 
                Game1.warningv -= 2; 
                if (Game1.warningv <= 5) { Game1.warning = 0; Game1.warningv = 0; } 
            }

            base.Update(gameTime);

        }

        /// <summary>
        /// Draws back to front: trail, engine halo, exhaust, ship, HUD panels, life bars, text, the
        /// get-ready overlay, and then the level 3 overlay on top. The pause screen and the final
        /// score are drawn in their own states.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            if (Game1.gamestate == 10 && Game1.gameover == 0&&Game1.level !=6)
            {            
                                                      
                this.traine.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                this.traine.Draw(this.txttraine, new Rectangle((int)Game1.heroxy.X + 25-Game1.zoom_traine, (int)Game1.heroxy.Y + 5, Game1.zoom_traine, 52), new Color((byte)255, (byte)255, (byte)255, (byte)95));
                this.traine.End();

                this.halomoteur.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // NextValue(40) adds 1 to 40, so the halo's alpha flickers between 206 and 245
                // from frame to frame.
                this.halomoteur.Draw(this.txthalomoteur, new Rectangle((int)Game1.heroxy.X - 85, (int)Game1.heroxy.Y - 45, 154, 149), new Color((byte)255, (byte)255, (byte)255, (byte)(205+MyRandomGenerator.NextValue(40))));
                this.halomoteur.End();

                this.herofume.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // On level 3, while the ship is more than 60 pixels below bloodyy, the exhaust
                // switches texture and each puff is drawn 30 pixels higher. Its width and height
                // are each picked at random from 65 to 144 on every frame.
                if (Game1.level == 3 && Game1.heroxy.Y > Game1.bloodyy + 60)
                {
                    for (int i = 1; i < 50; i++)
                    {
                        this.herofume.Draw(this.txtherofume2, new Rectangle((int)this.part[i].X, (int)this.part[i].Y-30, 64 + Game1.MyRandom.NextValue(80), 64 + Game1.MyRandom.NextValue(80)), new Color((byte)255, (byte)255, (byte)255, (byte)this.part[i].color));                        
                    }
                }
                else
                {
                    for (int i = 1; i < 50; i++)                                                                                                
                        this.herofume.Draw(this.txtherofume, new Rectangle((int)this.part[i].X, (int)this.part[i].Y, 64, 64), new Color((byte)255, (byte)255, (byte)255, (byte)this.part[i].color));                        
                }
                this.herofume.End();

                this.heroplane.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);                               
                this.heroplane.Draw(Game1.txtheroplane, new Rectangle((int)Game1.heroxy.X, (int)Game1.heroxy.Y, 80, 52), Color.White);
                this.heroplane.End();
               

               
                Game1.panel.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    Game1.panel.Draw(this.txtpanel, new Rectangle(490, Game1.panely, 350, 80), Color.White);
                    // One bomb icon is drawn for each bomb in stock, 25 pixels apart from x 690;
                    // three bombs fill x 690 to 765.
                    for (int i = 0; i < Game1.megabombenb; i++) Game1.panel.Draw(Game1.txtmegabombe4, new Rectangle(690 + i * 25, Game1.panely + 28, 25, 25), Color.White);
                    // The selection ring sits over the current weapon's slot, at x 542, 584 or 626
                    // for weapons 0, 1 and 2, which are 42 pixels apart.
                    if (Game1.typearme == 0) Game1.panel.Draw(Game1.txtpourtour, new Rectangle(542, Game1.panely + 8, 65, 65), Color.White);
                    if (Game1.typearme == 1) Game1.panel.Draw(Game1.txtpourtour, new Rectangle(542 + 42, Game1.panely + 8, 65, 65), Color.White);
                    if (Game1.typearme == 2) Game1.panel.Draw(Game1.txtpourtour, new Rectangle(542 + 42 + 42, Game1.panely + 8, 65, 65), Color.White);                    
                Game1.panel.End();

                Game1.panellife.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    Game1.panellife.Draw(txtpanellife, new Rectangle(70, Game1.panely, 350, 80), Color.White);
                Game1.panellife.End();


                Game1.life.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Draws lifetemp - 1 bars, each 3 pixels wide. With lifetemp at 10, bars 1 to 9
                // cover x 108 to 135. The level 4 shield bars below use the same layout at a fixed
                // y of 90.
                for (int i = 1; i < Game1.lifetemp; i++)
                    Game1.life.Draw(txtlife, new Rectangle(105 + i * 3, Game1.panely + 35, 3, 11), Color.White);

                if ( Game1.level == 4)
                for (int i = 1; i < Game1.shield; i++)
                    Game1.life.Draw(Game1.txtshield2, new Rectangle(105 + i * 3, 90, 3, 11), Color.White);

                if (Game1.warning > 0)
                    Game1.life.Draw(Game1.txtwarning, new Rectangle(0, 180, 1280, 200), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.warningv));
                
                
                Game1.life.End();


                this.fontdraw.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                this.fontdraw.DrawString(this.font1, Game1.scorep, scorePos, Color.White);
                // Centres the level name by assuming about 10 pixels per character. A 12-character
                // name gives (1280 - 120) / 2 = 580.
                this.fontdraw.DrawString(this.font2, Game1.nom_level[Game1.level], new Vector2((1280 - Game1.nom_level[Game1.level].Length * 10) / 2, 650), Color.White);

                if (Game1.level == 4)
                    this.fontdraw.DrawString(this.font2, "Shield " + System.Convert.ToString(Game1.shield), new Vector2(70, 85), Color.White);

                if (Game1.combop > 0)
                {
                    this.fontdraw.Draw(Game1.txtcombo, new Rectangle(470, 30, 317, 152), Color.White);
                    this.fontdraw.DrawString(this.font1, " X" + System.Convert.ToString(Game1.combo), new Vector2(710, 90), Color.White);
                }

                if (Guide.IsTrialMode)
                    this.fontdraw.DrawString(this.font2, " This is demo mode, time limited to play! Please support us and get the full version. ", new Vector2(215, 600), Color.White);
                this.fontdraw.End();
                              


                // levelgetv is used directly as the alpha for both get-ready images, so they fade
                // out together as Update lowers it. They are hidden once it is 5 or less.
                Game1.getready.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                if (Game1.levelgetv > 5)
                {
                    Game1.getready.Draw(Game1.txtlevelpre, new Rectangle(445, 190, 389, 388), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.levelgetv));
                    Game1.getready.Draw(Game1.txtgetready, new Rectangle(Game1.getzx, Game1.getzy, Game1.getzz1, Game1.getzz2), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.levelgetv));
                }
                Game1.getready.End(); 

                // Drawn after all the HUD elements, so on level 3 this full-screen layer and its
                // balls cover them. Only balls whose N is 1 are drawn, using their own size VV and
                // alpha V.
                if (Game1.level == 3) 
                {
                    this.traine.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    this.traine.Draw(Game1.txtbloody, new Rectangle(0, Game1.effet10y, 1280, 820), Color.White);

                    for (int i = 1; i < 60; i++)
                    {
                        if (Game1.bloodyball[i].N == 1)
                            this.traine.Draw(Game1.txtbloody_balls, new Rectangle(Game1.bloodyball[i].X, Game1.bloodyball[i].Y, Game1.bloodyball[i].VV, Game1.bloodyball[i].VV), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.bloodyball[i].V));
                    }
                    
                    this.traine.End();
                }                
            }

            // Two copies of the background side by side, offset by pausescroll, fill the
            // 1280-pixel screen at every scroll position. The controller image and, if it is open,
            // the quit confirmation are drawn over them.
            if (Game1.gamestate == 20)
            {
                Game1.getready.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                   Game1.getready.Draw(Game1.pause, new Rectangle(Game1.pausescroll, Game1.decory1, 1280, 720), Color.White);
                    Game1.getready.Draw(Game1.pause, new Rectangle(Game1.pausescroll + 1280, Game1.decory1, 1280, 720), Color.White);
                    Game1.getready.Draw(Game1.manette, new Rectangle(0, 0, 1280, 720), Color.White);

                    if (Game1.confirm_pause == 1)
                        Game1.getready.Draw(Game1.txtconfirm2, new Rectangle(0, 260, 1280, 200), Color.White);                   
                Game1.getready.End();
            }            
            
            // The final score uses the last padded text from Update. It is hidden while the pause
            // screen is up.
            if (Game1.gameover > 0 && Game1.gamestate != 20)
            {
                this.fontdraw.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);                
                this.fontdraw.DrawString(this.font1, "YOUR SCORE:" + Game1.scorep, finalScorePos, Color.White);
                this.fontdraw.End();
            }

        }
    }
}
