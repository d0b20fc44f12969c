/*
 * Runs the player's three weapons inside the XNA game loop, keeping all shared state in static
 * fields on Game1. LoadContent stores weapon, HUD and screen textures in Game1 and copies several
 * of them into Color arrays. Update only runs during gamestate 10 outside levels 4 and 6. There it
 * reads Space or any gamepad's A button, spawns projectiles into fixed pools of slots flagged by
 * N, then moves every live projectile and clears its flag once it leaves the screen. Draw renders
 * whichever slots are flagged, plus the satellites, mega bomb, power pips and full-screen overlays
 * such as game over, loading and splash.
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
    /// <summary>
    /// Game component whose Update and Draw the game calls every frame; it owns no projectile data
    /// itself and only reads and writes Game1's static fields.
    /// </summary>
    public class weapon : Microsoft.Xna.Framework.DrawableGameComponent
    {
        Game1 m_game;
        float angle;
        ContentManager m_content;
        /// <summary>
        /// Four separate batches: arme1, arme2 and arme3 each draw one weapon family, and pourtour
        /// draws the HUD and overlays. Because Draw ends each batch before the next begins, later
        /// batches appear on top of earlier ones.
        /// </summary>
        SpriteBatch arme1;
        SpriteBatch arme2;
        SpriteBatch arme3;
        SpriteBatch pourtour;
        GraphicsDeviceManager m_graphics;
        /// <summary>
        /// Only stores its arguments; the graphics device is not touched until Initialize.
        /// </summary>
        public weapon(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }
        public override void Initialize()
        {
            // The batches need a live GraphicsDevice, which is why they are created here rather
            // than in the constructor.
            arme1 = new SpriteBatch(m_graphics.GraphicsDevice);
            arme2 = new SpriteBatch(m_graphics.GraphicsDevice);
            arme3 = new SpriteBatch(m_graphics.GraphicsDevice);
            pourtour = new SpriteBatch(m_graphics.GraphicsDevice);
            // DrawableGameComponent calls LoadContent from base.Initialize, so all four batches
            // already exist when content starts loading.
            base.Initialize();
        }

        /// <summary>
        /// Loads every weapon, HUD and screen texture into static Game1 fields. For some textures
        /// it also allocates a Color array of width times height and fills it with GetData, which
        /// copies the texels in row-major order, so a texel at (x, y) sits at index y * Width + x.
        /// A missing asset makes Load throw and stops the method at that point, so every later
        /// field stays unset.
        /// </summary>
        protected override void LoadContent()
        {
            Game1.txtpourtour = m_content.Load<Texture2D>(@"weapons\pourtour");
            Game1.txtarme1 = m_content.Load<Texture2D>(@"weapons\arme0"); // charge les sprites des armes
            Game1.txtarme1b = m_content.Load<Texture2D>(@"weapons\arme0b");
            Game1.txtarme1c = m_content.Load<Texture2D>(@"weapons\arme0c");
            Game1.txtarme1d = m_content.Load<Texture2D>(@"weapons\arme0d");
            // Each array must be sized after its texture has loaded, because the size comes from
            // that texture's Width and Height; a 32x32 texture gives 1024 entries.
            Game1.arme1dData = new Color[Game1.txtarme1d.Width * Game1.txtarme1d.Height];
            Game1.txtarme1d.GetData<Color>(Game1.arme1dData);
            Game1.txtarme2 = m_content.Load<Texture2D>(@"weapons\arme1");
            Game1.txtarme2b = m_content.Load<Texture2D>(@"weapons\arme1b");
            Game1.txtarme2c = m_content.Load<Texture2D>(@"weapons\arme1c");
            Game1.txtarme2d = m_content.Load<Texture2D>(@"weapons\arme1d");
            Game1.txtarme2e = m_content.Load<Texture2D>(@"weapons\arme1e");
            Game1.txtshi = m_content.Load<Texture2D>(@"Sprites\Effect\shishi");
            Game1.txtshieldbonus = m_content.Load<Texture2D>(@"weapons\shieldbonus");
            Game1.shieldData = new Color[Game1.txtshieldbonus.Width * Game1.txtshieldbonus.Height];
            Game1.txtshieldbonus.GetData<Color>(Game1.shieldData);
            Game1.txtshield2 = m_content.Load<Texture2D>(@"weapons\shield");
            // The arme2 data is copied after shieldbonus, which is independent of it; the only
            // order that matters is that each texture loads before its own array is made.
            Game1.arme2bData = new Color[Game1.txtarme2b.Width * Game1.txtarme2b.Height];
            Game1.txtarme2b.GetData<Color>(Game1.arme2bData);
            Game1.arme2Data = new Color[Game1.txtarme2.Width * Game1.txtarme2.Height];
            Game1.txtarme2.GetData<Color>(Game1.arme2Data);

            Game1.arme1cData = new Color[Game1.txtarme1c.Width * Game1.txtarme1c.Height];
            Game1.txtarme1c.GetData<Color>(Game1.arme1cData);
            Game1.arme1bData = new Color[Game1.txtarme1b.Width * Game1.txtarme1b.Height];
            Game1.txtarme1b.GetData<Color>(Game1.arme1bData);
            Game1.arme1Data = new Color[Game1.txtarme1.Width * Game1.txtarme1.Height];
            Game1.txtarme1.GetData<Color>(Game1.arme1Data);

            Game1.arme2cData = new Color[Game1.txtarme2c.Width * Game1.txtarme2c.Height];
            Game1.txtarme2c.GetData<Color>(Game1.arme2cData);
            Game1.arme2dData = new Color[Game1.txtarme2d.Width * Game1.txtarme2d.Height];
            Game1.txtarme2d.GetData<Color>(Game1.arme2dData);
            Game1.arme2eData = new Color[Game1.txtarme2e.Width * Game1.txtarme2e.Height];
            Game1.txtarme2e.GetData<Color>(Game1.arme2eData);

            Game1.txtpowerup = m_content.Load<Texture2D>(@"weapons\powerup");
            Game1.powerupData = new Color[Game1.txtpowerup.Width * Game1.txtpowerup.Height];
            Game1.txtpowerup.GetData<Color>(Game1.powerupData);
            Game1.txtsate = m_content.Load<Texture2D>(@"weapons\sat");
            Game1.txtlevel = m_content.Load<Texture2D>(@"weapons\level");
            Game1.txtpowerupz = m_content.Load<Texture2D>(@"weapons\powerupz");
            Game1.txtonde = m_content.Load<Texture2D>(@"weapons\onde");
            Game1.txtcombo = m_content.Load<Texture2D>(@"Textures\combo");
            Game1.txtcinq = m_content.Load<Texture2D>(@"effets\50");
            Game1.txtshield = m_content.Load<Texture2D>(@"Sprites\Enemis\shield");
            Game1.txtimpact = m_content.Load<Texture2D>(@"Sprites\Enemis\impact45x43");
            //*************************************
            Game1.txtbande = m_content.Load<Texture2D>(@"Textures\bande");
            Game1.txtbande2 = m_content.Load<Texture2D>(@"Textures\bande2");
            Game1.txtprogress = m_content.Load<Texture2D>(@"Textures\progression");
            Game1.txtgameover = m_content.Load<Texture2D>(@"Textures\gameover");
            Game1.txtbbutton = m_content.Load<Texture2D>(@"Textures\retour");
            Game1.txtwarning = m_content.Load<Texture2D>(@"Textures\warning");
            Game1.txtcleared = m_content.Load<Texture2D>(@"Textures\cleared");
            Game1.txtlevelpre = m_content.Load<Texture2D>(@"Menus\level");
            Game1.txtmegabombe = m_content.Load<Texture2D>(@"weapons\megabombe");
            // Only the first mega bomb texture gets a Color array; megabombe2 to megabombe5 are
            // kept as textures alone.
            Game1.megabombeData = new Color[Game1.txtmegabombe.Width * Game1.txtmegabombe.Height];
            Game1.txtmegabombe.GetData<Color>(Game1.megabombeData);


            Game1.txtmegabombe2 = m_content.Load<Texture2D>(@"weapons\megabombe2");
            Game1.txtmegabombe3 = m_content.Load<Texture2D>(@"weapons\megabombe3");
            Game1.txtmegabombe4 = m_content.Load<Texture2D>(@"weapons\megamini");
            // Uses the same asset name as txtmegabombe, and ContentManager returns the cached
            // asset for a name it has already loaded.
            Game1.txtmegabombe5 = m_content.Load<Texture2D>(@"weapons\megabombe");

            //* ************ L'arme 3

            Game1.txtarme3 = m_content.Load<Texture2D>(@"weapons\arme2");
            // Third weapon's textures use the asset names arme2, arme2b and arme2c, one number
            // lower than the field names, in the same way as the first two weapons.
            Game1.arme3Data = new Color[Game1.txtarme3.Width * Game1.txtarme3.Height];
            Game1.txtarme3.GetData<Color>(Game1.arme3Data);

            Game1.txtarme3b = m_content.Load<Texture2D>(@"weapons\arme2b");
            Game1.arme3bData = new Color[Game1.txtarme3b.Width * Game1.txtarme3b.Height];
            Game1.txtarme3b.GetData<Color>(Game1.arme3bData);

            Game1.txtarme3c = m_content.Load<Texture2D>(@"weapons\arme2c");
            Game1.arme3cData = new Color[Game1.txtarme3c.Width * Game1.txtarme3c.Height];
            Game1.txtarme3c.GetData<Color>(Game1.arme3cData);
            // Called last so the base class runs its own loading after all Game1 fields are set.
            base.LoadContent();
        }
        /// <summary>
        /// Runs once per frame. The order is fixed: fire new shots, move every live projectile,
        /// update the satellites and counters, count down the fire delay, then tick the mega bomb.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Outside gamestate 10, or on level 4 or 6, nothing moves or fires and every counter
            // here stays frozen. Draw still renders level 4, so projectiles there keep their last
            // positions.
            if (Game1.gamestate == 10 && Game1.level != 4 && Game1.level != 6)
            {
                // Any one of the keyboard and four gamepads is enough; holding the button fires
                // again each time the delay below reaches zero.
                if (Keyboard.GetState().IsKeyDown(Keys.Space) ||
                    GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed ||
                GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)
                {
                    //********************** gestion tir **********************************
                    if (Game1.tempotouche == 0 && Game1.gameover == 0)
                    {
                        // typearme picks the weapon: 0, 1 and 2 are handled below, and any other
                        // value fires nothing.
                        if (Game1.typearme == 0)// balle de l'arme 1 ********************
                        {
                            //gestion son                                          
                            Game1.sound.PlayCue("arm2");
                            //gestion balle                                                                
                            for (int i = 1; i < 20; i++)
                            {
                                // Takes the first free slot from 1 to 19 and stops there, so at
                                // most one primary bullet starts per shot. Slot 0 is never used by
                                // this class. If all 19 slots are busy, no bullet, smoke or delay
                                // is set.
                                if (Game1.balle[i].N == 0)
                                {
                                    // Smoke puff at the same muzzle point, hero position plus (40,
                                    // 20), where the bullet starts.
                                    Game1.smokemini.AddParticles((int)Game1.heroxy.X + 40, (int)Game1.heroxy.Y + 20);
                                    Game1.balle[i].N = 1;
                                    Game1.balle[i].X = (int)Game1.heroxy.X + 40;
                                    Game1.balle[i].Y = (int)Game1.heroxy.Y + 20;
                                    // Fire delay. It is set to 10 and decremented at the end of
                                    // this same Update to 9, then reaches 0 after nine more
                                    // frames. A held button therefore fires once every 10 frames.
                                    // It is set only when a primary slot is found.
                                    Game1.tempotouche = 10;
                                    break;
                                }
                            }
                            // Power 2 and above adds one bullet from each diagonal pool, balleb
                            // going up-right and ballec going down-right, each taking its own
                            // first free slot.
                            if (Game1.arme1_power > 1)
                            {
                                for (int i = 1; i < 20; i++)
                                {
                                    if (Game1.balleb[i].N == 0)
                                    {
                                        Game1.balleb[i].N = 1;
                                        Game1.balleb[i].X = (int)Game1.heroxy.X + 40;
                                        Game1.balleb[i].Y = (int)Game1.heroxy.Y + 20;
                                        break;
                                    }
                                }

                                for (int i = 1; i < 20; i++)
                                {
                                    if (Game1.ballec[i].N == 0)
                                    {
                                        Game1.ballec[i].N = 1;
                                        Game1.ballec[i].X = (int)Game1.heroxy.X + 40;
                                        Game1.ballec[i].Y = (int)Game1.heroxy.Y + 20;
                                        break;
                                    }
                                }
                            }
                            if (Game1.arme1_power > 2)
                            {
                                // Only one bigfire exists at a time. A new one starts only after
                                // the previous has left the screen, however often the trigger
                                // fires.
                                if (Game1.bigfire == 0)
                                {
                                    Game1.bigfire = 1;
                                    Game1.bigfirex = (int)Game1.heroxy.X + 40;
                                    Game1.bigfirey = (int)Game1.heroxy.Y - 25;
                                }
                            }
                        }
                        // Second weapon: one straight bullet, then at power 2 the straight-up and
                        // straight-down pools, then at power 3 the up-left and down-left pools.
                        // Each pool takes at most one new bullet per shot.
                        if (Game1.typearme == 1)// balles de l'arme 2 ***********************************
                        {
                            //gestion son                                          
                            Game1.sound.PlayCue("laserb");
                            //gestion balle             
                            for (int i = 1; i < 20; i++)
                            {
                                // Same first-free-slot rule as balle; only this pool sets the fire
                                // delay for weapon 2.
                                if (Game1.balle2[i].N == 0)
                                {
                                    Game1.balle2[i].N = 1;
                                    Game1.balle2[i].X = (int)Game1.heroxy.X + 40;
                                    Game1.balle2[i].Y = (int)Game1.heroxy.Y + 20;
                                    Game1.tempotouche = 10;
                                    break;
                                }
                            }
                            // Power 2 and above adds vertical shots, balle2b going up and balle2c
                            // going down.
                            if (Game1.arme2_power > 1)
                            {
                                for (int i = 1; i < 20; i++)
                                {
                                    if (Game1.balle2b[i].N == 0)
                                    {
                                        Game1.balle2b[i].N = 1;
                                        Game1.balle2b[i].X = (int)Game1.heroxy.X + 40;
                                        Game1.balle2b[i].Y = (int)Game1.heroxy.Y + 20;
                                        break;
                                    }
                                }
                                for (int i = 1; i < 20; i++)
                                {
                                    if (Game1.balle2c[i].N == 0)
                                    {
                                        Game1.balle2c[i].N = 1;
                                        Game1.balle2c[i].X = (int)Game1.heroxy.X + 40;
                                        Game1.balle2c[i].Y = (int)Game1.heroxy.Y + 20;
                                        break;
                                    }
                                }
                            }
                            // Power 3 and above adds backward diagonal shots, balle2d going
                            // up-left and balle2e going down-left.
                            if (Game1.arme2_power > 2)
                            {
                                for (int i = 1; i < 20; i++)
                                {
                                    if (Game1.balle2d[i].N == 0)
                                    {
                                        Game1.balle2d[i].N = 1;
                                        Game1.balle2d[i].X = (int)Game1.heroxy.X + 40;
                                        Game1.balle2d[i].Y = (int)Game1.heroxy.Y + 20;
                                        break;
                                    }
                                }
                                for (int i = 1; i < 20; i++)
                                {
                                    if (Game1.balle2e[i].N == 0)
                                    {
                                        Game1.balle2e[i].N = 1;
                                        Game1.balle2e[i].X = (int)Game1.heroxy.X + 40;
                                        Game1.balle2e[i].Y = (int)Game1.heroxy.Y + 20;
                                        break;
                                    }
                                }
                            }
                        }

                        //****************************** l'arme 3 ************************
                        if (Game1.typearme == 2)// raiyoni
                        {
                            // Each laser is a single flag rather than a pool, so pressing again
                            // does nothing until that beam has left the screen.
                            if (Game1.laser == 0)// petit laser
                            {
                                Game1.laser = 1;
                                //gestion son                        
                                Game1.sound.PlayCue("armlaser");
                                Game1.laserx = (int)Game1.heroxy.X + 40;
                                Game1.lasery = (int)Game1.heroxy.Y + 27;
                            }
                            // Power 2 and above fires one beam from each satellite, starting at
                            // satex and 40 pixels above the satellite's current y.
                            if (Game1.arme3_power > 1)
                            {
                                if (Game1.biglaser1 == 0)
                                {
                                    Game1.biglaser1 = 1;
                                    // satex and satey still hold last frame's values here, because
                                    // the satellite positions are recomputed later in this Update.
                                    Game1.biglaser1x = Game1.satex;
                                    Game1.biglaser1y = Game1.satey - 40;
                                    Game1.sound.PlayCue("armlaser");
                                }
                                if (Game1.biglaser2 == 0)
                                {
                                    Game1.biglaser2 = 1;
                                    Game1.biglaser2x = Game1.satex;
                                    Game1.biglaser2y = Game1.satey2 - 40;
                                    Game1.sound.PlayCue("armlaser");
                                }

                            }
                            if (Game1.arme3_power > 2)
                            {
                                if (Game1.biglaser3 == 0)
                                {
                                    Game1.biglaser3 = 1;
                                    // Power 3 and above adds a beam starting at the hero's x and
                                    // 49 pixels above the hero; it moves left, not right.
                                    Game1.biglaser3x = (int)Game1.heroxy.X;
                                    Game1.biglaser3y = (int)Game1.heroxy.Y - 49;
                                }  
                            }
                        }
                    }
                }
                //*************************** Pendant le Vol Des Balles *******************
                for (int i = 1; i < 20; i++)
                {
                    // Straight bullets move 15 pixels right per frame and free their slot once X
                    // passes 1285. A bullet starting at x = 140 is freed after 77 frames, at x =
                    // 1295.
                    if (Game1.balle[i].N == 1)
                    {
                        Game1.balle[i].X += 15;
                        // Clearing N is the only step that returns a slot to the pool; the stale X
                        // and Y stay until the slot is reused.
                        if (Game1.balle[i].X > 1285)                       
                            Game1.balle[i].N = 0;
                        
                    }
                }


                for (int i = 1; i < 20; i++)
                {
                    // Up-right diagonal: 15 right and 15 up each frame, freed when it passes the
                    // right edge or rises above y = -50, whichever comes first.
                    if (Game1.balleb[i].N == 1)
                    {
                        Game1.balleb[i].X += 15;
                        Game1.balleb[i].Y -= 15;
                        if (Game1.balleb[i].X > 1285 || Game1.balleb[i].Y < -50)                        
                            Game1.balleb[i].N = 0;
                        
                    }
                }

                for (int i = 1; i < 20; i++)
                {
                    // Down-right diagonal, freed past x = 1285 or below y = 720.
                    if (Game1.ballec[i].N == 1)
                    {
                        Game1.ballec[i].X += 15;
                        Game1.ballec[i].Y += 15;
                        if (Game1.ballec[i].X > 1285 || Game1.ballec[i].Y > 720)                        
                            Game1.ballec[i].N = 0;                     
                    }
                }
                //**************
                if (Game1.bigfire == 1)
                {
                    // bigfire moves 25 pixels per frame and clears its flag past x = 1285.
                    Game1.bigfirex += 25;
                    if (Game1.bigfirex > 1285)                    
                        Game1.bigfire = 0;                            
                }

                //************
                for (int i = 1; i < 20; i++)
                {
                    // One loop moves all five weapon-2 pools at once, since they share the same
                    // slot count of 1 to 19.
                    if (Game1.balle2[i].N == 1)
                    {
                        Game1.balle2[i].X += 15;
                        if (Game1.balle2[i].X > 1285)                        
                            Game1.balle2[i].N = 0;
                        
                    }
                    // balle2b only changes Y, so it is freed solely by rising above -50.
                    if (Game1.balle2b[i].N == 1)
                    {                       
                        Game1.balle2b[i].Y -= 15;
                        if (Game1.balle2b[i].Y < -50)
                            Game1.balle2b[i].N = 0;
                        
                    }
                    if (Game1.balle2c[i].N == 1)
                    {
                        Game1.balle2c[i].Y += 15;
                        if (Game1.balle2c[i].Y > 720)                        
                            Game1.balle2c[i].N = 0;
                        
                    }
                    // Up-left diagonal; it is freed only by its Y test, so the X test is not
                    // applied to this pool.
                    if (Game1.balle2d[i].N == 1)
                    {
                        Game1.balle2d[i].X -= 15;
                        Game1.balle2d[i].Y -= 15;
                        if (Game1.balle2d[i].Y < -50)                        
                            Game1.balle2d[i].N = 0;
                        
                    }
                    // Down-left diagonal, freed only once Y passes 720.
                    if (Game1.balle2e[i].N == 1)
                    {
                        Game1.balle2e[i].X -= 15;
                        Game1.balle2e[i].Y += 15;
                        if (Game1.balle2e[i].Y > 720)                        
                            Game1.balle2e[i].N = 0;
                    }
                }
                //*********** l'arme 3 *********************
                if (Game1.laser == 1)
                {
                    // The small laser moves 25 pixels per frame, so it spends about 49 frames
                    // crossing from x = 40 to past 1285.
                    Game1.laserx += 25;
                    if (Game1.laserx > 1285)
                        Game1.laser = 0;
                }


                if (Game1.biglaser1 == 1)
                {
                    Game1.biglaser1x += 40;
                    // The satellite beams move right 40 per frame, while their y is re-read from
                    // the satellites each frame so they follow them vertically. The satellites are
                    // updated further down, so this uses last frame's position.
                    Game1.biglaser1y = Game1.satey - 40;
                    if (Game1.biglaser1x > 1285)
                        Game1.biglaser1 = 0;
                }
                if (Game1.biglaser2 == 1)
                {
                    Game1.biglaser2x += 40;
                    Game1.biglaser2y = Game1.satey2 - 40;
                    if (Game1.biglaser2x > 1285)
                        Game1.biglaser2 = 0;
                }
                // The rear beam moves left 35 per frame and is cleared only after passing x =
                // -300, so a beam started at x = 500 lasts 23 frames.
                if (Game1.biglaser3 == 1)
                {
                    Game1.biglaser3x -= 35;
                    if (Game1.biglaser3x < -300)
                        Game1.biglaser3 = 0;
                }
                //******************


                //************** petite animation satelite ************
                Game1.satey = (int)Game1.heroxy.Y - (int)(20 * Math.Sin(Game1.ballo * 3.14 * 70)) - 5;
                // Together with satey above, the two satellites move in opposite directions around
                // the hero by the same sine term s, which lies between -20 and 20 once cast to
                // int. With hero Y = 300 and s = 10, satey is 285 and satey2 is 355. satex is set
                // 45 pixels right of the hero right after.
                Game1.satey2 = (int)Game1.heroxy.Y + (int)(20 * Math.Sin(Game1.ballo * 3.14 * 70)) + 45;
                //*****************************
                Game1.satex = (int)Game1.heroxy.X + 45;

                // ballo counts 0 to 54 and wraps back to 0, and it is the only input to the sine
                // term above.
                Game1.ballo++;                 
                if (Game1.ballo >= 55)                
                Game1.ballo = 0;

                // angle rises by 0.2 per frame and wraps to 0 at 360.
                angle += 0.2f;
                if (angle >= 360f)
                    angle = 0f;
                
                //*****************
                if (Game1.tempotouche > 0)                   
                    Game1.tempotouche--;
                

                // While the mega bomb is active, its spin advances by 0.1 per frame and its timer
                // counts down. At or below zero the flag clears, which also stops the timer bar
                // and the overlays in Draw.
                if (Game1.megabombe == 1)
                {
                    anglemegabombe += 0.1F;
                    if (anglemegabombe >= 360f)
                        anglemegabombe = 0;
                    //***interieur***                    
                    Game1.megabombetime--;
                    // The timer is decremented before the test, so a timer of 1 ends the bomb in
                    // the same frame.
                    if (Game1.megabombetime <= 0)                    
                        Game1.megabombe = 0;                    
                    }
                }
            // Called outside the gamestate check, so the base update runs every frame.
            base.Update(gameTime);
        }

        /// <summary>
        /// The mega bomb's spin. It is compared against 360, but it is used as a radian rotation
        /// in Draw.
        /// </summary>
        public static float anglemegabombe;
        /// <summary>
        /// Draws the current frame in layers: weapon 1, weapon 2, weapon 3, then the HUD and
        /// overlays. The game-over, loading and splash screens are drawn last and are checked
        /// separately, so they can appear outside gameplay. All batches use NonPremultiplied
        /// blending, so the alpha values in the tint colours act as plain transparency.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Unlike Update, this also draws level 4, but it skips gameplay once gameover is
            // non-zero.
            if (Game1.gamestate == 10 && Game1.gameover == 0 && Game1.level!=6)
            {
                //******************** Les armes *************************
                arme1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Only slots whose N is 1 are drawn, the same flag Update sets and clears, so a
                // freed slot disappears in the same frame.
                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balle[i].N == 1)
                    {
                        // Each bullet is stretched or shrunk to a 32x32 rectangle whose top-left
                        // corner is the slot's X and Y.
                        arme1.Draw(Game1.txtarme1, (new Rectangle(Game1.balle[i].X, Game1.balle[i].Y, 32, 32)), Color.White);
                    }
                }

                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balleb[i].N == 1)
                    {
                        arme1.Draw(Game1.txtarme1b, (new Rectangle(Game1.balleb[i].X, Game1.balleb[i].Y, 32, 32)), Color.White);
                    }
                }

                for (int i = 1; i < 20; i++)
                {
                    if (Game1.ballec[i].N == 1)
                    {
                        arme1.Draw(Game1.txtarme1c, (new Rectangle(Game1.ballec[i].X, Game1.ballec[i].Y, 32, 32)), Color.White);
                    }
                }

                if (Game1.bigfire == 1)
                {
                    // The single bigfire sprite is drawn at 230x128, centred on nothing: its
                    // top-left corner is bigfirex and bigfirey.
                    arme1.Draw(Game1.txtarme1d, (new Rectangle(Game1.bigfirex, Game1.bigfirey, 230, 128)), Color.White);
                }
                arme1.End();

                //************ les armes 2 ************************

                arme2.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Each of the five weapon-2 pools has its own texture, drawn in the order
                // straight, up, down, up-left, down-left.
                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balle2[i].N == 1)
                    {
                        arme2.Draw(Game1.txtarme2, (new Rectangle(Game1.balle2[i].X, Game1.balle2[i].Y, 32, 32)), Color.White);
                    }
                }
                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balle2b[i].N == 1)
                    {
                        arme2.Draw(Game1.txtarme2b, (new Rectangle(Game1.balle2b[i].X, Game1.balle2b[i].Y, 32, 32)), Color.White);
                    }
                }
                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balle2c[i].N == 1)
                    {
                        arme2.Draw(Game1.txtarme2c, (new Rectangle(Game1.balle2c[i].X, Game1.balle2c[i].Y, 32, 32)), Color.White);
                    }
                }

                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balle2d[i].N == 1)
                    {
                        arme2.Draw(Game1.txtarme2d, (new Rectangle(Game1.balle2d[i].X, Game1.balle2d[i].Y, 32, 32)), Color.White);
                    }
                }
                for (int i = 1; i < 20; i++)
                {
                    if (Game1.balle2e[i].N == 1)
                    {
                        arme2.Draw(Game1.txtarme2e, (new Rectangle(Game1.balle2e[i].X, Game1.balle2e[i].Y, 32, 32)), Color.White);
                    }
                }
                arme2.End();

                //********* Les Rayonts l'arme 3 **************************
                arme3.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                if (Game1.laser == 1)
                {
                    // The small laser is drawn as a 600x15 strip whose left edge is laserx.
                    arme3.Draw(Game1.txtarme3, (new Rectangle(Game1.laserx, Game1.lasery, 600, 15)), Color.White);
                }
                if (Game1.biglaser1 == 1)
                {
                    // Both satellite beams share one texture at 128x92.
                    arme3.Draw(Game1.txtarme3b, (new Rectangle(Game1.biglaser1x , Game1.biglaser1y, 128, 92)), Color.White);
                }
                if (Game1.biglaser2 == 1)
                {
                    arme3.Draw(Game1.txtarme3b, (new Rectangle(Game1.biglaser2x, Game1.biglaser2y, 128, 92)), Color.White);
                }
                if (Game1.biglaser3 == 1)
                {
                    arme3.Draw(Game1.txtarme3c, (new Rectangle(Game1.biglaser3x, Game1.biglaser3y, 150, 150)), Color.White);
                }
                arme3.End();

                //************************************************************////
                pourtour.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                //dessus heros
                //**** onde de shield
                if (Game1.level == 4 && Game1.shield > 0)
                {
                    // On level 4 with shield above 0, two effect textures are drawn at alpha 115,
                    // both centred on the hero plus 24 by using origin (128, 128) as the pivot.
                    // One rotates by -angleshield and the other by +angleshield, so the two layers
                    // turn against each other.
                    pourtour.Draw(
                    Game1.txteffet1,
                    new Vector2(Game1.heroxy.X + 24, Game1.heroxy.Y + 24),
                    null,
                   new Color(255, 255, 255, 115),
                    -Game1.angleshield,
                    new Vector2(128, 128),
                    1.0F,
                    SpriteEffects.None,
                    0.5f);
                    pourtour.Draw(
                    Game1.txteffet2,
                    new Vector2(Game1.heroxy.X + 24, Game1.heroxy.Y + 24),
                    null,
                   new Color(255, 255, 255, 115),
                    Game1.angleshield,
                    new Vector2(128,128),
                    1.0F,
                    SpriteEffects.None,
                    0.5f);
                }

                //**************** l'arme 3 *************
                if (Game1.typearme == 2 && Game1.arme3_power > 1)
                {
                    // The two satellites are drawn only while weapon 3 is selected at power 2 or
                    // more, the same power at which they fire beams.
                    pourtour.Draw(Game1.txtsate, (new Rectangle(Game1.satex, Game1.satey, 35, 35)), Color.White);
                    pourtour.Draw(Game1.txtsate, (new Rectangle(Game1.satex, Game1.satey2, 35, 35)), Color.White);
                }
                //****************** La megabombe ********************
                if (Game1.megabombe == 1)
                {
                    // Timer bar: one column 1 pixel wide per remaining tick, starting at x = 875.
                    // A timer of 120 fills x = 875 to 994, and the bar shrinks by one pixel each
                    // frame.
                    for (int t = 0; t < Game1.megabombetime; t++)
                    {
                        pourtour.Draw(Game1.txtlevel,new Rectangle(875+t,Game1.panely+55,1,17),Color.White);
                    }
                }
                //****************
                for (int i = 0; i < Game1.arme1_power; i++)
                {
                    // Power pips are 10 pixels wide in three rows starting at x = 558, 602 and
                    // 643. Weapon 1 at power 3 draws pips at 558, 568 and 578. A power of 0 or
                    // less draws nothing.
                    pourtour.Draw(Game1.txtlevel,new Rectangle(558+(i*10), Game1.panely+55, 10, 17),Color.White);
                }
                for (int i = 0; i < Game1.arme2_power; i++)
                {
                    pourtour.Draw(Game1.txtlevel, new Rectangle(602 + (i * 10), Game1.panely + 55, 10, 17), Color.White);
                }
                for (int i = 0; i < Game1.arme3_power; i++)
                {
                    pourtour.Draw(Game1.txtlevel, new Rectangle(643 + (i * 10), Game1.panely + 55, 10, 17), Color.White);
                }

                //*************** Megabombe **************

                if (Game1.megabombe == 1)
                {
                    // Rotating layer whose pivot is (250, 250) in the texture, placed at the hero
                    // plus 20. anglemegabombe is passed as the rotation, which SpriteBatch reads
                    // in radians.
                    pourtour.Draw(Game1.txtmegabombe5,new Vector2(Game1.heroxy.X+20,Game1.heroxy.Y+20),null,Color.White,anglemegabombe,new Vector2(250,250),1.0F,SpriteEffects.None,0.5f);
                    // Faint 500x500 copy at alpha 40, with its corner at the hero minus (210, 224)
                    // so it surrounds the hero.
                    pourtour.Draw(Game1.txtmegabombe, new Rectangle((int)Game1.heroxy.X-210,(int)Game1.heroxy.Y-224,500,500), new Color(255, 255, 255, 40 ));
                    // A full-width horizontal band and a full-height vertical band, both at alpha
                    // 65, crossing at the hero's position.
                    pourtour.Draw(Game1.txtmegabombe2, new Rectangle(0, (int)Game1.heroxy.Y-102, 1280,256), new Color(255, 255, 255,65));                                  
                    pourtour.Draw(Game1.txtmegabombe3, new Rectangle((int)Game1.heroxy.X-80, 0, 256 , 720), new Color(255, 255, 255,65));
                }
                //**************** Les Bandes *************************
                if (Game1.bande == 1 && Game1.bandev>4)
                {
                    // The full-screen overlay uses bandev as its alpha byte. It is skipped at 4 or
                    // below, so it is never drawn nearly invisible. The (byte) cast wraps any
                    // value above 255.
                    pourtour.Draw(Game1.txtbande2, (new Rectangle(0, 0, 1280, 720)), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.bandev));
                }
                // This band is drawn every gameplay frame, at whatever y bandey holds.
                pourtour.Draw(Game1.txtbande, (new Rectangle(0, Game1.bandey, 1280, 250)), Color.White);
                
                // effet pluie du niveau 3 

                if (Game1.heroxy.Y>Game1.bloodyy+60 &&Game1.level==3)
                {                  
                   
                // Drawn only when the hero is more than 60 pixels below bloodyy; the 1000x286
                // sprite starts at the hero plus 25 and 105 pixels above the hero.
                pourtour.Draw(Game1.txtprojo_ship, (new Rectangle((int)Game1.heroxy.X+25,(int)Game1.heroxy.Y-105, 1000, 286)), new Color(255, 255, 255,115));
                }
              
                
                

                // Everything inside the gameplay block shares this single pourtour batch, so the
                // overlays drawn later in it cover the HUD pips.
                pourtour.End();
            }
           
            //G A M E   O V E R
            if (Game1.gameover > 0 && Game1.gamestate!=20)
            {
                pourtour.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Game-over screen: title, progress panel and return button at fixed positions. It
                // is drawn whenever gameover is above 0, except in gamestate 20, and its batch
                // starts fresh because the gameplay batch is skipped when gameover is non-zero.
                pourtour.Draw(Game1.txtgameover, (new Rectangle(264, 180, 753, 124)), Color.White);
                pourtour.Draw(Game1.txtprogress, (new Rectangle(265, 300, 750, 80)), Color.White);
                pourtour.Draw(Game1.txtbbutton, (new Rectangle(442, 450, 396, 90)), Color.White);
                pourtour.End();
            }

            //écran de chargement   
            if (Game1.etat_loading == 1)
            {
                pourtour.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Full-screen loading image, drawn after gameplay and game over so it covers both.
                pourtour.Draw(Game1.txtloading, (new Rectangle(0, 0, 1280, 720)), Color.White);
                pourtour.End();
            }
            //*************** Splah Screen ****************
            if (Game1.gamestate==99)
            {
                pourtour.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Splash screen at 1280x720, drawn last in the frame so it covers every other
                // layer.
                pourtour.Draw(Game1.splash, (new Rectangle(0, 0, 1280, 720)), Color.White);
                pourtour.End();
            }
        }          
    }
}
