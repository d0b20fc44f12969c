/*
 * Runs the enemies, enemy shots, bosses, pickups and hit effects of a side-scrolling shooter,
 * keeping nearly all state in static fields and arrays on Game1. Most pools are arrays whose slots
 * are idle when N is 0 and live when N is 1, and some pools use 2 for a second phase. Each play
 * frame, Update reads the progress counter Game1.echelle for the current level and asks
 * ajout_enemi to claim idle slots. It then walks every pool in a fixed order, testing each live
 * object against the hero box and the player's weapons before moving and culling it. Contacts go
 * to touchealien, which costs the hero life, and kills go to explosealien, which adds score,
 * extends the combo, may drop a power-up and pauses spawning for a short cooldown. Draw renders
 * the same pools in two deferred sprite batches, so it shows whatever positions Update left
 * behind.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace LethalJudgment
{
    /// <summary>
    /// When this component is registered with the game's components, the framework calls its Update
    /// and Draw each frame; it reads and writes Game1's static fields directly, so any other code
    /// touching those fields works on the same objects.
    /// </summary>
    public class Enemy : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Kept from the constructor; the methods below reach game state through Game1's static
        /// members rather than through this reference.
        /// </summary>
        private Game1 m_game;
        /// <summary>
        /// Content manager handed in by the caller; the textures used in Draw are read from static
        /// Game1 fields.
        /// </summary>
        private ContentManager m_content;
        /// <summary>
        /// Batch for enemies, shots, bosses, debris and impacts; Draw begins it after the bonus
        /// batch, so everything it draws lands on top of the power-up, the ring and the score
        /// popups.
        /// </summary>
        private SpriteBatch enemy1;
        /// <summary>
        /// Separate batch for the power-up item, its pickup flash, the ring around the hero and the
        /// score popups, drawn first in each frame.
        /// </summary>
        private SpriteBatch bonus;
        /// <summary>
        /// Scratch value holding the side chosen for the current enemi2 wave; it is only read
        /// inside that spawn branch of ajout_enemi.
        /// </summary>
        private int tampon;
        /// <summary>
        /// Rotation passed to Draw for the level 1 boss's charging glow; Update adds 0.2 per frame
        /// and resets it to 0 at 360.
        /// </summary>
        private float angle;
        /// <summary>
        /// Rain flag, set to 1 or 0 on each level 2 frame from the rain windows; while it is 1, the
        /// rain pool refills every idle drop slot.
        /// </summary>
        private int pluie;
        /// <summary>
        /// Graphics device manager, needed in Initialize to create both sprite batches.
        /// </summary>
        private GraphicsDeviceManager m_graphics;

        /// <summary>
        /// Stores the game, content manager and graphics manager; no batches are built here because
        /// they need the graphics device, and Initialize uses it.
        /// </summary>
        public Enemy(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }

        /// <summary>
        /// Creates both sprite batches before base.Initialize; Draw uses both, so this must run
        /// before the first Draw.
        /// </summary>
        public override void Initialize()
        {
            enemy1 = new SpriteBatch(m_graphics.GraphicsDevice);
            bonus = new SpriteBatch(m_graphics.GraphicsDevice);

            base.Initialize();
        }

        /// <summary>
        /// Runs one frame of hazards. The trial-end wait (state 99) and play (state 10) are handled
        /// first. Inside play, spawning by level and progress comes before a fixed walk over the
        /// pools, which applies hero and weapon hits before movement and culling. Power-ups,
        /// combos, bosses, the missile, rain and timers then age. Impact animations and pausealien5
        /// advance in every state.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Walks the pads from PlayerIndex.One to Four; the enum values are consecutive, so ++
            // steps to the next pad.
            PlayerIndex playerIndexController;

            // State 99 is the wait after a trial game ends. tempotouche counts down first, so B is
            // only accepted once it reaches zero. Example: entered with 45, B is read from the
            // 45th frame on.
            if (Game1.gamestate == 99)
            {
                if (Game1.tempotouche > 0)
                {
                    Game1.tempotouche -= 1;
                }

                for (playerIndexController = PlayerIndex.One;  playerIndexController <= PlayerIndex.Four; playerIndexController++)
                {
                        // Any of the four pads can trigger the reset. The fields below return the
                        // game to state 1 with a cleared score, zeroed scale values and the
                        // loading flag set. combop is zeroed too, so no pending combo bonus is
                        // paid into the new score.
                        if (GamePad.GetState(playerIndexController).Buttons.B == ButtonState.Pressed && Game1.tempotouche == 0)
                        {
                            Game1.combo = 0;
                            Game1.combop = 0;
                            Game1.gamepause = 50;
                            Game1.raz();
                            Game1.etat_loading = 1;
                            Game1.echelle_generale = 0;
                            Game1.echelle = 0;
                            Game1.gamestate = 1;
                            Game1.score = 0;
                        }

                }

            }

            // State 10 is play. Everything from here to the impact animation only runs in this
            // state, so hazards stand still while any other state is active.
            if (Game1.gamestate == 10)
            {
                // Trial mode stops at level 2 by switching to the wait state with a 45-frame input
                // delay. The check comes first, so the rest of this block still runs once in the
                // frame that makes the switch.
                if (Guide.IsTrialMode && Game1.level == 2)
                {
                    Game1.tempotouche = 45;
                    Game1.gamestate = 99;
                }

                // Plays once, on the frame echelle equals 20; like the other == tests on echelle
                // below, it fires only if echelle takes that exact value.
                if (Game1.echelle == 20)
                {
                    Game1.sound.PlayCue("getready");

                }

                // Spawning and level events stop at game over, but the pool updates further down
                // keep moving and culling whatever is already live.
                if (Game1.gameover == 0)
                {
                    // Level 1 schedule. Each test is an open range on echelle and calls
                    // ajout_enemi on every frame inside it. Ranges overlap, so several types can
                    // be requested in one frame, and all calls are ignored while crea_ennemi is
                    // above 0. Example: from 1000 to 1200 both the (1, 1) and (1, 2) calls run,
                    // but the first already claims every idle enemi1 slot as a straight flier, so
                    // the second finds none.
                    if (Game1.level == 1)
                    {
                        if (Game1.echelle > 200 && Game1.echelle < 1200)
                        {
                            ajout_enemi(1, 1);
                        }

                        if (Game1.echelle > 1000 && Game1.echelle < 2200)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 2200 && Game1.echelle < 3500)
                        {
                            // For type 2 the second argument becomes each ship's horizontal speed,
                            // so this wave moves right 9 pixels per frame.
                            ajout_enemi(2, 9);
                        }

                        if (Game1.echelle > 1600 && Game1.echelle < 2300)
                        {
                           ajout_enemi(3, 1);
                        }

                        if (Game1.echelle > 2300 && Game1.echelle < 2800)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 3200 && Game1.echelle < 4000)
                        {
                            ajout_enemi(3, 1);
                        }

                        if (Game1.echelle > 3400 && Game1.echelle < 3900)
                        {
                            // For type 4 the second argument is stored in R and passed to
                            // NextValue each frame; a ship fires only when that draw returns 5.
                            ajout_enemi(4, 150);
                        }

                        if (Game1.echelle > 4000 && Game1.echelle < 5200)
                        {
                            ajout_enemi(2, 9);
                        }


                        if (Game1.echelle > 4500 && Game1.echelle < 5500)
                        {
                            ajout_enemi(4, 100);
                        }


                        if (Game1.echelle > 5200 && Game1.echelle < 6000)
                        {
                            // For type 5 the second argument sets V: 0 here gives ships that never
                            // shoot, while the (5, 1) call later in this level gives ships that
                            // fire on their way out.
                            ajout_enemi(5, 0);
                        }

                        if (Game1.echelle > 5900 && Game1.echelle < 7200)
                        {
                            ajout_enemi(6, 0);
                        }

                        if (Game1.echelle > 6000 && Game1.echelle < 6200)
                        {
                            ajout_enemi(1, 1);
                        }


                        if (Game1.echelle > 6200 && Game1.echelle < 7000)
                        {
                            ajout_enemi(5, 1);
                        }

                        if (Game1.echelle > 7000 && Game1.echelle < 7500)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 7200 && Game1.echelle < 8200)
                        {
                            // For type 7 the second argument caps the slots searched: 60 uses
                            // enemi6 slots 1 to 59, and the later (7, 30) only slots 1 to 29, so
                            // fewer mines can be live at once.
                            ajout_enemi(7, 60);
                        }

                        if (Game1.echelle > 8200 && Game1.echelle < 9000)
                        {
                            ajout_enemi(7, 30);
                        }

                        // This range overlaps the (7, 30) one, so mines and diagonal fliers come
                        // in together.
                        if (Game1.echelle > 8200 && Game1.echelle < 9200)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 9100 && Game1.echelle < 10000)
                        {
                            ajout_enemi(6, 0);
                        }

                        if (Game1.echelle > 9100 && Game1.echelle < 10000)
                        {
                            ajout_enemi(4, 80);
                        }

                        if (Game1.echelle > 9999 && Game1.echelle < 11500)
                        {
                            // Type 8 claims one enemi7 slot per call, so these ships arrive one
                            // per frame until slots 1 to 8 are in use.
                            ajout_enemi(8, 0);
                        }

                        if (Game1.echelle > 10300 && Game1.echelle < 11600)
                        {
                            ajout_enemi(1, 1);
                        }

                        // Level 1 boss sequence on exact values: the warning at 11900, boss state
                        // 1 at 11949 and the boss music at 11999.
                        if (Game1.echelle == 11900)
                        {
                            Game1.warning = 1;
                        }


                        if (Game1.echelle == 11949)
                        {
                            Game1.boss = 1;
                        }

                        if (Game1.echelle == 11999)
                        {
                            // The current cue is stopped before the field is replaced, so the
                            // level track does not keep playing under the boss track.
                            Game1.musique.Stop(AudioStopOptions.Immediate);
                            Game1.musique = Game1.sound.GetCue("boss");
                            Game1.musique.Play();
                        }



                        // Past 6500, effet2y steps down by one per frame until it is 509, and the
                        // water cue is played on each of those frames.
                        if (Game1.echelle > 6500 && Game1.effet2y > 509)
                        {
                            Game1.effet2y -= 1;
                            Game1.sound.PlayCue("water");
                        }


                        // Between 4000 and 4500 the fx1 cue plays and tremblement is 1 on every
                        // frame; outside that window the flag is forced back to 0, so it cannot
                        // stay on after the window.
                        if (Game1.echelle > 4000 && Game1.echelle < 4500)
                        {
                            Game1.sound.PlayCue("fx1");
                            Game1.tremblement = 1;
                        }
                        else
                        {
                            Game1.tremblement = 0;
                        }
                    }


                    // Level 2 schedule, with the same open-range pattern as level 1 plus one-frame
                    // events on exact echelle values.
                    if (Game1.level == 2)
                    {
                        if (Game1.echelle > 200 && Game1.echelle < 1200)
                        {
                            ajout_enemi(1, 1);
                        }

                        if (Game1.echelle == 600)
                        {
                         // Starts the passing satellite ring handled near the end of Update; it
                         // runs until balldepart drops below -1280.
                         Game1.satelite = 1;
                        }

                        if (Game1.echelle > 1000 && Game1.echelle < 2600)
                        {
                            // Type 9 claims one enemi8 slot per call; those ships gather unseen
                            // before they attack.
                            ajout_enemi(9, 1);
                        }

                        if (Game1.echelle > 2300 && Game1.echelle < 3400)
                        {
                            // (7, 50) limits mines to enemi6 slots 1 to 49.
                            ajout_enemi(7, 50);
                        }

                        if (Game1.echelle > 3500 && Game1.echelle < 5000)
                        {
                            // Type 10 fills every idle enemi9 and enemi10 slot, a row of walkers
                            // along the bottom and top edges.
                            ajout_enemi(10, 1);
                        }

                        if (Game1.echelle > 4000 && Game1.echelle < 5200)
                        {
                            ajout_enemi(1, 1);
                        }

                        if (Game1.echelle > 5100 && Game1.echelle < 5700)
                        {
                            ajout_enemi(4, 100);
                        }

                        if (Game1.echelle > 5500 && Game1.echelle < 5700)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 5750 && Game1.echelle < 6700)
                        {
                            // Type 11 fills every idle enemi12 slot at once, so this window keeps
                            // the pool topped up.
                            ajout_enemi(11, 1);
                        }

                        if (Game1.echelle > 6650 && Game1.echelle < 9000)
                        {
                            // Type 12 fills both big2 slots whenever they are idle.
                            ajout_enemi(12, 1);
                        }

                        if (Game1.echelle > 7200 && Game1.echelle < 8000)
                        {
                            ajout_enemi(1, 1);
                        }


                        if (Game1.echelle > 8000 && Game1.echelle < 9000)
                        {
                            ajout_enemi(4, 60);
                        }

                        if (Game1.echelle > 9000 && Game1.echelle < 10500)
                        {
                            // Type 13 spawns carriers, each holding an object that it drops at a
                            // random point on its way left.
                            ajout_enemi(13, 0);
                        }

                        if (Game1.echelle > 9200 && Game1.echelle < 11700)
                        {
                            ajout_enemi(9, 1);
                        }

                        
                        if (Game1.echelle > 10500 && Game1.echelle < 11800)
                        {
                            ajout_enemi(1, 1);
                        }

                        // Boss setup one frame before the boss appears: the boss starts at x 1480,
                        // the satellite ring's phase resets to 0 and its centre starts at x 1780,
                        // past the right edge at 1280, so both move in from the right.
                        if (Game1.echelle == 11948)
                        {
                            Game1.bossx = 1480;
                            Game1.ball = 0;
                            Game1.balldepart = 1780;
                        }

                        if (Game1.echelle == 11949)
                        {
                            Game1.boss = 1;
                        }

                        if (Game1.echelle == 11900)
                        {
                            Game1.warning = 1;
                        }

                        if (Game1.echelle == 11999)
                        {
                            Game1.musique.Stop(AudioStopOptions.Immediate);
                            Game1.musique = Game1.sound.GetCue("boss");
                            Game1.musique.Play();
                        }

                        if (Game1.echelle == 5250)
                        {
                            // goville is set to 1 at 5250 and to 2 at 6600; this class only writes
                            // it.
                            Game1.goville = 1;
                        }

                        if (Game1.echelle == 6600)
                        {
                            Game1.goville = 2;
                        }


                        if (Game1.echelle == 1300)
                        {
                            Game1.sound.PlayCue("fx1");
                            // Starts hugeship with the fx1 cue; the block near the end of Update
                            // moves hugeshipy by 10 per frame until it reaches 1280.
                            Game1.hugeship = 1;
                        }

                        // Rain runs in three echelle windows (200–1150, 2000–2950 and 7000–7950).
                        // The rain cue plays only on the first value inside each window, 201, 2001
                        // or 7001.
                        if ((Game1.echelle > 200 && Game1.echelle < 1150) || ((Game1.echelle > 2000 && Game1.echelle < 2950) || (Game1.echelle > 7000 && Game1.echelle < 7950)))
                        {
                            if (Game1.echelle == 201 || Game1.echelle == 2001 || Game1.echelle == 7001)
                            {
                              Game1.sound.PlayCue("rain");
                            }

                            pluie = 1;
                        }
                        else
                        {
                            pluie = 0;
                        }
                    }


                    // Level 3 schedule. It has no boss; the level ends once echelle reaches 12000.
                    if (Game1.level == 3)
                    {
                        if (Game1.echelle > 200 && Game1.echelle < 1200)
                        {
                            ajout_enemi(1, 2);
                        }


                        if (Game1.echelle > 1000 && Game1.echelle < 3500)
                        {
                            // Type 14 fills every idle bulle1 slot; each large bubble splits into
                            // two small ones when shot.
                            ajout_enemi(14, 0);
                        }


                        if (Game1.echelle > 2500 && Game1.echelle < 3800)
                        {
                            ajout_enemi(2, 9);
                        }

                        if (Game1.echelle > 3500 && Game1.echelle < 4500)
                        {
                            ajout_enemi(3, 1);
                        }

                        if (Game1.echelle > 4100 && Game1.echelle < 4700)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 4600 && Game1.echelle < 5900)
                        {
                            ajout_enemi(12, 1);
                        }

                        if (Game1.echelle > 5000 && Game1.echelle < 6000)
                        {
                            ajout_enemi(4, 60);
                        }

                        if (Game1.echelle > 5950 && Game1.echelle < 7989)
                        {
                            // Type 15 places red mines in minerouge slots 1 to 64, starting at
                            // bloodyy + 60 or lower.
                            ajout_enemi(15, 65);
                        }


                        if (Game1.echelle > 8300 && Game1.echelle < 9900)
                        {
                            // Type 16 fills enemi16 slots 1 to 5; those ships take 5 hits and fire
                            // four-way shots.
                            ajout_enemi(16, 1);
                        }


                        if (Game1.echelle > 9900 && Game1.echelle < 11000)
                        {

                           ajout_enemi(14, 0);
                        }


                        if (Game1.echelle > 11000 && Game1.echelle < 11800)
                        {
                            ajout_enemi(12, 1);
                            ajout_enemi(1, 2);
                        }


                        // bloodystop is set to 375, -70 and 470 at these three points; this class
                        // only writes it.
                        if (Game1.echelle == 3800)
                        {
                            Game1.bloodystop = 375;
                        }

                        if (Game1.echelle == 5800)
                        {
                            Game1.bloodystop = -70;
                        }

                        if (Game1.echelle == 8000)
                        {
                            Game1.bloodystop = 470;
                        }

                        // End of level 3: from 12000 Draw shows the cleared banner, and keyboard Q
                        // or B on any pad moves to level 4 through state 40 with echelle reset.
                        // The same pattern closes levels 1, 2, 4 and 5.
                        if (Game1.echelle >= 12000)
                        {
                        if (Keyboard.GetState().IsKeyDown(Keys.Q) || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                            {
                                Game1.raz();
                                Game1.echelle = 0;
                                Game1.gamepause = 15;
                                Game1.level = 4;
                                Game1.etat_loading = 1;
                                Game1.gamestate = 40;
                            }
                        }
                    }


                    // Level 4: debris, a space bar, a satellite ring and shield pickups, ending at
                    // 6000 with no boss.
                    if (Game1.level == 4)
                    {
                        if (Game1.echelle > 200 && Game1.echelle < 3500)
                        {
                          // For type 17 the second argument caps the debris slots: 10 keeps at
                          // most 9 pieces live, 20 up to 19, and the later (17, 7) up to 6.
                          ajout_enemi(17, 10);
                        }

                        if (Game1.echelle > 3500 && Game1.echelle < 4500)
                        {
                            ajout_enemi(17, 20);
                        }


                        if (Game1.echelle == 1750)
                        {
                            Game1.satelite = 1;
                        }


                        if (Game1.echelle > 4500 && Game1.echelle < 5900)
                        {
                            // Type 18 starts the single space bar whenever none is live.
                            ajout_enemi(18, 1);
                        }

                        if (Game1.echelle > 4500 && Game1.echelle < 5900)
                        {
                            ajout_enemi(17, 7);
                        }

                        if (Game1.echelle >= 6000)
                        {
                            if (Keyboard.GetState().IsKeyDown(Keys.Q) || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                            {
                                Game1.raz();
                                Game1.echelle = 0;
                                Game1.gamepause = 15;
                                Game1.level = 5;
                                Game1.etat_loading = 1;
                                Game1.gamestate = 40;
                            }
                        }

                        // After 6000 the hero is carried off to the upper right, 7 right and 2 up
                        // per frame, until its Y is -100 or less.
                        if (Game1.echelle >= 6000 && Game1.heroxy.Y > -100)
                        {
                            Game1.heroxy.X += 7;
                            Game1.heroxy.Y -= 2;
                        }
                    }



                    // Level 5 schedule, ending in a boss whose setup frames match level 2's.
                    if (Game1.level == 5)
                    {
                        if (Game1.echelle > 200 && Game1.echelle < 1200)
                        {
                            ajout_enemi(1, 1);
                        }

                        if (Game1.echelle > 800 && Game1.echelle < 2200)
                        {
                            // For type 19 the second argument caps the asteroid slots: 10 allows
                            // slots 1 to 9, 20 slots 1 to 19, 35 slots 1 to 34.
                            ajout_enemi(19, 10);
                        }

                        if (Game1.echelle > 2200 && Game1.echelle < 4200)
                        {
                            ajout_enemi(19, 20);
                        }


                        if (Game1.echelle > 2600 && Game1.echelle < 3900)
                        {
                          ajout_enemi(4, 150);
                        }


                        if (Game1.echelle > 4200 && Game1.echelle < 6200)
                        {
                            ajout_enemi(19, 10);
                        }

                        if (Game1.echelle > 4200 && Game1.echelle < 6200)
                        {
                            ajout_enemi(8, 0);
                        }
                        
                        if (Game1.echelle > 6100 && Game1.echelle < 8200)
                        {
                            // Type 13 does not read the second argument.
                            ajout_enemi(13, 1);
                        }

                        if (Game1.echelle > 6200 && Game1.echelle < 8200)
                        {
                            ajout_enemi(1, 2);
                        }

                        if (Game1.echelle > 8200 && Game1.echelle < 10000)
                        {
                            ajout_enemi(7, 70);
                        }

                        if (Game1.echelle > 9200 && Game1.echelle < 10000)
                        {
                           ajout_enemi(1, 1);
                        }

                        if (Game1.echelle > 10000 && Game1.echelle < 11800)
                        {
                            ajout_enemi(19, 35);
                        }

                        if (Game1.echelle == 11948)
                        {
                            Game1.bossx = 1480;
                            Game1.ball = 0;
                            Game1.balldepart = 1780;
                        }

                        if (Game1.echelle == 11949)
                        {
                            Game1.boss = 1;
                        }

                        if (Game1.echelle == 11900)
                        {
                            Game1.warning = 1;
                        }

                        if (Game1.echelle == 11999)
                        {
                            Game1.musique.Stop(AudioStopOptions.Immediate);
                            Game1.musique = Game1.sound.GetCue("boss");
                            Game1.musique.Play();
                        }
                    }
                }


                // Index shared by most of the pool loops below.
                int a;

                // Hero hit box: it starts 15 right and 20 down from the hero position and is 15
                // narrower and 25 shorter than the hero texture. The second rectangle is built the
                // same way and feeds the box tests for enemy bullets.
                Rectangle heroRectangleleft = new Rectangle((int)Game1.heroxy.X + 15, (int)Game1.heroxy.Y + 20, Game1.txtheroplane.Width - 15, Game1.txtheroplane.Height - 25);
                Rectangle heroRectangle = new Rectangle((int)Game1.heroxy.X + 15, (int)Game1.heroxy.Y + 20, Game1.txtheroplane.Width - 15, Game1.txtheroplane.Height - 25);


                //alien1

                for (a = 1; a < 15; a++)
                {
                    // enemi1 pool; this class uses slots 1 to 14 only. Touching the hero removes
                    // the ship and costs the hero a hit at the ship's position; a weapon hit
                    // removes it for 50 points.
                    if (Game1.enemi1[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi1[a].X, Game1.enemi1[a].Y, Game1.txtenemy1.Width, Game1.txtenemy1.Height);
                        // Contact needs toucheshi at 0, so while touchealien's 60 is still
                        // counting down, the hero ignores these contacts.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData1) && Game1.toucheshi == 0)
                        {
                            Game1.enemi1[a].N = 0;
                            touchealien(Game1.enemi1[a].X, Game1.enemi1[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData1))
                        {
                            Game1.enemi1[a].N = 0;
                            explosealien(Game1.enemi1[a].X, Game1.enemi1[a].Y, 50);
                        }


                        // S=1 ships fly straight left at their speed V.
                        if (Game1.enemi1[a].X > -150 && Game1.enemi1[a].S == 1)
                        {
                            Game1.enemi1[a].X -= Game1.enemi1[a].V;
                        }

                        // S=2 ships start below the screen and climb 2 per frame while moving
                        // left, a diagonal path toward the top left.
                        if (Game1.enemi1[a].Y > -150 && Game1.enemi1[a].S == 2)
                        {
                            Game1.enemi1[a].Y -= 2;
                            Game1.enemi1[a].X -= Game1.enemi1[a].V;
                        }

                        // Culled past -150 on either axis, which covers both paths.
                        if (Game1.enemi1[a].X < -150 || Game1.enemi1[a].Y < -150)
                        {
                            Game1.enemi1[a].N = 0;

                        }
                    }
                }


                //alien2
                for (a = 1; a < 15; a++)
                {
                    // enemi2 wave, slots 1 to 9 as filled by ajout_enemi; the ships fly right from
                    // off the left edge at speed V.
                    if (Game1.enemi2[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi2[a].X, Game1.enemi2[a].Y, Game1.txtenemy2.Width, Game1.txtenemy2.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData2) && Game1.toucheshi == 0)
                        {
                            Game1.enemi2[a].N = 0;
                            touchealien(Game1.enemi2[a].X, Game1.enemi2[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData2))
                        {
                            Game1.enemi2[a].N = 0;
                            explosealien(Game1.enemi2[a].X, Game1.enemi2[a].Y, 50);
                        }

                        // Vertical drift only starts past x 250: S=1 moves down 4 per frame and
                        // S=2 up 4. Example at speed 9: slot 1 starts at -190, passes 250 after 49
                        // frames, then drifts for about 115 frames, roughly 460 pixels, before
                        // passing 1280.
                        if (Game1.enemi2[a].S == 1 && Game1.enemi2[a].X > 250)
                        {
                            Game1.enemi2[a].Y += 4;
                        }

                        if (Game1.enemi2[a].S == 2 && Game1.enemi2[a].X > 250)
                        {
                            Game1.enemi2[a].Y -= 4;
                        }


                        Game1.enemi2[a].X += Game1.enemi2[a].V;

                        // Removed after passing the right edge at 1280.
                        if (Game1.enemi2[a].X > 1280)
                        {
                            Game1.enemi2[a].N = 0;

                        }
                    }
                }


                //Alien3

                for (a = 1; a < 10; a++)
                {
                    // enemi3 pool, slots 1 to 9: shielded ships that rise from below into a fixed
                    // row, then fly left.
                    if (Game1.enemi3[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi3[a].X, Game1.enemi3[a].Y, Game1.txtenemy3.Width, Game1.txtenemy3.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData3) && Game1.toucheshi == 0)
                        {
                            Game1.enemi3[a].N = 0;
                            touchealien(Game1.enemi3[a].X, Game1.enemi3[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData3))
                        {
                            // typetouche 9 or 13 zeroes V outright; any other hit takes one point
                            // and shows an impact. V starts at 7, so a normal weapon needs 7 hits,
                            // and Draw shows the shield while V is above 1.
                            if (Game1.typetouche == 9 || Game1.typetouche == 13)
                            {
                                Game1.enemi3[a].V = 0;

                            }
                            else
                            {
                                Game1.enemi3[a].V -= 1;
                                addimpact(Game1.enemi3[a].X, Game1.enemi3[a].Y, 5);
                            }

                            if (Game1.enemi3[a].V <= 0)
                            {
                                Game1.enemi3[a].N = 0;
                                explosealien(Game1.enemi3[a].X, Game1.enemi3[a].Y, 50);
                            }

                        }

                        // Each slot climbs 2+a per frame to its own row at y a*60, then moves left
                        // 8 per frame. Example slot 3: it starts at 910, climbs 5 per frame and
                        // reaches 180 after 146 frames, then takes 159 frames to go from 1200 past
                        // -70.
                        if (Game1.enemi3[a].Y > a * 60)
                        {
                            Game1.enemi3[a].Y -= 2 + a;
                        }
                        else
                        {
                            Game1.enemi3[a].X -= 8;
                        }

                        if (Game1.enemi3[a].X < -70)
                        {
                            Game1.enemi3[a].N = 0;

                        }
                    }
                }

                //alien4
                for (a = 1; a < 15; a++)
                {
                    // enemi4 pool, slots 1 to 14: ships that cross the screen vertically while
                    // swaying and shooting.
                    if (Game1.enemi4[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi4[a].X, Game1.enemi4[a].Y, Game1.txtenemy4.Width, Game1.txtenemy4.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData4) && Game1.toucheshi == 0)
                        {
                            Game1.enemi4[a].N = 0;
                            touchealien(Game1.enemi4[a].X, Game1.enemi4[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData4))
                        {
                            Game1.enemi4[a].N = 0;
                            explosealien(Game1.enemi4[a].X, Game1.enemi4[a].Y, 50);
                        }

                        // S=1 climbs and S=2 falls at speed V (5 from spawn); each is culled only
                        // when it leaves on its own side.
                        if (Game1.enemi4[a].S == 1)
                        {
                            Game1.enemi4[a].Y -= Game1.enemi4[a].V;
                        }

                        if (Game1.enemi4[a].S == 2)
                        {
                            Game1.enemi4[a].Y += Game1.enemi4[a].V;
                        }

                        if (Game1.enemi4[a].Y < -100 && Game1.enemi4[a].S == 1)
                        {
                            Game1.enemi4[a].N = 0;

                        }


                        if (Game1.enemi4[a].Y > 720 && Game1.enemi4[a].S == 2)
                        {
                            Game1.enemi4[a].N = 0;

                        }


                        // Sideways sway of up to 5 pixels per frame from Game1.ballo, which this
                        // class does not write; all enemi4 ships read the same ballo, so they sway
                        // in step.
                        Game1.enemi4[a].X += (int)(5 * Math.Sin(Game1.ballo * 3.14 * 70));

                        // A fresh draw each frame from NextValue(R), where R came from the spawn
                        // call; a draw of 5 fires one enemy bullet just left of the ship.
                        Game1.enemi4[a].T = Game1.MyRandom.NextValue(Game1.enemi4[a].R);

                        if (Game1.enemi4[a].T == 5)
                        {

                            addbullet(Game1.enemi4[a].X - 5, Game1.enemi4[a].Y + 5);

                        }
                    }
                }


                //alien5

                for (a = 1; a < 10; a++)
                {
                    // enemi5 pool, slots 1 to 9: ships that rise from the bottom left while
                    // shrinking from 400 to 70, then turn and fly left.
                    if (Game1.enemi5[a].N == 1)
                    {
                        Rectangle alienRectangle5 = new Rectangle(Game1.enemi5[a].X, Game1.enemi5[a].Y, Game1.txtenemy5.Width, Game1.txtenemy5.Height);
                        // Contact and weapon hits only count once both sizes are under 80. Sizes
                        // drop by 2 from 400, so hits start after 161 shrink steps, at size 78.
                        if (Game1.enemi5[a].Z1 < 80 && Game1.enemi5[a].Z2 < 80)
                        {

                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle5, Game1.alienData5) && Game1.toucheshi == 0)
                            {
                                Game1.enemi5[a].N = 0;
                                touchealien(Game1.enemi5[a].X, Game1.enemi5[a].Y);
                            }


                            if (Game1.IntersectPixelsWeapons(alienRectangle5, Game1.alienData5))
                            {
                                Game1.enemi5[a].N = 0;
                                explosealien(Game1.enemi5[a].X, Game1.enemi5[a].Y, 50);
                            }

                        }


                        // Approach while both sizes exceed 70: move right 6, climb 4 until Y
                        // reaches the target height S, and shrink 2. From 400 this lasts 165
                        // frames and carries the ship from x 100 to about x 1090.
                        if (Game1.enemi5[a].Z1 > 70 && Game1.enemi5[a].Z2 > 70)
                        {
                            Game1.enemi5[a].X += 6;
                            if (Game1.enemi5[a].Y > Game1.enemi5[a].S)
                            {
                                Game1.enemi5[a].Y -= 4;
                            }

                            if (Game1.enemi5[a].Z1 > 70)
                            {
                                Game1.enemi5[a].Z1 -= 2;
                            }

                            if (Game1.enemi5[a].Z2 > 70)
                            {
                                Game1.enemi5[a].Z2 -= 2;
                            }

                        }
                        else
                        {

                            // Exit phase: fly left 6 per frame and leave past -70, about 194
                            // frames after turning at x 1090.
                            Game1.enemi5[a].X -= 6;

                            if (Game1.enemi5[a].X < -70)
                            {
                                Game1.enemi5[a].N = 0;
                            }

                            // Only ships spawned with V=1 fire; a draw of 5 from NextValue(50)
                            // fires a bullet at a small random height below the ship's top.
                            if (Game1.enemi5[a].V == 1)
                            {

                                Game1.enemi5[a].T = Game1.MyRandom.NextValue(50);

                                if (Game1.enemi5[a].T == 5)
                                {

                                    addbullet(Game1.enemi5[a].X - 5, Game1.enemi5[a].Y + 25 + Game1.MyRandom.NextValue(15));
                                }
                            }
                        }
                    }
                }


                //alien6

                for (a = 1; a < 100; a++)
                {
                    // enemi6 mines, slots 1 to 99. V doubles as the alpha in Draw: it rises by 1
                    // per frame from 0, the mine collides only from 245 on and only starts
                    // drifting at 255.
                    if (Game1.enemi6[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi6[a].X, Game1.enemi6[a].Y, Game1.txtenemy6.Width, Game1.txtenemy6.Height);
                        // Contact also needs megabombe at 0.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData6) && Game1.enemi6[a].V >= 245 && Game1.megabombe == 0 && Game1.toucheshi == 0)
                        {
                            Game1.enemi6[a].N = 0;
                            touchealien(Game1.enemi6[a].X, Game1.enemi6[a].Y);
                        }


                        if (Game1.enemi6[a].V >= 245 && Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData6))
                        {
                            Game1.enemi6[a].N = 0;
                            explosealien(Game1.enemi6[a].X, Game1.enemi6[a].Y, 50);
                        }



                        // Example: a mine spawned with V 0 becomes hittable after about 245 frames
                        // and starts moving after 255.
                        if (Game1.enemi6[a].V < 255)
                        {
                            Game1.enemi6[a].V += 1;
                        }
                        else
                        {
                            // S=1 drifts up and right, any other value down and left, one pixel
                            // per axis per frame; each path is culled at the edges it heads for.
                            if (Game1.enemi6[a].S == 1)
                            {
                                Game1.enemi6[a].X += 1;
                                Game1.enemi6[a].Y -= 1;

                                if (Game1.enemi6[a].X > 1280 || Game1.enemi6[a].Y < -80)
                                {
                                    Game1.enemi6[a].N = 0;
                                }


                            }
                            else
                            {
                                Game1.enemi6[a].X -= 1;
                                Game1.enemi6[a].Y += 1;

                                if (Game1.enemi6[a].X < -80 || Game1.enemi6[a].Y > 720)
                                {
                                    Game1.enemi6[a].N = 0;
                                }

                            }
                        }
                    }
                }


                //alien7      
                for (a = 1; a < 15; a++)
                {
                    // enemi7 pool, slots 1 to 14 (spawns use 1 to 8): ships that fly in from the
                    // left at size 400 and shrink to 100.
                    if (Game1.enemi7[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi7[a].X, Game1.enemi7[a].Y, Game1.txtenemy7.Width, Game1.txtenemy7.Height);

                        // Hits count only when Z1 is exactly 100, the size where shrinking stops;
                        // from 400 in steps of 2 that takes 150 frames.
                        if (Game1.enemi7[a].Z1 == 100)
                        {
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData7) && Game1.toucheshi == 0)
                            {
                                Game1.enemi7[a].N = 0;
                                touchealien(Game1.enemi7[a].X, Game1.enemi7[a].Y);
                            }


                            if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData7))
                            {
                                Game1.enemi7[a].N = 0;
                                explosealien(Game1.enemi7[a].X, Game1.enemi7[a].Y, 50);
                            }

                        }

                        // Moves right 10 per frame until x 1100, then holds there and fires when
                        // NextValue(80) returns 5.
                        if (Game1.enemi7[a].X < 1100)
                        {
                            Game1.enemi7[a].X += 10;
                        }
                        else
                        {
                            Game1.enemi7[a].T = Game1.MyRandom.NextValue(80);

                            if (Game1.enemi7[a].T == 5)
                            {
                                addbullet(Game1.enemi7[a].X - 5, Game1.enemi7[a].Y + 30 + Game1.MyRandom.NextValue(15));
                            }
                        }



                        if (Game1.enemi7[a].Z1 > 100)
                        {
                            Game1.enemi7[a].Z1 -= 2;
                            Game1.enemi7[a].Z2 -= 2;
                        }
                    }
                }


                //alien8   
                for (a = 1; a < 15; a++)
                {
                    // enemi8 has two phases. With N=1 the ship is neither drawn nor tested: it
                    // slides right 8 per frame up to 1350 and grows. Once it is full size and past
                    // 1280, N becomes 2 and it attacks.
                    if (Game1.enemi8[a].N == 1)
                    {

                        if (Game1.enemi8[a].X < 1350)
                        {
                            Game1.enemi8[a].X += 8;
                        }

                        // Lower slots grow faster, since the step is 10-a. Spawns use slots 1–9,
                        // where the step is at least 1.
                        Game1.enemi8[a].R += (10 - a);

                        // Each time R reaches 12, both sizes grow by 2 up to 90 and R restarts.
                        // Sizes start at 1, so 45 growth steps are needed. Example: slot 1 adds 9
                        // and grows every 2nd frame, done in 90 frames; slot 9 adds 1 and grows
                        // every 12th frame, needing 540 frames, long after it has reached 1350.
                        if (Game1.enemi8[a].R >= 12)
                        {
                            if (Game1.enemi8[a].Z1 < 90)
                            {
                                Game1.enemi8[a].Z1 += 2;
                            }

                            if (Game1.enemi8[a].Z2 < 90)
                            {
                                Game1.enemi8[a].Z2 += 2;
                            }

                            Game1.enemi8[a].R = 0;
                        }


                        // Setting N to 2 also stops the N=1 branch on later frames, since the two
                        // branches test different values.
                        if (Game1.enemi8[a].Z1 >= 90 && Game1.enemi8[a].X > 1280)
                        {
                            Game1.enemi8[a].N = 2;
                        }


                    }


                    // Attack phase: the full-size ship is hit-tested and dives left 22 per frame,
                    // culled past -90; from 1350 that takes about 66 frames.
                    if (Game1.enemi8[a].N == 2)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi8[a].X, Game1.enemi8[a].Y, Game1.txtenemy8.Width, Game1.txtenemy8.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData8) && Game1.toucheshi == 0)
                        {
                            Game1.enemi8[a].N = 0;
                            touchealien(Game1.enemi8[a].X, Game1.enemi8[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData8))
                        {
                            Game1.enemi8[a].N = 0;
                            explosealien(Game1.enemi8[a].X, Game1.enemi8[a].Y, 50);
                        }

                        Game1.enemi8[a].X -= 22;



                        if (Game1.enemi8[a].X < -90)
                        {
                            Game1.enemi8[a].N = 0;

                        }

                    }
                }


                //alien9     alien10
                int a1;
                // Walker rows: enemi9 on the bottom edge and enemi10 on the top, eight slots each,
                // 0 to 7. The walkers themselves are not hit-tested; only their beams hurt.
                for (a1 = 0; a1 < 8; a1++)
                {

                    if (Game1.enemi9[a1].N == 1)
                    {
                        Game1.enemi9[a1].X -= 2;

                        if (Game1.enemi9[a1].X < -160)
                        {
                            Game1.enemi9[a1].N = 0;

                        }

                        // A walker with no beam out that stands between x 220 and 1220 fires when
                        // NextValue(300) returns 2.
                        if (Game1.enemi9[a1].R == 0 && Game1.MyRandom.NextValue(300) == 2 && Game1.enemi9[a1].X < 1220 && Game1.enemi9[a1].X > 220)
                        {
                            Game1.sound.PlayCue("armlaser2");
                            Game1.enemi9[a1].R = 1;
                            // The beam starts 30 left of the walker at the bottom edge (T 720) and
                            // climbs 6 per frame.
                            Game1.enemi9[a1].S = Game1.enemi9[a1].X - 30;
                            Game1.enemi9[a1].T = 720;
                            Game1.enemi9[a1].Z1 = 105;
                            Game1.enemi9[a1].Z2 = 255;
                            // Recoil: the walker drops 40 to y 710, and the next block walks it
                            // back up by 1 per frame to 670, which takes 40 frames.
                            Game1.enemi9[a1].Y += 40;
                        }

                        if (Game1.enemi9[a1].Y > 670)
                        {
                            Game1.enemi9[a1].Y -= 1;
                        }

                    }

                    if (Game1.enemi10[a1].N == 1)
                    {

                        Game1.enemi10[a1].X -= 2;

                        if (Game1.enemi10[a1].X < -160)
                        {
                            Game1.enemi10[a1].N = 0;

                        }

                        // Top-row twin of the enemi9 logic: the beam starts at T -105 and falls,
                        // and the recoil lifts the walker 40 to -70 before it returns to -30.
                        if (Game1.enemi10[a1].R == 0 && Game1.MyRandom.NextValue(300) == 2 && Game1.enemi10[a1].X < 1220 && Game1.enemi10[a1].X > 220)
                        {
                            Game1.sound.PlayCue("armlaser2");
                            Game1.enemi10[a1].R = 1;
                            Game1.enemi10[a1].S = Game1.enemi10[a1].X - 30;
                            Game1.enemi10[a1].T = -105;
                            Game1.enemi10[a1].Z1 = 105;
                            Game1.enemi10[a1].Z2 = 255;
                            Game1.enemi10[a1].Y -= 40;
                        }

                        if (Game1.enemi10[a1].Y < -30)
                        {
                            Game1.enemi10[a1].Y += 1;
                        }

                    }


                    // Beam updates run whether or not the walker is still live, so a beam finishes
                    // its flight after its walker has left. A bottom beam climbs from 720 past
                    // -400 in about 187 frames.
                    if (Game1.enemi9[a1].R > 0)
                    {
                        Game1.enemi9[a1].T -= 6;

                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi9[a1].S, Game1.enemi9[a1].T, Game1.txtenemy11.Width, Game1.txtenemy11.Height);
                        // A beam that hits the hero is removed; the damage is placed at the hero,
                        // not at the beam.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData11) && Game1.toucheshi == 0)
                        {
                            Game1.enemi9[a1].R = 0;
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                        }

                        if (Game1.enemi9[a1].T < -400)
                        {
                            Game1.enemi9[a1].R = 0;
                        }

                    }

                    if (Game1.enemi10[a1].R > 0)
                    {
                        Game1.enemi10[a1].T += 6;

                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi10[a1].S, Game1.enemi10[a1].T, Game1.txtenemy11.Width, Game1.txtenemy11.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData11) && Game1.toucheshi == 0)
                        {
                            Game1.enemi10[a1].R = 0;
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                        }

                        // A top beam falls from -105 past 1220 in about 221 frames.
                        if (Game1.enemi10[a1].T > 1220)
                        {
                            Game1.enemi10[a1].R = 0;
                        }


                    }
                }


                //alien12
                for (a = 1; a < 50; a++)
                {
                    // enemi12 pool, slots 1 to 49: fast fliers. V starts at 1, so any weapon hit
                    // brings it to 0 and the ship explodes; an impact mark is added either way.
                    if (Game1.enemi12[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi12[a].X, Game1.enemi12[a].Y, Game1.txtenemy12.Width, Game1.txtenemy12.Height);
                        // Contact needs megabombe at 0 as well as toucheshi at 0.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData12) && Game1.megabombe == 0 && Game1.toucheshi == 0)
                        {
                            Game1.enemi12[a].N = 0;
                            touchealien(Game1.enemi12[a].X, Game1.enemi12[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData12))
                        {if (Game1.typetouche == 13)
                            {
                                Game1.enemi12[a].V = 0;
                            }

                            else
                            {
                                Game1.enemi12[a].V -= 1;
                            }
                            addimpact(Game1.enemi12[a].X, Game1.enemi12[a].Y, 5);
                            if (Game1.enemi12[a].V <= 0)
                            {
                                Game1.enemi12[a].N = 0;
                                explosealien(Game1.enemi12[a].X, Game1.enemi12[a].Y, 50);
                            }
                        }

                        // S, set at spawn, is the leftward speed in pixels per frame.
                        Game1.enemi12[a].X -= Game1.enemi12[a].S;


                        if (Game1.enemi12[a].X < -100)
                        {
                            Game1.enemi12[a].N = 0;

                        }
                    }
                }


                //alien13      alien13b
                for (a = 1; a < 10; a++)
                {
                    // enemi13 carriers, with each held object in the same slot of enemi13b. A
                    // carrier touching the hero takes both down.
                    if (Game1.enemi13[a].N == 1)
                    {
                        Rectangle alienRectangle13 = new Rectangle(Game1.enemi13[a].X, Game1.enemi13[a].Y, Game1.txtenemy13.Width, Game1.txtenemy13.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle13, Game1.alienData13) && Game1.toucheshi == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                            Game1.enemi13[a].N = 0;
                            Game1.enemi13b[a].N = 0;
                        }

                        // The held object is tested for collision even after it has been released,
                        // but not once it is gone.
                        Rectangle alienRectangle13b = new Rectangle(Game1.enemi13b[a].X, Game1.enemi13b[a].Y, Game1.txtenemy13b.Width, Game1.txtenemy13b.Height);

                        if (Game1.enemi13b[a].N != 0 && Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle13b, Game1.alienData13b) && Game1.toucheshi == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                            Game1.enemi13b[a].N = 0;
                        }


                        // Shooting the carrier releases its object into the falling state (N=2)
                        // instead of removing it.
                        if (Game1.IntersectPixelsWeapons(alienRectangle13, Game1.alienData13))
                        {
                            Game1.enemi13[a].N = 0;
                            if (Game1.enemi13b[a].N == 1)
                            {
                                Game1.enemi13b[a].N = 2;
                            }
                            explosealien(Game1.enemi13[a].X, Game1.enemi13[a].Y, 50);
                        }

                        // The held object can be shot in either state for 50 points, which cancels
                        // its later burst.
                        if (Game1.enemi13b[a].N != 0 && Game1.IntersectPixelsWeapons(alienRectangle13b, Game1.alienData13b))
                        {
                            Game1.enemi13b[a].N = 0;
                            explosealien(Game1.enemi13b[a].X, Game1.enemi13b[a].Y, 50);
                        }

                        // While held, the object moves at the carrier's speed so the two stay
                        // together.
                        Game1.enemi13[a].X -= Game1.enemi13[a].V;

                        if (Game1.enemi13b[a].N == 1)
                        {
                            Game1.enemi13b[a].X -= Game1.enemi13[a].V;

                        }

                        if (Game1.enemi13[a].X < -200)
                        {
                            Game1.enemi13[a].N = 0;

                        }


                        // The carrier drops its object once it reaches x R, set at spawn. The
                        // falling cue plays only on that frame, since N then leaves 1.
                        if (Game1.enemi13[a].X <= Game1.enemi13[a].R && Game1.enemi13b[a].N == 1)
                        {
                            Game1.sound.PlayCue("falling");
                            Game1.enemi13b[a].N = 2;
                        }

                    }


                    // Falling runs even after the carrier is gone: 6 pixels down per frame for R
                    // frames, which the spawn sets to 25, so the object falls 150 pixels, then
                    // bursts with no score and fires a four-way shot.
                    if (Game1.enemi13b[a].N == 2)
                    {
                        Game1.enemi13b[a].Y += 6;
                        Game1.enemi13b[a].R -= 1;

                        if (Game1.enemi13b[a].R <= 0)
                        {
                            Game1.enemi13b[a].N = 0;
                            explose(Game1.enemi13b[a].X, Game1.enemi13b[a].Y);
                            addbullet4D(Game1.enemi13b[a].X, Game1.enemi13b[a].Y);

                        }

                    }

                }


                //alien14

                for (a = 1; a < 20; a++)
                {
                    // Large bubbles bulle1, slots 1 to 19. S=2 rises 1 per frame, S=3 sinks 1,
                    // other values go straight; V is the leftward speed.
                    if (Game1.bulle1[a].N == 1)
                    {

                        Game1.bulle1[a].X -= Game1.bulle1[a].V;

                        if (Game1.bulle1[a].S == 2)
                        {
                            Game1.bulle1[a].Y -= 1;
                        }

                        if (Game1.bulle1[a].S == 3)
                        {
                            Game1.bulle1[a].Y += 1;
                        }

                        if (Game1.bulle1[a].X < -200 || Game1.bulle1[a].Y < -200 || Game1.bulle1[a].Y > 720)
                        {
                            Game1.bulle1[a].N = 0;
                        }








                        // Hit box trimmed by 50 on the left and top and shrunk by 50 in width and
                        // 100 in height, so only the core counts.
                        Rectangle alienRectangle14 = new Rectangle(Game1.bulle1[a].X + 50, Game1.bulle1[a].Y + 50, Game1.txtenemy14.Width - 50, Game1.txtenemy14.Height - 100);
                        // A bubble is not removed on contact; touchepause 15 stops it hitting
                        // again for 15 frames, and during that time every other touchepause-gated
                        // hazard is held back too.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle14, Game1.alienData14) && Game1.touchepause == 0 && Game1.toucheshi == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                            Game1.touchepause = 15;
                        }


                        // Shooting a bubble splits it: the first idle bulle2 slot and the first
                        // idle bulle3 slot each get one child 30 in from its corner, with its own
                        // random drift and speed. If a pool is full, that child is skipped, but
                        // the parent is still removed.
                        if (Game1.IntersectPixelsWeapons(alienRectangle14, Game1.alienData14))
                        {
                            int b;

                            for (b = 1; b < 20; b++)
                            {
                                if (Game1.bulle2[b].N == 0)
                                {
                                    Game1.bulle2[b].N = 1;
                                    Game1.bulle2[b].X = Game1.bulle1[a].X + 30;
                                    Game1.bulle2[b].Y = Game1.bulle1[a].Y + 30;
                                    Game1.bulle2[b].S = Game1.MyRandom.NextValue(3);
                                    Game1.bulle2[b].V = 2 + Game1.MyRandom.NextValue(8);
                                    Game1.sound.PlayCue("bubble");
                                    break;
                                }
                            }

                            for (b = 1; b < 20; b++)
                            {
                                if (Game1.bulle3[b].N == 0)
                                {
                                    Game1.bulle3[b].N = 1;
                                    Game1.bulle3[b].X = Game1.bulle1[a].X + 30;
                                    Game1.bulle3[b].Y = Game1.bulle1[a].Y + 30;
                                    Game1.bulle3[b].S = Game1.MyRandom.NextValue(3);
                                    Game1.bulle3[b].V = 2 + Game1.MyRandom.NextValue(8);
                                    Game1.sound.PlayCue("bubble");
                                    break;
                                }
                            }

                            Game1.bulle1[a].N = 0;
                            Game1.smoke.AddParticles(Game1.bulle1[a].X + 30, Game1.bulle1[a].Y + 30);
                        }
                    }
                }

                // Small bubbles bulle2 share the large bubbles' motion; shooting one pops it for
                // 50 points with a bubble cue.
                for (a = 1; a < 20; a++)
                {
                    if (Game1.bulle2[a].N == 1)
                    {

                        Game1.bulle2[a].X -= Game1.bulle2[a].V;

                        if (Game1.bulle2[a].S == 2)
                        {
                            Game1.bulle2[a].Y -= 1;
                        }

                        if (Game1.bulle2[a].S == 3)
                        {
                            Game1.bulle2[a].Y += 1;
                        }

                        if (Game1.bulle2[a].X < -200 || Game1.bulle2[a].Y < -200 || Game1.bulle2[a].Y > 720)
                        {
                            Game1.bulle2[a].N = 0;
                        }

                        Rectangle alienRectangle14 = new Rectangle(Game1.bulle2[a].X + 20, Game1.bulle2[a].Y + 20, Game1.txtenemy15.Width - 20, Game1.txtenemy15.Height - 20);
                        // Contact here checks only touchepause.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle14, Game1.alienData15) && Game1.touchepause == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                            Game1.touchepause = 15;
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle14, Game1.alienData15))
                        {
                            explosealien(Game1.bulle2[a].X, Game1.bulle2[a].Y, 50);
                            Game1.sound.PlayCue("bubble");
                            Game1.bulle2[a].N = 0;

                        }

                    }
                }


                // Small bubbles bulle3, the same as bulle2 but popped without the extra cue.
                for (a = 1; a < 20; a++)
                {
                    if (Game1.bulle3[a].N == 1)
                    {

                        Game1.bulle3[a].X -= Game1.bulle3[a].V;

                        if (Game1.bulle3[a].S == 2)
                        {
                            Game1.bulle3[a].Y -= 1;
                        }

                        if (Game1.bulle3[a].S == 3)
                        {
                            Game1.bulle3[a].Y += 1;
                        }

                        if (Game1.bulle3[a].X < -200 || Game1.bulle3[a].Y < -200 || Game1.bulle3[a].Y > 720)
                        {
                            Game1.bulle3[a].N = 0;
                        }


                        Rectangle alienRectangle14 = new Rectangle(Game1.bulle3[a].X + 20, Game1.bulle3[a].Y + 20, Game1.txtenemy15.Width - 20, Game1.txtenemy15.Height - 20);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle14, Game1.alienData15) && Game1.touchepause == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                            Game1.touchepause = 15;
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle14, Game1.alienData15))
                        {
                            explosealien(Game1.bulle3[a].X, Game1.bulle3[a].Y, 50);
                            Game1.bulle3[a].N = 0;

                        }

                    }
                }


                //alien16


                for (a = 1; a < 100; a++)
                {
                    // Red mines, slots 1 to 99, drawn with the enemi6 texture and tested with its
                    // data. T is only their alpha in Draw; the hit tests do not read it.
                    if (Game1.minerouge[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.minerouge[a].X, Game1.minerouge[a].Y, Game1.txtenemy6.Width, Game1.txtenemy6.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData6) && Game1.megabombe == 0 && Game1.toucheshi == 0)
                        {
                            Game1.minerouge[a].N = 0;
                            touchealien(Game1.minerouge[a].X, Game1.minerouge[a].Y);
                        }


                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData6))
                        {
                            Game1.minerouge[a].N = 0;
                            explosealien(Game1.minerouge[a].X, Game1.minerouge[a].Y, 50);
                        }



                        // A mine near the line bloodyy keeps sinking by 3 plus a small random
                        // amount per frame until it is 100 below that line, brightening by 10 per
                        // frame. Example: with bloodyy 300, a mine spawned at 370 sinks until its
                        // Y is at least 400.
                        if (Game1.minerouge[a].Y < (Game1.bloodyy + 100))
                        {
                            if (Game1.minerouge[a].T < 245)
                            {
                                Game1.minerouge[a].T += 10;
                            }

                            Game1.minerouge[a].Y += 3 + (Game1.MyRandom.NextValue(3));
                        }

                        // S, drawn at spawn, is the leftward speed.
                        Game1.minerouge[a].X -= Game1.minerouge[a].S;


                        if (Game1.minerouge[a].X < -60)
                        {
                            Game1.minerouge[a].N = 0;
                        }


                        // In level 3, when the hero is below bloodyy + 60 and within 50 above to
                        // 110 below a mine's Y, that mine brightens by 7 per frame until T is 240
                        // or more; otherwise it fades by 2 per frame, down to no lower than 1.
                        if (Game1.heroxy.Y > Game1.bloodyy + 60 && Game1.level == 3 && Game1.heroxy.Y > (Game1.minerouge[a].Y - 50) && Game1.heroxy.Y < (Game1.minerouge[a].Y + 110))
                        {
                            if (Game1.minerouge[a].T < 240)
                            {
                                Game1.minerouge[a].T += 7;
                            }

                        }
                        else
                        {
                            if (Game1.minerouge[a].T > 2)
                            {
                                Game1.minerouge[a].T -= 2;
                            }

                        }

                    }
                }


                // enemi16 pool, slots 1 to 9 (spawns fill 1 to 5).
                for (a = 1; a < 10; a++)
                {
                    if (Game1.enemi16[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.enemi16[a].X, Game1.enemi16[a].Y, Game1.txtenemy16.Width, Game1.txtenemy16.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData16) && Game1.toucheshi == 0)
                        {
                            Game1.enemi16[a].N = 0;
                            touchealien(Game1.enemi16[a].X, Game1.enemi16[a].Y);
                        }


                        // Weapon hits only lower VV and show an impact; the ship explodes for 50
                        // points once VV reaches 0, five hits from its spawn value.
                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.alienData16))
                        {
                            Game1.enemi16[a].VV -= 1;
                            addimpact(Game1.enemi16[a].X, Game1.enemi16[a].Y, 5);

                        }

                        // TO picks the path: 1 goes left, 2 goes down, 3 goes up.
                        if (Game1.enemi16[a].TO == 1)
                        {
                            Game1.enemi16[a].X -= Game1.enemi16[a].V;
                        }

                        if (Game1.enemi16[a].TO == 2)
                        {
                            // The vertical paths also slide left 1 per frame and are culled at the
                            // edge they head for.
                            Game1.enemi16[a].X -= 1;
                            Game1.enemi16[a].Y += Game1.enemi16[a].V;
                            if (Game1.enemi16[a].Y > 720)
                            {
                                Game1.enemi16[a].N = 0;
                            }
                        }

                        if (Game1.enemi16[a].TO == 3)
                        {
                            Game1.enemi16[a].X -= 1;
                            Game1.enemi16[a].Y -= Game1.enemi16[a].V;
                            if (Game1.enemi16[a].Y < -350)
                            {
                                Game1.enemi16[a].N = 0;
                            }
                        }


                        // Every path is also culled far past the left edge, at -350.
                        if (Game1.enemi16[a].X < -350)
                        {
                            Game1.enemi16[a].N = 0;
                        }


                        if (Game1.enemi16[a].VV <= 0)
                        {
                            Game1.enemi16[a].N = 0;
                            explosealien(Game1.enemi16[a].X, Game1.enemi16[a].Y, 50);
                        }


                        // Each live ship fires a four-way shot from near its centre when
                        // NextValue(70) returns 12.
                        if (Game1.MyRandom.NextValue(70) == 12)
                        {
                            addbullet4D(Game1.enemi16[a].X + 60, Game1.enemi16[a].Y + 60);
                        }
                    }
                }


                // Shared spin angle for the enemi16 ring and the hero's toucheshi glow in Draw; it
                // grows 0.1 per frame and resets after 360.
                Game1.anglee16 += 0.1f;

                if (Game1.anglee16 > 360)
                {
                    Game1.anglee16 = 0;
                }


                // Level 4 debris, slots 1 to 59. Debris only hurts: there is no weapon test, and
                // TP selects the texture and data used for contact.
                for (a = 1; a < 60; a++)
                {
                    if (Game1.debristab[a].N == 1)
                    {
                        Game1.debristab[a].X -= Game1.debristab[a].V;

                        if (Game1.debristab[a].X < -500)
                        {
                            Game1.debristab[a].N = 0;
                        }


                        // TO 2 drifts up 1 per frame, TO 3 down 1, and other values go straight.
                        if (Game1.debristab[a].TO == 2)
                        {
                            Game1.debristab[a].Y -= 1;
                        }

                        if (Game1.debristab[a].TO == 3)
                        {
                            Game1.debristab[a].Y += 1;
                        }


                        // Each contact test needs the shield off and echelle under 5900, so debris
                        // is harmless in the last stretch before the level ends at 6000. A hit
                        // removes the piece.
                        if (Game1.debristab[a].TP == 1 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris1.Width, Game1.txtdebris1.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData1) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }
                        }


                        if (Game1.debristab[a].TP == 2 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris2.Width, Game1.txtdebris2.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData2) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }
                        }

                        if (Game1.debristab[a].TP == 3 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris3.Width, Game1.txtdebris3.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData3) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }
                        }


                        if (Game1.debristab[a].TP == 4 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris4.Width, Game1.txtdebris4.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData4) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }
                        }

                        if (Game1.debristab[a].TP == 5 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris5.Width, Game1.txtdebris5.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData5) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }
                        }

                        if (Game1.debristab[a].TP == 6 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris6.Width, Game1.txtdebris6.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData6) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }

                        }

                        if (Game1.debristab[a].TP == 7 && Game1.shield == 0)
                        {
                            Rectangle alienRectangle1 = new Rectangle(Game1.debristab[a].X, Game1.debristab[a].Y, Game1.txtdebris7.Width, Game1.txtdebris7.Height);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.debrisData7) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                            {
                                Game1.debristab[a].N = 0;
                                touchealien(Game1.debristab[a].X, Game1.debristab[a].Y);
                            }

                        }
                    }
                }


                int c;

                //barre espace
                if (Game1.barre.N == 1)
                {

                    // The space bar is a full-height column from y 0, in three styles. Contact
                    // never removes it; after a hit, touchepause 7 keeps it from hitting again for
                    // 7 frames.
                    if (Game1.barre.TP == 1 && Game1.shield == 0 && Game1.touchepause == 0)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.barre.X, 0, Game1.txtbarre1.Width, Game1.txtbarre1.Height);


                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.barreData1) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                        {
                            // Damage is placed at the bar's x and the hero's y.
                            touchealien(Game1.barre.X, (int)Game1.heroxy.Y);
                            Game1.touchepause = 7;
                        }
                    }

                    if (Game1.barre.TP == 2 && Game1.shield == 0 && Game1.touchepause == 0)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.barre.X, 0, Game1.txtbarre2.Width, Game1.txtbarre2.Height);


                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.barreData2) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                        {
                            touchealien(Game1.barre.X, (int)Game1.heroxy.Y);
                            Game1.touchepause = 7;
                        }
                    }

                    if (Game1.barre.TP == 3 && Game1.shield == 0 && Game1.touchepause == 0)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.barre.X, 0, Game1.txtbarre3.Width, Game1.txtbarre3.Height);


                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.barreData3) && Game1.echelle < 5900 && Game1.toucheshi == 0)
                        {
                            touchealien(Game1.barre.X, (int)Game1.heroxy.Y);
                            Game1.touchepause = 7;
                        }
                    }



                    // The bar moves 12 left per frame from its start at 1650 and is cleared below
                    // -800, about 205 frames later.
                    Game1.barre.X -= 12;

                    if (Game1.barre.X < -800)
                    {

                        Game1.barre.N = 0;

                    }

                }




                //asteroid
                for (c = 1; c < 50; c++)
                {
                    // Asteroids, slots 1 to 49, in four shapes by T, each drawn and tested with
                    // the matching debris texture and data. R is the hit count: 7, 3, 1 or 4 by
                    // type.
                    if (Game1.asteroid[c].N == 1)
                    {
                        Game1.asteroid[c].X -= Game1.asteroid[c].V;

                        if (Game1.asteroid[c].X < -300)
                        {
                            Game1.asteroid[c].N = 0;
                        }

                        // Contact and weapon tests both stop once boss is 3, and both wait out
                        // touchepause; a contact sets touchepause 12 but leaves the asteroid in
                        // place.
                        if (Game1.asteroid[c].T == 1 && Game1.touchepause == 0 && Game1.boss != 3)
                        {
                            // The box for this shape is moved 10 down and made 40 shorter; the
                            // other shapes use their own trims.
                            Rectangle alienRectangle12 = new Rectangle(Game1.asteroid[c].X, Game1.asteroid[c].Y + 10, Game1.txtdebris1.Width, Game1.txtdebris1.Height - 40);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle12, Game1.debrisData1) && Game1.toucheshi == 0)
                            {
                                touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                                Game1.touchepause = 12;

                            }

                            if (Game1.IntersectPixelsWeapons(alienRectangle12, Game1.debrisData1))
                            {
                                // Each weapon hit costs one point of R and marks an impact; at 0
                                // the rock explodes for 50 points with smoke.
                                Game1.asteroid[c].R -= 1;
                                addimpact(Game1.asteroid[c].X+30, Game1.asteroid[c].Y+40, 5);
                                if (Game1.asteroid[c].R <= 0)
                                {
                                    explosealien(Game1.asteroid[c].X + 20, Game1.asteroid[c].Y + 40, 50);
                                    
                                    Game1.smoke.AddParticles(Game1.asteroid[c].X + 20, Game1.asteroid[c].Y + 40);
                                    Game1.asteroid[c].N = 0;
                                }
                            }
                        }

                        if (Game1.asteroid[c].T == 2 && Game1.touchepause == 0 && Game1.boss != 3)
                        {
                            Rectangle alienRectangle12 = new Rectangle(Game1.asteroid[c].X, Game1.asteroid[c].Y + 5, Game1.txtdebris2.Width, Game1.txtdebris2.Height - 10);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle12, Game1.debrisData2) && Game1.toucheshi == 0)
                            {
                                touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                                Game1.touchepause = 12;

                            }

                            if (Game1.IntersectPixelsWeapons(alienRectangle12, Game1.debrisData2))
                            {
                                Game1.asteroid[c].R -= 1;
                                addimpact(Game1.asteroid[c].X+15, Game1.asteroid[c].Y + 20, 5);
                                if (Game1.asteroid[c].R <= 0)
                                {
                                    explosealien(Game1.asteroid[c].X + 15, Game1.asteroid[c].Y + 20, 50);
                                   
                                    Game1.smoke.AddParticles(Game1.asteroid[c].X + 15, Game1.asteroid[c].Y + 20);
                                    Game1.asteroid[c].N = 0;
                                }
                            }
                        }


                        if (Game1.asteroid[c].T == 3 && Game1.touchepause == 0 && Game1.boss != 3)
                        {
                            Rectangle alienRectangle12 = new Rectangle(Game1.asteroid[c].X, Game1.asteroid[c].Y, Game1.txtdebris3.Width, Game1.txtdebris3.Height - 10);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle12, Game1.debrisData3) && Game1.toucheshi == 0)
                            {
                                touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                                Game1.touchepause = 12;

                            }

                            if (Game1.IntersectPixelsWeapons(alienRectangle12, Game1.debrisData3))
                            {
                                Game1.asteroid[c].R -= 1;
                                addimpact(Game1.asteroid[c].X, Game1.asteroid[c].Y, 5);
                                if (Game1.asteroid[c].R <= 0)
                                {
                                    explosealien(Game1.asteroid[c].X, Game1.asteroid[c].Y, 50);
                                    Game1.smoke.AddParticles(Game1.asteroid[c].X, Game1.asteroid[c].Y);
                                    Game1.asteroid[c].N = 0;
                                }
                            }
                        }


                        if (Game1.asteroid[c].T == 4 && Game1.touchepause == 0 && Game1.boss != 3)
                        {
                            Rectangle alienRectangle12 = new Rectangle(Game1.asteroid[c].X, Game1.asteroid[c].Y + 10, Game1.txtdebris4.Width, Game1.txtdebris4.Height - 25);
                            if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle12, Game1.debrisData4) && Game1.toucheshi == 0)
                            {
                                touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                                Game1.touchepause = 12;

                            }

                            if (Game1.IntersectPixelsWeapons(alienRectangle12, Game1.debrisData4))
                            {
                                Game1.asteroid[c].R -= 1;
                                addimpact(Game1.asteroid[c].X+30, Game1.asteroid[c].Y +30, 5);
                                if (Game1.asteroid[c].R <= 0)
                                {
                                    explosealien(Game1.asteroid[c].X + 20, Game1.asteroid[c].Y + 30, 50);
                                  
                                    Game1.smoke.AddParticles(Game1.asteroid[c].X + 20, Game1.asteroid[c].Y + 30);
                                    Game1.asteroid[c].N = 0;
                                }
                            }
                        }
                    }
                }


                // Spin angle for asteroids in Draw; types 3 and 4 use it negated, so they turn the
                // other way.
                Game1.anglefumspace += 0.01f;

                if (Game1.anglefumspace >= 360)
                {
                    Game1.anglefumspace = 0;
                }


                // big1 heavy ships, slots 1 and 2. TP is a 50-frame contact cooldown, V is armor,
                // and TO is a 10-frame flash drawn over the ship after each armor hit.
                for (a = 1; a < 3; a++)
                {
                    if (Game1.big1[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.big1[a].X, Game1.big1[a].Y, Game1.txtbig1.Width, Game1.txtbig1.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.bigData1) && Game1.big1[a].TP == 0 && Game1.toucheshi == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                            Game1.big1[a].TP = 50;
                        }


                        // Uses the separate IntersectPixelsWeaponsBig test. With V starting at 15,
                        // the first 15 hits only strip armor; the 16th destroys the ship with
                        // three blasts worth 150 points.
                        if (Game1.IntersectPixelsWeaponsBig(alienRectangle1, Game1.bigData1))
                        {
                            if (Game1.big1[a].V > 0)
                            {
                                Game1.big1[a].V -= 1;
                                Game1.big1[a].TO = 10;
                                Game1.sound.PlayCue("triplosion");
                                addimpact(Game1.big1[a].X + 75, Game1.big1[a].Y + 30, 10);
                            }
                            else
                            {
                                Game1.big1[a].N = 0;
                                explosealien(Game1.big1[a].X + 75, Game1.big1[a].Y + 75, 50);
                                explosealien(Game1.big1[a].X + 25, Game1.big1[a].Y + 75, 50);
                                explosealien(Game1.big1[a].X + 125, Game1.big1[a].Y + 75, 50);
                            }
                        }


                        // Vertical sway of up to 4 pixels per frame from ballo, in step with the
                        // enemi4 sway.
                        Game1.big1[a].Y += (int)(4 * Math.Sin(Game1.ballo * 3.14 * 70));


                        // VV, set at spawn, is the leftward speed.
                        Game1.big1[a].X -= Game1.big1[a].VV;

                        if (Game1.big1[a].X < -300)
                        {
                            Game1.big1[a].N = 0;
                        }

                        if (Game1.big1[a].TP > 0)
                        {
                            Game1.big1[a].TP -= 1;
                        }

                        if (Game1.big1[a].TO > 0)
                        {
                            Game1.big1[a].TO -= 1;
                        }




                    }
                }


                // big2 ships, slots 0 and 1. The body texture is tested at the ship's position and
                // a smaller part 65 lower; either contact sets TO to 50 as a cooldown.
                for (a = 0; a < 2; a++)
                {
                    if (Game1.big2[a].N == 1)
                    {
                        Rectangle alienRectangle1 = new Rectangle(Game1.big2[a].X, Game1.big2[a].Y + 65, Game1.txtbig2.Width, Game1.txtbig2.Height);
                        Rectangle alienRectangle1b = new Rectangle(Game1.big2[a].X, Game1.big2[a].Y, Game1.txtbig2b.Width, Game1.txtbig2b.Height);

                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.bigData2) && Game1.megabombe == 0 && Game1.big2[a].TO == 0 && Game1.toucheshi == 0)
                        {
                            Game1.big2[a].TO = 50;
                            touchealien(Game1.big2[a].X, Game1.big2[a].Y);
                        }

                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1b, Game1.bigData2b) && Game1.megabombe == 0 && Game1.big2[a].TO == 0 && Game1.toucheshi == 0)
                        {
                            Game1.big2[a].TO = 50;
                            touchealien(Game1.big2[a].X, Game1.big2[a].Y);
                        }


                        if (Game1.big2[a].TO > 0)
                        {
                            Game1.big2[a].TO -= 1;
                        }


                        // VV 1 moves left and any other value right, at speed V, while climbing V
                        // per frame; the ship is culled above -350 or off either side.
                        if (Game1.big2[a].VV == 1)
                        {
                            Game1.big2[a].X -= Game1.big2[a].V;
                        }
                        else
                        {
                            Game1.big2[a].X += Game1.big2[a].V;
                        }

                        Game1.big2[a].Y -= Game1.big2[a].V;

                        if (Game1.big2[a].Y < -350 || Game1.big2[a].X < -400 || Game1.big2[a].X > 1290)
                        {
                            Game1.big2[a].N = 0;
                        }

                        // Only the lower part takes weapon hits. Each hit removes one of TP's 10
                        // points and scores 50; at 0, five more blasts score 250, so a full kill
                        // is worth 750 before the combo.
                        if (Game1.IntersectPixelsWeapons(alienRectangle1, Game1.bigData2))
                        {
                            Game1.big2[a].TP -= 1;
                            explosealien(Game1.big2[a].X + 10, Game1.big2[a].Y + 65, 50);

                        }

                        // Fires a bullet from below the part when NextValue(40) returns 5.
                        if (Game1.MyRandom.NextValue(40) == 5)
                        {
                            addbullet(Game1.big2[a].X, Game1.big2[a].Y + 135);
                        }

                        if (Game1.big2[a].TP <= 0)
                        {
                            Game1.big2[a].N = 0;
                            explosealien(Game1.big2[a].X + 10, Game1.big2[a].Y + 65, 50);
                            explosealien(Game1.big2[a].X + 50, Game1.big2[a].Y + 85, 50);
                            explosealien(Game1.big2[a].X + 90, Game1.big2[a].Y + 115, 50);
                            explosealien(Game1.big2[a].X + 110, Game1.big2[a].Y + 155, 50);
                            explosealien(Game1.big2[a].X + 250, Game1.big2[a].Y + 175, 50);
                        }

                    }
                }


                // The power-up item drifts left 2 per frame and lives 350 frames. Once powerupt
                // falls under 256, fadebonus drops 1 per frame from 255, so the item fades to
                // about 0 as its time runs out.
                if (Game1.powerup == 1)
                {
                    Game1.powerupx -= 2;

                    if (Game1.powerupt < 256 && Game1.fadebonus > 0)
                    {
                        Game1.fadebonus -= 1;
                    }

                    Game1.powerupt -= 1;

                    if (Game1.powerupx <= -50)
                    {
                        Game1.powerup = 0;
                    }

                    if (Game1.powerupt <= 0)
                    {
                        Game1.powerup = 0;
                    }

                    Rectangle alienRectangle1 = new Rectangle(Game1.powerupx, Game1.powerupy, Game1.txtpowerup.Width, Game1.txtpowerup.Height);

                    // Pickup starts the ring effect and a growing flash at the item, and raises
                    // the current weapon's power by one, up to 3.
                    if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.powerupData))
                    {
                        Game1.onde = 255;
                        Game1.sound.PlayCue("b");
                        Game1.powerup = 0;
                        Game1.powerupz = 1;
                        Game1.powerupzv = 255;
                        // The flash starts 32 up and left of the item at size 128; each frame
                        // below, it grows by 2 and moves 1 up and left, so it widens about a fixed
                        // centre.
                        Game1.powerupzx = Game1.powerupx - 32;
                        Game1.powerupzy = Game1.powerupy - 32;
                        Game1.powerupzz = 128;

                        if (Game1.typearme == 0 && Game1.arme1_power < 3)
                        {
                            Game1.arme1_power += 1;
                        }

                        if (Game1.typearme == 1 && Game1.arme2_power < 3)
                        {
                            Game1.arme2_power += 1;
                        }

                        if (Game1.typearme == 2 && Game1.arme3_power < 3)
                        {
                            Game1.arme3_power += 1;
                        }

                    }
                }


                // The flash loses 2 alpha per frame from 255 and stops once it is below 5, after
                // 126 frames, at size 380.
                if (Game1.powerupz == 1)
                {
                    if (Game1.powerupzv < 5)
                    {
                        Game1.powerupz = 0;
                    }
                    else
                    {
                        Game1.powerupzv -= 2;
                        Game1.powerupzz += 2;
                        Game1.powerupzx -= 1;
                        Game1.powerupzy -= 1;

                    }
                }


                // The ring around the hero fades by 2 per frame from 255 and turns 0.2 per frame;
                // it stops at 9 after 123 frames, and Draw only shows it above 10.
                if (Game1.onde > 10)
                {
                    Game1.onde -= 2;
                    Game1.onder += 0.2f;

                    if (Game1.onder > 360)
                    {
                        Game1.onder = 0;
                    }

                }

                // Combo payout: each kill resets combop to 40 in comboadd. When it counts down to
                // 1, 39 frames after the last kill, the chain pays combo times 20. Example: four
                // kills in a chain pay 80 on top of their 50 each.
                if (Game1.combop > 0)
                {
                    Game1.combop -= 1;

                    if (Game1.combop == 1)
                    {
                        Game1.score += Game1.combo * 20;
                        Game1.combo = 0;
                    }
                }

                int b1;


                // Enemy bullets, slots 1 to 99: they move left 12 per frame and are cleared below
                // -30.
                for (b1 = 1; b1 < 100; b1++)
                {
                    if (Game1.bullet[b1].N == 1)
                    {
                        Game1.bullet[b1].X -= 12;

                        if (Game1.bullet[b1].X < -30)
                        {
                            Game1.bullet[b1].N = 0;
                        }

                        // The hit box is a 13 by 12 core, 10 right and 5 down from the 22-pixel
                        // sprite that Draw uses.
                        Rectangle alienRectangle1 = new Rectangle(Game1.bullet[b1].X + 10, Game1.bullet[b1].Y + 5, 13, 12);
                        // Enemy bullets use a simple box test against heroRectangle, not a pixel
                        // test.
                        if (heroRectangle.Intersects(alienRectangle1) && Game1.megabombe == 0 && Game1.toucheshi == 0)
                        {
                            // The bullet is used up on contact, and contact also needs megabombe
                            // at 0.
                            touchealien(Game1.bullet[b1].X, Game1.bullet[b1].Y);
                            Game1.bullet[b1].N = 0;
                        }
                    }
                }


                // Four-way shots: one bullet2 slot carries four pieces from a shared origin,
                // moving left, right, down and up by 6 per frame. R1 to R4 mark pieces that
                // already hit the hero; such a piece keeps moving and is still drawn but no longer
                // hurts.
                for (b1 = 1; b1 < 100; b1++)
                {
                    if (Game1.bullet2[b1].N == 1)
                    {
                        Game1.bullet2[b1].X1 -= 6;
                        Rectangle alienRectangle1 = new Rectangle(Game1.bullet2[b1].X1 + 10, Game1.bullet2[b1].Y1 + 5, 22, 25);
                        if (heroRectangle.Intersects(alienRectangle1) && Game1.megabombe == 0 && Game1.bullet2[b1].R1 == 0 && Game1.toucheshi == 0)
                        {
                            touchealien(Game1.bullet2[b1].X1, Game1.bullet2[b1].Y1);
                            Game1.bullet2[b1].R1 = 1;
                        }


                        Game1.bullet2[b1].X2 += 6;
                        Rectangle alienRectangle2 = new Rectangle(Game1.bullet2[b1].X2 + 10, Game1.bullet2[b1].Y2 + 5, 22, 25);
                        if (heroRectangle.Intersects(alienRectangle2) && Game1.megabombe == 0 && Game1.bullet2[b1].R2 == 0 && Game1.toucheshi == 0)
                        {
                            touchealien(Game1.bullet2[b1].X2, Game1.bullet2[b1].Y2);
                            Game1.bullet2[b1].R2 = 1;
                        }


                        Game1.bullet2[b1].Y3 += 6;
                        Rectangle alienRectangle3 = new Rectangle(Game1.bullet2[b1].X3 + 10, Game1.bullet2[b1].Y3 + 5, 22, 25);
                        if (heroRectangle.Intersects(alienRectangle3) && Game1.megabombe == 0 && Game1.bullet2[b1].R3 == 0 && Game1.toucheshi == 0)
                        {
                            touchealien(Game1.bullet2[b1].X3, Game1.bullet2[b1].Y3);
                            Game1.bullet2[b1].R3 = 1;
                        }


                        Game1.bullet2[b1].Y4 -= 6;
                        Rectangle alienRectangle4 = new Rectangle(Game1.bullet2[b1].X4 + 10, Game1.bullet2[b1].Y4 + 5, 22, 25);
                        if (heroRectangle.Intersects(alienRectangle4) && Game1.megabombe == 0 && Game1.bullet2[b1].R4 == 0 && Game1.toucheshi == 0)
                        {
                            touchealien(Game1.bullet2[b1].X4, Game1.bullet2[b1].Y4);
                            Game1.bullet2[b1].R4 = 1;
                        }


                        // The slot frees only when all four pieces are out, so its life is set by
                        // the piece with the farthest edge to reach.
                        if (Game1.bullet2[b1].X1 < -50 && Game1.bullet2[b1].X2 > 1280 && Game1.bullet2[b1].Y3 > 720 && Game1.bullet2[b1].Y4 < -50)
                        {
                            Game1.bullet2[b1].N = 0;
                        }

                    }
                }


                // Score popups, slots 1 to 19: they rise 1 per frame while V, their alpha, drops 5
                // from 255, and are gone after 51 frames.
                for (b1 = 1; b1 < 20; b1++)
                {
                    if (Game1.cinquante[b1].N == 1)
                    {
                        Game1.cinquante[b1].Y -= 1;
                        Game1.cinquante[b1].V -= 5;

                        if (Game1.cinquante[b1].V < 5)
                        {
                            Game1.cinquante[b1].N = 0;

                        }

                    }
                }


                //boss
                if (Game1.boss == 1 && Game1.level == 1)
                {

                    // The level 1 boss enters from its current x at 2 per frame until x 400, then
                    // holds.
                    if (Game1.bossx > 400)
                    {
                        Game1.bossx -= 2;
                    }

                    // Bobs around y 135, up to 30 above or below, from the shared ballo sine.
                    Game1.bossy = 140 - (int)(30 * Math.Sin((Game1.ballo) * 3.14 * 70)) - 5;

                    Rectangle bossRectangle1 = new Rectangle(Game1.bossx, Game1.bossy, Game1.txtboss.Width, Game1.txtboss.Height);
                    if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangle1, Game1.bossData) && Game1.toucheshi == 0)
                    {
                        touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                    }


                    // Weakpoint box at 689, 117 inside the boss, sized from txtboss_hit; only
                    // shots here cost life.
                    Rectangle bossRectangle2 = new Rectangle(Game1.bossx + 689, Game1.bossy + 117, Game1.txtboss_hit.Width, Game1.txtboss_hit.Height);
                    if (Game1.IntersectPixelsWeapons(bossRectangle2, Game1.bossData))
                    {
                        // Under 110 life, each hit also asks for a straight enemi1 wave. That call
                        // comes before explosealien, which then sets crea_ennemi, so at most one
                        // wave comes per cooldown.
                        if (Game1.bosslife < 110)
                        {
                            ajout_enemi(1, 1);
                        }

                        if (Game1.bosslife > 0)
                        {
                            // Life stops at 0.
                            Game1.bosslife -= 1;
                        }

                        explosealien(Game1.bossx + 699, Game1.bossy + 117, 50);
                    }



                    // Once the boss is in place, three guns fire independently; each shot sets its
                    // muzzle flash to 255, and the flashes fade 3 per frame to 4 or below in about
                    // 84 frames.
                    if (Game1.bossx <= 400)
                    {
                        if (Game1.MyRandom.NextValue(55) == 15)
                        {
                            Game1.sound.PlayCue("triplosion");

                            addbullet(Game1.bossx + 700, Game1.bossy + 15);
                            Game1.impact1 = 255;
                        }

                        if (Game1.MyRandom.NextValue(55) == 15)
                        {
                            Game1.sound.PlayCue("triplosion");

                            addbullet(Game1.bossx + 535, Game1.bossy + 164);
                            Game1.impact2 = 255;
                        }

                        if (Game1.MyRandom.NextValue(60) == 15)
                        {
                            Game1.sound.PlayCue("triplosion");

                            addbullet(Game1.bossx + 319, Game1.bossy + 333);
                            Game1.impact3 = 255;
                        }


                        if (Game1.impact1 > 4)
                        {
                            Game1.impact1 -= 3;
                        }

                        if (Game1.impact2 > 4)
                        {
                            Game1.impact2 -= 3;
                        }

                        if (Game1.impact3 > 4)
                        {
                            Game1.impact3 -= 3;
                        }

                        // Under 90 life the boss charges a beam: boss_tirv climbs 1 per frame up
                        // to 255 and serves as the charge glow's alpha in Draw. A cue plays on the
                        // frame it is 2, and the beam fires from 681, 79 once the charge is full.
                        if (Game1.bosslife < 90)
                        {
                            if (Game1.boss_tirv == 2)
                            {
                                Game1.sound.PlayCue("SOUND827");
                            }

                            if (Game1.boss_tirv < 255 && Game1.bosstir == 0)
                            {
                                Game1.boss_tirv += 1;
                            }
                            else
                            {
                                if (Game1.bosstir == 0)
                                {
                                    Game1.sound.PlayCue("armlaser2");
                                    Game1.bosstir = 1;
                                    Game1.bosstirx = Game1.bossx + 681;
                                    Game1.bosstiry = Game1.bossy + 79;
                                }
                            }

                            // The beam moves 40 left per frame while the glow fades 6 per frame.
                            // Leaving past -300 or striking the hero resets both, and the charge
                            // starts again from 0.
                            if (Game1.bosstir == 1)
                            {
                                Game1.bosstirx -= 40;

                                if (Game1.boss_tirv > 10)
                                {
                                    Game1.boss_tirv -= 6;
                                }

                                if (Game1.bosstirx < -300)
                                {
                                    Game1.bosstir = 0;
                                    Game1.boss_tirv = 0;
                                }

                                Rectangle bossRectangletir = new Rectangle(Game1.bosstirx, Game1.bosstiry + 50, Game1.txtboss_tir.Width, Game1.txtboss_tir.Height - 120);
                                // This test checks gameover rather than toucheshi.
                                if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangletir, Game1.bossDatatir) && Game1.gameover == 0)
                                {
                                    touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);

                                    Game1.bosstir = 0;
                                    Game1.boss_tirv = 0;
                                }
                            }
                        }
                    }




                    // Defeat: eight pairs of explosion and smoke over the hull, then boss state 2.
                    if (Game1.bosslife <= 0)
                    {
                        Game1.explosion.AddParticles(Game1.bossx + 350, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 350, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.smoke.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.explosion.AddParticles(Game1.bossx + 190, Game1.bossy + 185);
                        Game1.smoke.AddParticles(Game1.bossx + 190, Game1.bossy + 185);
                        Game1.explosion.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 550, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 550, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.smoke.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.explosion.AddParticles(Game1.bossx + 90, Game1.bossy + 185);
                        Game1.smoke.AddParticles(Game1.bossx + 90, Game1.bossy + 185);
                        Game1.explosion.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.boss = 2;
                    }
                }

                // Sinking: smoke at two points each frame while the boss drops 4 per frame; past
                // 720 it moves to state 3, where Draw shows the cleared banner.
                if (Game1.boss == 2 && Game1.level == 1)
                {
                    Game1.smoke.AddParticles(Game1.bossx + 750, Game1.bossy + 225);
                    Game1.smoke.AddParticles(Game1.bossx + 650, Game1.bossy + 375);

                    Game1.bossy += 4;

                    if (Game1.bossy > 720)
                    {
                        Game1.boss = 3;
                    }
                }

                // Level 1 is left from state 3 by Q or B, into level 2 through state 40.
                if (Game1.boss == 3 && Game1.level == 1)
                {
                    if (Keyboard.GetState().IsKeyDown(Keys.Q) || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                    {
                        Game1.raz();
                        Game1.echelle = 0;
                        Game1.gamepause = 15;
                        Game1.level = 2;
                        Game1.etat_loading = 1;
                        Game1.gamestate = 40;
                    }
                }



                // Level 2 boss: slides from 1480 to 850 at 1 per frame (630 frames) and bobs
                // around y 175; its weakpoint is at 22, 50.
                if (Game1.boss == 1 && Game1.level == 2)
                {

                    if (Game1.bossx > 850)
                    {
                        Game1.bossx -= 1;
                    }

                    Game1.bossy = 180 - (int)(30 * Math.Sin((Game1.ballo) * 3.14 * 70)) - 5;

                    Rectangle bossRectangle1 = new Rectangle(Game1.bossx, Game1.bossy, Game1.txtboss.Width, Game1.txtboss.Height);
                    if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangle1, Game1.bossData) && Game1.toucheshi == 0)
                    {
                        touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                    }


                    Rectangle bossRectangle2 = new Rectangle(Game1.bossx + 22, Game1.bossy + 50, Game1.txtboss_hit.Width, Game1.txtboss_hit.Height);
                    if (Game1.IntersectPixelsWeapons(bossRectangle2, Game1.bossData))
                    {

                        if (Game1.bosslife > 0)
                        {
                            Game1.bosslife -= 1;
                        }

                        explosealien(Game1.bossx + 22, Game1.bossy + 50, 50);
                    }


                    // Fourteen satellites, slots 1 to 14, on a circle of radius 300 centred at
                    // (balldepart, 300), spread by offsetting ball by 120 per slot. They cannot be
                    // destroyed; shots only leave impact marks.
                    for (b1 = 1; b1 < 15; b1++)
                    {
                        Game1.ballotempo = Game1.ball + b1 * 120;

                        Game1.sat[b1].X = (int)(300 * Math.Cos((Game1.ballotempo) * 2 * 3.14) + Game1.balldepart);
                        Game1.sat[b1].Y = (int)(300 * Math.Sin((Game1.ballotempo) * 2 * 3.14) + 300);

                        Rectangle bossRectangle3 = new Rectangle(Game1.sat[b1].X, Game1.sat[b1].Y, Game1.txtsat.Width, Game1.txtsat.Height);
                        // Satellite contact uses touchepause 20 as its cooldown.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangle3, Game1.satData1) && Game1.touchepause == 0)
                        {
                            touchealien(Game1.sat[b1].X, Game1.sat[b1].Y);
                            Game1.touchepause = 20;
                        }


                        if (Game1.IntersectPixelsWeapons(bossRectangle3, Game1.satData1))
                        {
                            addimpact(Game1.sat[b1].X, Game1.sat[b1].Y, 5);

                        }


                        // At 100 life or less, each satellite also fires when NextValue(300)
                        // returns 22.
                        if (Game1.bosslife <= 100)
                        {
                            if (Game1.MyRandom.NextValue(300) == 22)
                            {
                                Game1.sound.PlayCue("triplosion");
                                addbullet(Game1.sat[b1].X + 10, Game1.sat[b1].Y + 20);
                            }
                        }
                    }
                    // ball advances 2 per frame to turn the ring.
                    Game1.ball += 2;


                    // Below 180 life the ring centre closes in at 2 per frame until it sits 53
                    // right of the boss.
                    if (Game1.balldepart > Game1.bossx + 53 && Game1.bosslife < 180)
                    {
                        Game1.balldepart -= 2;
                    }



                    // Beam: fires when none is out, the boss is left of 1000 and NextValue(100)
                    // returns 11; it starts at 15, 79 and moves 15 left per frame.
                    if (Game1.bosstir == 0 && Game1.MyRandom.NextValue(100) == 11 && Game1.bossx < 1000)
                    {
                        Game1.sound.PlayCue("armlaser2");
                        Game1.bosstir = 1;
                        Game1.bosstirx = Game1.bossx + 15;
                        Game1.bosstiry = Game1.bossy + 79;
                    }

                    if (Game1.bosstir == 1)
                    {
                        Game1.bosstirx -= 15;

                        if (Game1.bosstirx < -300)
                        {
                            Game1.bosstir = 0;
                        }

                        Rectangle bossRectangletir = new Rectangle(Game1.bosstirx, Game1.bosstiry + 50, Game1.txtboss_tir.Width, Game1.txtboss_tir.Height - 120);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangletir, Game1.bossDatatir) && Game1.gameover == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);

                            Game1.bosstir = 0;

                        }

                    }


                    if (Game1.bosslife <= 0)
                    {
                        Game1.explosion.AddParticles(Game1.bossx + 350, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 350, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.smoke.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.explosion.AddParticles(Game1.bossx + 190, Game1.bossy + 185);
                        Game1.smoke.AddParticles(Game1.bossx + 190, Game1.bossy + 185);
                        Game1.explosion.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 550, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 550, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.smoke.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.explosion.AddParticles(Game1.bossx + 90, Game1.bossy + 185);
                        Game1.smoke.AddParticles(Game1.bossx + 90, Game1.bossy + 185);
                        Game1.explosion.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.boss = 2;
                    }
                }




                // The sinking boss drags its satellites down 5 per frame with it.
                if (Game1.boss == 2 && Game1.level == 2)
                {

                    Game1.smoke.AddParticles(Game1.bossx + 750, Game1.bossy + 225);
                    Game1.smoke.AddParticles(Game1.bossx + 650, Game1.bossy + 375);

                    Game1.bossy += 4;

                    for (b1 = 1; b1 < 15; b1++)
                    {
                        Game1.sat[b1].Y += 5;
                    }

                    if (Game1.bossy > 720)
                    {
                        Game1.boss = 3;
                    }
                }

                // Level 2 leads to level 3 on Q or B.
                if (Game1.boss == 3 && Game1.level == 2)
                {
                    if (Keyboard.GetState().IsKeyDown(Keys.Q) || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                    {
                        Game1.raz();
                        Game1.echelle = 0;
                        Game1.gamepause = 15;
                        Game1.level = 3;
                        Game1.etat_loading = 1;

                        Game1.gamestate = 40;
                    }
                }



                if (Game1.boss == 1 && Game1.level == 5)
                {
                    // The laser locks onto a random satellite for 250 frames, then turns into a
                    // missile at that height. A new lock needs the missile to have left.
                    // bosslasertempo is 1–14, the slots the satellite loops place.
                    if (Game1.bosslaser == 0 && Game1.bossx < 800 && Game1.missile == 0)
                    {
                        // Index of the satellite to lock onto; sat is read at this index.
                        Game1.bosslasertempo = Game1.MyRandom.NextValue(14);
                        // The beam is drawn 1280 wide from this x, so its right end lands 20 past
                        // the satellite's x.
                        Game1.bosslaserx = Game1.sat[Game1.bosslasertempo].X - 1260;
                        Game1.bosslasery = Game1.sat[Game1.bosslasertempo].Y + 20;
                        Game1.bosslasert = 250;
                        Game1.bosslaser = 1;
                    }

                    // While locked, the beam and the future missile position follow the satellite
                    // each frame; the beam itself is only drawn, never hit-tested.
                    if (Game1.bosslaser == 1)
                    {
                        Game1.bosslasert -= 1;
                        Game1.bosslaserx = Game1.sat[Game1.bosslasertempo].X - 1260;
                        Game1.missilex = Game1.sat[Game1.bosslasertempo].X;
                        Game1.bosslasery = Game1.sat[Game1.bosslasertempo].Y + 20;

                        // After 250 frames the lock ends and a missile leaves from the satellite's
                        // last x at the beam's height; no new lock can start until the missile is
                        // gone.
                        if (Game1.bosslasert <= 0)
                        {
                            Game1.bosslaser = 0;
                            Game1.sound.PlayCue("arm2");
                            Game1.missile = 1;
                            Game1.missiley = Game1.bosslasery;
                        }
                    }




                    // Under 100 life, asteroids are requested every frame, capped at slots 1 to 9
                    // and subject to the kill cooldown.
                    if (Game1.bosslife < 100 && Game1.boss != 3)
                    {
                        ajout_enemi(19, 10);
                    }



                    if (Game1.bossx > 750)
                    {
                        Game1.bossx -= 1;
                    }

                    // Bobs around y 75; the weakpoint sits at 305, 1.
                    Game1.bossy = 80 - (int)(30 * Math.Sin((Game1.ballo) * 3.14 * 70)) - 5;

                    Rectangle bossRectangle1 = new Rectangle(Game1.bossx, Game1.bossy, Game1.txtboss.Width, Game1.txtboss.Height);
                    if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangle1, Game1.bossData) && Game1.toucheshi == 0)
                    {
                        touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                    }


                    Rectangle bossRectangle2 = new Rectangle(Game1.bossx + 305, Game1.bossy + 1, Game1.txtboss_hit.Width, Game1.txtboss_hit.Height);
                    if (Game1.IntersectPixelsWeapons(bossRectangle2, Game1.bossData))
                    {

                        if (Game1.bosslife > 0)
                        {
                            Game1.bosslife -= 1;
                        }

                        explosealien(Game1.bossx + 365, Game1.bossy + 50, 50);
                    }


                    for (b1 = 1; b1 < 15; b1++)
                    {
                        Game1.ballotempo = Game1.ball + b1 * 120;

                        Game1.sat[b1].X = (int)(300 * Math.Cos((Game1.ballotempo) * 2 * 3.14) + Game1.balldepart);
                        Game1.sat[b1].Y = (int)(300 * Math.Sin((Game1.ballotempo) * 2 * 3.14) + 300);

                        Rectangle bossRectangle3 = new Rectangle(Game1.sat[b1].X, Game1.sat[b1].Y, Game1.txtsat.Width, Game1.txtsat.Height);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangle3, Game1.satData1) && Game1.touchepause == 0)
                        {
                            touchealien(Game1.sat[b1].X, Game1.sat[b1].Y);
                            Game1.touchepause = 20;
                        }


                        if (Game1.IntersectPixelsWeapons(bossRectangle3, Game1.satData1))
                        {
                            addimpact(Game1.sat[b1].X, Game1.sat[b1].Y, 5);

                        }


                        if (Game1.bosslife <= 100)
                        {
                            if (Game1.MyRandom.NextValue(200) == 22)
                            {
                                Game1.sound.PlayCue("triplosion");
                                addbullet(Game1.sat[b1].X + 10, Game1.sat[b1].Y + 20);
                            }
                        }
                    }
                    Game1.ball += 2;


                    // The ring centre closes to 213 right of the boss at 2 per frame, with no life
                    // threshold.
                    if (Game1.balldepart > Game1.bossx + 213)
                    {
                        Game1.balldepart -= 2;
                    }

                    // The beam leaves from 331, 246.
                    if (Game1.bosstir == 0 && Game1.MyRandom.NextValue(100) == 11 && Game1.bossx < 1000)
                    {
                        Game1.sound.PlayCue("armlaser2");
                        Game1.bosstir = 1;
                        Game1.bosstirx = Game1.bossx + 331;
                        Game1.bosstiry = Game1.bossy + 246;
                    }

                    if (Game1.bosstir == 1)
                    {
                        Game1.bosstirx -= 15;

                        if (Game1.bosstirx < -300)
                        {
                            Game1.bosstir = 0;
                        }

                        Rectangle bossRectangletir = new Rectangle(Game1.bosstirx, Game1.bosstiry + 50, Game1.txtboss_tir.Width, Game1.txtboss_tir.Height - 120);
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangletir, Game1.bossDatatir) && Game1.gameover == 0)
                        {
                            touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);

                            Game1.bosstir = 0;

                        }
                    }

                    if (Game1.bosslife <= 0)
                    {
                        Game1.explosion.AddParticles(Game1.bossx + 350, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 350, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.smoke.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.explosion.AddParticles(Game1.bossx + 190, Game1.bossy + 185);
                        Game1.smoke.AddParticles(Game1.bossx + 190, Game1.bossy + 185);
                        Game1.explosion.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 550, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 550, Game1.bossy + 25);
                        Game1.explosion.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.smoke.AddParticles(Game1.bossx + 260, Game1.bossy + 115);
                        Game1.explosion.AddParticles(Game1.bossx + 90, Game1.bossy + 185);
                        Game1.smoke.AddParticles(Game1.bossx + 90, Game1.bossy + 185);
                        Game1.explosion.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.smoke.AddParticles(Game1.bossx + 390, Game1.bossy + 25);
                        Game1.boss = 2;
                    }
                }


                // Sinking works as in level 2, with an added burst low on the hull each frame.
                if (Game1.boss == 2 && Game1.level == 5)
                {

                    Game1.smoke.AddParticles(Game1.bossx + 750, Game1.bossy + 225);
                    Game1.smoke.AddParticles(Game1.bossx + 650, Game1.bossy + 375);
                    Game1.explosion.AddParticles(Game1.bossx + 350, Game1.bossy + 350);
                    Game1.smoke.AddParticles(Game1.bossx + 350, Game1.bossy + 350);
                    Game1.bossy += 4;

                    for (b1 = 1; b1 < 15; b1++)
                    {
                        Game1.sat[b1].Y += 5;
                    }

                    if (Game1.bossy > 720)
                    {
                        Game1.boss = 3;
                    }
                }

                // Level 5 leads to level 6 by the same path.
                if (Game1.boss == 3 && Game1.level == 5)
                {
                    if (Keyboard.GetState().IsKeyDown(Keys.Q) || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                    {
                        Game1.raz();
                        Game1.echelle = 0;
                        Game1.gamepause = 15;
                        Game1.level = 6;
                        Game1.etat_loading = 1;
                        Game1.gamestate = 40;
                    }
                }

                //Missile 

                if (Game1.missile == 1)
                {
                    // Missile fired at the end of the level 5 lock.
                    Rectangle alienRectangle1 = new Rectangle(Game1.missilex, Game1.missiley, Game1.txtenemy13b.Width, Game1.txtenemy13b.Height);
                    // The missile uses the enemi13b sprite mask.
                    if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.alienData13b) && Game1.toucheshi == 0)
                    {
                        // The missile is not used up by a hit; contact repeats only once toucheshi
                        // is back at 0.
                        touchealien((int)Game1.heroxy.X, (int)Game1.heroxy.Y);
                    }


                    // Moves 20 left per frame, leaves smoke every 4th frame through missilep, and
                    // is cleared at -200 or below.
                    Game1.missilex -= 20;

                    Game1.missilep += 1;
                    if (Game1.missilep > 3)
                    {
                        Game1.missilep = 0;
                        Game1.smoke.AddParticles(Game1.missilex + 20, Game1.missiley);

                    }

                    if (Game1.missilex <= -200)
                    {
                        Game1.missile = 0;

                    }

                }



                // While it rains, every idle drop slot 1 to 79 is refilled each frame with a
                // random x, a start above the screen, a fall speed of at least 20 and full alpha.
                if (pluie == 1)
                {
                    for (b1 = 1; b1 < 80; b1++)
                    {
                        if (Game1.pluie[b1].N == 0)
                        {
                            Game1.pluie[b1].N = 1;
                            Game1.pluie[b1].X = Game1.MyRandom.NextValue(1280);
                            Game1.pluie[b1].Y = -Game1.MyRandom.NextValue(720);
                            Game1.pluie[b1].V = 20 + Game1.MyRandom.NextValue(25);
                            Game1.pluie[b1].F = 255;
                            Game1.pluie[b1].I = 10;
                            Game1.pluie[b1].T = 660 + Game1.MyRandom.NextValue(120);
                        }
                    }
                }


                for (b1 = 1; b1 < 80; b1++)
                {
                    if (Game1.pluie[b1].N == 1)
                    {
                        Game1.pluie[b1].X -= 1;
                        Game1.pluie[b1].Y += Game1.pluie[b1].V;

                        if (Game1.pluie[b1].Y > 0 && Game1.pluie[b1].F > 30)
                        {
                            Game1.pluie[b1].F -= 20;

                        }


                        if (Game1.pluie[b1].Y > 720)
                        {
                            Game1.pluie[b1].N = 0;
                        }

                        Game1.pluie[b1].I += 5;
                    }
                }



                // Passing satellite ring (levels 2 and 4): the same circle as the boss rings, but
                // its centre drifts left 1 per frame, and it ends once the centre passes -1280.
                if (Game1.satelite == 1)
                {
                    for (b1 = 1; b1 < 15; b1++)
                    {
                        Game1.ballotempo = Game1.ball + b1 * 120;

                        Game1.sat[b1].X = (int)(300 * Math.Cos((Game1.ballotempo) * 2 * 3.14) + Game1.balldepart);
                        Game1.sat[b1].Y = (int)(300 * Math.Sin((Game1.ballotempo) * 2 * 3.14) + 300);

                        Rectangle bossRectangle3 = new Rectangle(Game1.sat[b1].X, Game1.sat[b1].Y, Game1.txtsat.Width, Game1.txtsat.Height);
                        // The shield blocks these contacts.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, bossRectangle3, Game1.satData1) && Game1.touchepause == 0 && Game1.shield == 0)
                        {
                            touchealien(Game1.sat[b1].X, Game1.sat[b1].Y);
                            Game1.touchepause = 20;
                        }

                        if (Game1.IntersectPixelsWeapons(bossRectangle3, Game1.satData1))
                        {
                            addimpact(Game1.sat[b1].X, Game1.sat[b1].Y, 5);
                        }
                    }
                    Game1.ball += 2;

                    Game1.balldepart -= 1;

                    if (Game1.balldepart < -1280)
                    {
                        Game1.satelite = 0;
                    }
                }


                // Moves hugeshipy by 10 per frame until it reaches 1280, then clears the flag.
                if (Game1.hugeship == 1)
                {
                    if (Game1.hugeshipy < 1280)
                    {
                        Game1.hugeshipy += 10;
                    }
                    else
                    {
                        Game1.hugeship = 0;
                    }

                }


                // Level 4 shield pickup: while none is out and echelle is under 5800,
                // NextValue(600) returning 23 launches one from the right edge at a random height;
                // it moves 6 left per frame.
                if (Game1.level == 4)
                {
                    if (Game1.bonus_shield.N == 0)
                    {
                        if (Game1.echelle < 5800 && Game1.MyRandom.NextValue(600) == 23)
                        {
                            Game1.bonus_shield.N = 1;
                            Game1.bonus_shield.X = 1280;
                            Game1.bonus_shield.Y = Game1.MyRandom.NextValue(690);
                        }
                    }

                    if (Game1.bonus_shield.N == 1)
                    {
                        Game1.bonus_shield.X -= 6;

                        if (Game1.bonus_shield.X < -200)
                        {
                            Game1.bonus_shield.N = 0;
                        }

                        Rectangle alienRectangle1 = new Rectangle(Game1.bonus_shield.X, Game1.bonus_shield.Y, 45, 45);

                        // Pickup sets shield to 91. Debris, the space bar and the satellite ring
                        // only hurt the hero while shield is 0.
                        if (Game1.IntersectPixels(heroRectangleleft, Game1.heroData, alienRectangle1, Game1.shieldData))
                        {
                            Game1.bonus_shield.N = 0;
                            Game1.shield = 91;
                            Game1.sound.PlayCue("b");

                        }
                    }

                }


                // Spawn cooldown after a kill; ajout_enemi does nothing until it reaches 0.
                if (Game1.crea_ennemi > 0)
                {
                    Game1.crea_ennemi -= 1;
                }

                if (Game1.pausealien > 0)
                {
                    Game1.pausealien -= 1;
                }

                // Rumble runs at full strength on both motors while vibration is above 0;
                // touchealien sets it to 20.
                if (Game1.vibration > 0)
                {
                    GamePad.SetVibration(Game1.controllingPlayer, 1.0f, 1.0f);
                }


                angle += 0.2f;

                if (angle >= 360.0f)
                {
                    angle = 0;
                }

                // Shared contact cooldown used by bubbles, asteroids, the space bar and
                // satellites.
                if (Game1.touchepause > 0)
                {
                    Game1.touchepause -= 1;
                }


            }


            // Impact animations run in every state. Each slot adds up elapsed milliseconds; once
            // past 10 it advances frame F, moves left by V and restarts the timer. After frame 24
            // the slot frees, and Draw reads frame F from a strip 45 pixels per frame.
            for (int b = 1; b < 25; b++)
            {
                if (Game1.impact[b].N == 1)
                {

                    Game1.impact[b].T += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    if (Game1.impact[b].T > 10)
                    {
                        Game1.impact[b].F += 1;
                        Game1.impact[b].X -= Game1.impact[b].V;


                        if (Game1.impact[b].F > 24)
                        {
                            Game1.impact[b].N = 0;
                        }

                        Game1.impact[b].T = 0;

                    }
                }
            }


            // pausealien5 counts down here as well, so the 50-frame gap between enemi5 spawns
            // keeps running in any state.
            if (Game1.pausealien5 > 0)
            {
                Game1.pausealien5 -= 1;
            }

            base.Update(gameTime);
        }



        /// <summary>
        /// Adds one to the chain and restarts its 40-frame window; Update makes the payout.
        /// </summary>
        public void comboadd()
        {
            Game1.combo += 1;
            Game1.combop = 40;
        }


        /// <summary>
        /// Starts a popup at the kill point in the first idle slot 1 to 19; if all are busy, no
        /// popup is shown.
        /// </summary>
        public void cinqadd(int X, int Y)
        {
            int b;

            for (b = 1; b < 20; b++)
            {
                if (Game1.cinquante[b].N == 0)
                {
                    Game1.cinquante[b].N = 1;
                    Game1.cinquante[b].X = X;
                    Game1.cinquante[b].Y = Y;
                    Game1.cinquante[b].V = 255;
                    break;
                }
            }
        }



        /// <summary>
        /// Hero damage at (X, Y), ignored after game over. Each hit costs 10 life, sets the rumble
        /// count, starts the bande effect, jolts the hero left and down by a random amount, lowers
        /// the current weapon's power and sets toucheshi to 60, which most contact tests need to be
        /// 0. Example: from 30 life, the third hit reaches 0 and ends the game with extra bursts.
        /// </summary>
        public void touchealien(int X, int Y)
        {
            if (Game1.gameover == 0)
            {
                Game1.vibration = 20;

                Game1.sound.PlayCue("explo4");


                Game1.explosion.AddParticles(X, Y);
                Game1.smoke.AddParticles(X, Y);

                Game1.nblife -= 10;

                Game1.bande = 1;
                Game1.bandey = -250;
                Game1.bandev = 155;

                Game1.heroxy.X -= Game1.MyRandom.NextValue(10);
                Game1.heroxy.Y += Game1.MyRandom.NextValue(10);

                gestion_arme();
                Game1.toucheshi = 60;


                if (Game1.nblife <= 0)
                {
                    Game1.sound.PlayCue("explo4");

                    Game1.explosion.AddParticles(X, Y);
                    Game1.smoke.AddParticles(X, Y);

                    Game1.explosion.AddParticles(X, Y);
                    Game1.smoke.AddParticles(X, Y);

                    Game1.explosion.AddParticles(X, Y);
                    Game1.smoke.AddParticles(X, Y);

                    Game1.gameover = 1;
                    Game1.sound.PlayCue("gameover");

                }
            }
        }



        /// <summary>
        /// Kill handling, ignored after game over: adds points, extends the combo, shows a popup,
        /// may drop a power-up and sets a 15-frame spawn cooldown. It is also called on each hit
        /// against big2 and boss weakpoints, so those hits score too.
        /// </summary>
        public void explosealien(int X, int Y, int points)
        {
            if (Game1.gameover == 0)
            {
                Game1.score += points;
                comboadd();
                cinqadd(X, Y);
                Game1.sound.PlayCue("explo5");

                gestion_powerup(X, Y);
                Game1.explosion.AddParticles(X, Y);
                Game1.crea_ennemi = 15;
            }
        }

        /// <summary>
        /// Blast with sound only: no score, combo or cooldown. It is used when a dropped object
        /// bursts.
        /// </summary>
        public void explose(int X, int Y)
        {
            Game1.sound.PlayCue("explo5");
            Game1.explosion.AddParticles(X, Y);
        }


        /// <summary>
        /// Claims the first idle impact slot 1 to 24; V is how far the mark moves left per
        /// animation frame. If no slot is idle, nothing is shown.
        /// </summary>
        public void addimpact(int X, int Y, int V)
        {
            int b;

            for (b = 1; b < 25; b++)
            {
                if (Game1.impact[b].N == 0)
                {
                    Game1.impact[b].N = 1;
                    Game1.impact[b].X = X;
                    Game1.impact[b].Y = Y;
                    Game1.impact[b].T = 0;
                    Game1.impact[b].V = V;
                    Game1.impact[b].F = 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Same slot claim as addimpact, for the impactlaser pool.
        /// </summary>
        public void addimpactlaser(int X, int Y, int V)
        {
            int b;

            for (b = 1; b < 25; b++)
            {
                if (Game1.impactlaser[b].N == 0)
                {
                    Game1.impactlaser[b].N = 1;
                    Game1.impactlaser[b].X = X;
                    Game1.impactlaser[b].Y = Y;
                    Game1.impactlaser[b].T = 0;
                    Game1.impactlaser[b].V = V;
                    Game1.impactlaser[b].F = 1;
                    break;
                }
            }
        }


        /// <summary>
        /// Spawns one kind of hazard by type, where sens means something different per type: path,
        /// speed, fire range, V flag or slot cap. Nothing spawns while crea_ennemi is above 0. Most
        /// types fill every idle slot in one call, so with calls every frame a pool refills as soon
        /// as slots free up; types 5, 7, 8 and 9 claim one slot per call.
        /// </summary>
        public void ajout_enemi(int type, int sens)
        {
            int a;

            if (Game1.crea_ennemi == 0)
            {

                // Type 1 fills every idle enemi1 slot; sens becomes the path S.
                if (type == 1)
                {


                    for (a = 1; a < 15; a++)
                    {
                        if (Game1.enemi1[a].N == 0)
                        {
                            Game1.enemi1[a].N = 1;
                            Game1.enemi1[a].S = sens;
                            Game1.enemi1[a].V = 3 + Game1.MyRandom.NextValue(4);

                            if (Game1.enemi1[a].S == 2)
                            {
                                // Diagonal ships start below the screen and to the right so that
                                // they climb into view.
                                Game1.enemi1[a].X = 1200 + Game1.MyRandom.NextValue(480);
                                Game1.enemi1[a].Y = 730 + Game1.MyRandom.NextValue(450);
                            }
                            else
                            {
                                Game1.enemi1[a].X = 1280 + Game1.MyRandom.NextValue(400);
                                Game1.enemi1[a].Y = Game1.MyRandom.NextValue(700);
                            }

                        }
                    }
                }


                if (type == 2)
                {
                    // Type 2 launches a nine-ship wave only when slots 1 to 10 are all idle, so
                    // waves never overlap. Ships are spaced 90 apart off the left edge, with slot
                    // 9 at -910.
                    if (Game1.enemi2[1].N == 0 && Game1.enemi2[2].N == 0 && Game1.enemi2[3].N == 0 && Game1.enemi2[4].N == 0 && Game1.enemi2[5].N == 0 && Game1.enemi2[6].N == 0 && Game1.enemi2[7].N == 0 && Game1.enemi2[8].N == 0 && Game1.enemi2[9].N == 0 && Game1.enemi2[10].N == 0)
                    {
                        // tampon is 1 or 2. A value of 1 starts at Y 50 with S=1, which drifts
                        // down; 2 starts at Y 650 with S=2, which drifts up.
                        tampon = Game1.MyRandom.NextValue(2);

                        for (a = 1; a < 10; a++)
                        {
                            Game1.enemi2[a].N = 1;
                            Game1.enemi2[a].X = -100 - a * 90;

                            if (tampon == 1)
                            {
                                Game1.enemi2[a].Y = 50;
                            }
                            else
                            {
                                Game1.enemi2[a].Y = 650;
                            }

                            Game1.enemi2[a].V = sens;
                            Game1.enemi2[a].S = tampon;

                        }
                    }
                }


                if (type == 3)
                {
                    // Type 3 fills idle slots 1 to 9, each 60 lower than the last below the
                    // screen, with 7 hit points.
                    for (a = 1; a < 10; a++)
                    {
                        if (Game1.enemi3[a].N == 0)
                        {
                            Game1.enemi3[a].N = 1;
                            Game1.enemi3[a].X = 1200;
                            Game1.enemi3[a].Y = 730 + a * 60;
                            Game1.enemi3[a].V = 7;
                        }
                    }
                }


                if (type == 4)
                {
                    // Type 4 fills idle slots 1 to 14; sens is stored in R for the firing draw.
                    for (a = 1; a < 15; a++)
                    {
                        if (Game1.enemi4[a].N == 0)
                        {
                            Game1.enemi4[a].R = sens;
                            Game1.enemi4[a].N = 1;
                            Game1.enemi4[a].V = 5;
                            // S is 1 or 2: S=1 rises from below the screen, S=2 falls from above.
                            Game1.enemi4[a].S = Game1.MyRandom.NextValue(2);

                            if (Game1.enemi4[a].S == 1)
                            {
                                Game1.enemi4[a].X = 950;
                                // Climbers start 100 apart below the screen at x 950; fallers
                                // start 100 apart above it at x 1100.
                                Game1.enemi4[a].Y = 730 + a * 100;
                            }
                            else
                            {
                                Game1.enemi4[a].X = 1100;
                                Game1.enemi4[a].Y = -(a * 100);
                            }

                        }
                    }
                }


                // Type 5 claims at most one slot, then blocks the next spawn for 50 frames through
                // pausealien5. S is the target height for the climb.
                if (type == 5)
                {

                    for (a = 1; a < 10; a++)
                    {
                        if (Game1.enemi5[a].N == 0 && Game1.pausealien5 == 0)
                        {
                            Game1.enemi5[a].N = 1;
                            Game1.enemi5[a].Z1 = 400;
                            Game1.enemi5[a].Z2 = 400;
                            Game1.enemi5[a].X = 100;
                            Game1.enemi5[a].Y = 720;
                            Game1.enemi5[a].S = 50 + Game1.MyRandom.NextValue(400);
                            Game1.pausealien5 = 50;

                            // sens 1 lets the ship fire; any other value keeps it silent.
                            if (sens == 1)
                            {
                                Game1.enemi5[a].V = 1;
                            }
                            else
                            {
                                Game1.enemi5[a].V = 0;
                            }


                            break;
                        }

                        if (Game1.enemi5[a].R > 0)
                        {
                            Game1.enemi5[a].R -= 1;
                        }
                    }
                }


                // Type 7 claims the first idle enemi6 slot below sens. New mines start fully
                // transparent, with V 0.
                if (type == 7)
                {
                    for (a = 1; a < sens; a++)
                    {
                        if (Game1.enemi6[a].N == 0)
                        {
                            Game1.enemi6[a].N = 1;
                            Game1.enemi6[a].X = Game1.MyRandom.NextValue(1200);
                            Game1.enemi6[a].Y = Game1.MyRandom.NextValue(700);
                            Game1.enemi6[a].V = 0;
                            Game1.enemi6[a].S = Game1.MyRandom.NextValue(2);

                            break;
                        }
                    }
                }


                // Type 8 claims one enemi7 slot from 1 to 8, each slot on its own row 90 apart
                // starting at y 0, off the left edge.
                if (type == 8)
                {
                    for (a = 1; a < 9; a++)
                    {
                        if (Game1.enemi7[a].N == 0)
                        {
                            Game1.enemi7[a].N = 1;
                            Game1.enemi7[a].X = -300 - Game1.MyRandom.NextValue(700);
                            Game1.enemi7[a].Y = -90 + (a * 90);
                            Game1.enemi7[a].Z1 = 400;
                            Game1.enemi7[a].Z2 = 400;
                            Game1.enemi7[a].R = 3 + Game1.MyRandom.NextValue(5);
                            break;
                        }
                    }
                }


                // Type 9 claims one enemi8 slot from 1 to 9, spaced 90 apart off the left edge, at
                // size 1.
                if (type == 9)
                {
                    for (a = 1; a < 10; a++)
                    {
                        if (Game1.enemi8[a].N == 0)
                        {
                            Game1.enemi8[a].N = 1;
                            Game1.enemi8[a].X = -1 - a * 90;
                            Game1.enemi8[a].Y = 50 + Game1.MyRandom.NextValue(560);
                            Game1.enemi8[a].Z1 = 1;
                            Game1.enemi8[a].Z2 = 1;
                            Game1.enemi8[a].R = 0;
                            break;
                        }
                    }
                }


                // Type 6 fills both big1 slots with 15 armor.
                if (type == 6)
                {

                    for (a = 1; a < 3; a++)
                    {
                        if (Game1.big1[a].N == 0)
                        {
                            Game1.big1[a].N = 1;
                            Game1.big1[a].X = 1280;
                            Game1.big1[a].Y = Game1.MyRandom.NextValue(550);
                            Game1.big1[a].V = 15;
                            Game1.big1[a].TP = 0;
                            Game1.big1[a].VV = 2 + Game1.MyRandom.NextValue(3);
                        }
                    }
                }


                if (type == 10)
                {
                    // Type 10 chains walkers 160 apart behind the previous slot. Example: with all
                    // slots idle, x runs 1280, 1440 and on up to 2400. A slot freed later is
                    // placed 160 behind wherever its neighbour is at that time.
                    for (a = 0; a < 8; a++)
                    {
                        if (Game1.enemi9[a].N == 0)
                        {

                            Game1.enemi9[a].N = 1;
                            if (a > 0)
                            {
                                Game1.enemi9[a].X = Game1.enemi9[a - 1].X + 160;
                            }
                            else
                            {
                                Game1.enemi9[a].X = 1280;
                            }

                            Game1.enemi9[a].Y = 670;
                        }

                        if (Game1.enemi10[a].N == 0)
                        {

                            Game1.enemi10[a].N = 1;
                            if (a > 0)
                            {
                                Game1.enemi10[a].X = Game1.enemi10[a - 1].X + 160;
                            }
                            else
                            {
                                Game1.enemi10[a].X = 1280;
                            }
                            Game1.enemi10[a].Y = -30;
                        }
                    }

                }


                // Type 11 fills every idle enemi12 slot from 0 to 49 with one hit point.
                if (type == 11)
                {
                    for (a = 0; a < 50; a++)
                    {
                        if (Game1.enemi12[a].N == 0)
                        {


                            Game1.enemi12[a].N = 1;
                            Game1.enemi12[a].X = 1280 + Game1.MyRandom.NextValue(860);
                            Game1.enemi12[a].Y = Game1.MyRandom.NextValue(690);
                            Game1.enemi12[a].S = 5 + Game1.MyRandom.NextValue(10);
                            Game1.enemi12[a].V = 1;
                        }
                    }

                }


                // Type 12 fills both big2 slots below the screen with 10 hit points.
                if (type == 12)
                {
                    for (a = 0; a < 2; a++)
                    {
                        if (Game1.big2[a].N == 0)
                        {
                            Game1.big2[a].N = 1;

                            // VV is 1 or 2, which sets whether it enters from the right or the
                            // left edge.
                            Game1.big2[a].VV = Game1.MyRandom.NextValue(2);

                            if (Game1.big2[a].VV == 1)
                            {
                                Game1.big2[a].X = 1280;
                            }
                            else
                            {
                                Game1.big2[a].X = 0;
                            }


                            Game1.big2[a].Y = 720 + Game1.MyRandom.NextValue(160);
                            Game1.big2[a].V = 1 + Game1.MyRandom.NextValue(3);
                            Game1.big2[a].TP = 10;
                        }
                    }
                }


                // Type 13 pairs a carrier with its object in the same slot and needs both idle.
                // The drop point R is at least 250; the object sits 10 right and 50 below the
                // carrier and has a fall timer of 25.
                if (type == 13)
                {
                    for (a = 1; a < 10; a++)
                    {
                        if (Game1.enemi13[a].N == 0 && Game1.enemi13b[a].N == 0)
                        {
                            Game1.enemi13[a].N = 1;
                            Game1.enemi13b[a].N = 1;
                            Game1.enemi13[a].X = 1280 + Game1.MyRandom.NextValue(660);
                            Game1.enemi13[a].Y = Game1.MyRandom.NextValue(500);
                            Game1.enemi13[a].V = 4 + Game1.MyRandom.NextValue(4);
                            Game1.enemi13[a].R = 250 + Game1.MyRandom.NextValue(850);

                            Game1.enemi13b[a].X = Game1.enemi13[a].X + 10;
                            Game1.enemi13b[a].Y = Game1.enemi13[a].Y + 50;
                            Game1.enemi13b[a].R = 25;
                        }
                    }
                }


                // Type 14 fills every idle bulle1 slot off the right edge.
                if (type == 14)
                {
                    for (a = 1; a < 20; a++)
                    {
                        if (Game1.bulle1[a].N == 0)
                        {
                            Game1.bulle1[a].N = 1;
                            Game1.bulle1[a].X = 1280 + Game1.MyRandom.NextValue(660);
                            Game1.bulle1[a].Y = Game1.MyRandom.NextValue(650);
                            Game1.bulle1[a].S = Game1.MyRandom.NextValue(3);
                            Game1.bulle1[a].V = 2 + Game1.MyRandom.NextValue(8);
                        }
                    }
                }


                // Type 15 fills minerouge slots below sens from bloodyy + 60 downward, fully
                // transparent at first.
                if (type == 15)
                {
                    for (a = 1; a < sens; a++)
                    {
                        if (Game1.minerouge[a].N == 0)
                        {
                            Game1.minerouge[a].N = 1;
                            Game1.minerouge[a].X = 1280 + Game1.MyRandom.NextValue(880);
                            Game1.minerouge[a].Y = Game1.bloodyy + 60 + Game1.MyRandom.NextValue(720 - Game1.bloodyy);
                            Game1.minerouge[a].S = Game1.MyRandom.NextValue(6);
                            Game1.minerouge[a].V = 2;
                            Game1.minerouge[a].T = 0;
                        }
                    }
                }


                // Type 16 fills slots 1 to 5; each path starts off the edge it enters from.
                if (type == 16)
                {
                    for (a = 1; a < 6; a++)
                    {
                        if (Game1.enemi16[a].N == 0)
                        {
                            Game1.enemi16[a].N = 1;

                            // TO is drawn from 1–3, one of the three paths below.
                            Game1.enemi16[a].TO = Game1.MyRandom.NextValue(3);

                            if (Game1.enemi16[a].TO == 1)
                            {
                                Game1.enemi16[a].X = 1280 + Game1.MyRandom.NextValue(300);
                                Game1.enemi16[a].Y = Game1.MyRandom.NextValue(650);
                            }

                            if (Game1.enemi16[a].TO == 2)
                            {
                                Game1.enemi16[a].X = 300 + Game1.MyRandom.NextValue(1000);
                                Game1.enemi16[a].Y = -Game1.MyRandom.NextValue(350);
                            }

                            if (Game1.enemi16[a].TO == 3)
                            {
                                Game1.enemi16[a].X = 300 + Game1.MyRandom.NextValue(1000);
                                Game1.enemi16[a].Y = 720 + Game1.MyRandom.NextValue(350);
                            }


                            // VV 5 is the hit count.
                            Game1.enemi16[a].V = 1 + Game1.MyRandom.NextValue(6);
                            Game1.enemi16[a].VV = 5;
                        }
                    }

                }

                // Type 17 fills debris slots below sens off the right edge.
                if (type == 17)
                {
                    for (a = 1; a < sens; a++)
                    {
                        if (Game1.debristab[a].N == 0)
                        {
                            Game1.debristab[a].N = 1;
                            Game1.debristab[a].X = 1280 + Game1.MyRandom.NextValue(1000);
                            Game1.debristab[a].Y = Game1.MyRandom.NextValue(600);
                            Game1.debristab[a].V = 2 + Game1.MyRandom.NextValue(10);
                            Game1.debristab[a].TO = Game1.MyRandom.NextValue(3);
                            // TP is drawn from 1–7, one of the seven debris types.
                            Game1.debristab[a].TP = Game1.MyRandom.NextValue(7);
                        }
                    }

                }


                // Type 18 starts the single bar well off the right edge, at 1650, if none is live.
                if (type == 18)
                {

                    if (Game1.barre.N == 0)
                    {

                        Game1.barre.N = 1;
                        Game1.barre.X = 1650;
                        Game1.barre.TP = Game1.MyRandom.NextValue(3);

                    }

                }


                // Type 19 fills asteroid slots below sens; R is the hit count for the shape.
                if (type == 19)
                {
                    for (a = 1; a < sens; a++)
                    {
                        if (Game1.asteroid[a].N == 0)
                        {
                            Game1.asteroid[a].N = 1;
                            Game1.asteroid[a].X = 1280 + Game1.MyRandom.NextValue(800);
                            Game1.asteroid[a].Y = Game1.MyRandom.NextValue(700);
                            Game1.asteroid[a].V = 2 + Game1.MyRandom.NextValue(7);
                            // T is drawn from 1–4, one of the four asteroid types.
                            Game1.asteroid[a].T = Game1.MyRandom.NextValue(4);

                            if (Game1.asteroid[a].T == 1)
                            {
                                Game1.asteroid[a].R = 7;
                            }

                            if (Game1.asteroid[a].T == 2)
                            {
                                Game1.asteroid[a].R = 3;
                            }

                            if (Game1.asteroid[a].T == 3)
                            {
                                Game1.asteroid[a].R = 1;
                            }

                            if (Game1.asteroid[a].T == 4)
                            {
                                Game1.asteroid[a].R = 4;
                            }

                        }
                    }
                }



            }
        }


        /// <summary>
        /// Lowers the power of the weapon in use by one, never below 1; touchealien calls it on
        /// every hero hit.
        /// </summary>
        public void gestion_arme()
        {
            if (Game1.typearme == 0 && Game1.arme1_power > 1)
            {
                Game1.arme1_power -= 1;
            }


            if (Game1.typearme == 1 && Game1.arme2_power > 1)
            {
                Game1.arme2_power -= 1;
            }


            if (Game1.typearme == 2 && Game1.arme3_power > 1)
            {
                Game1.arme3_power -= 1;
            }

        }



        /// <summary>
        /// Static: claims the first idle slot 1 to 99; if all are busy, the shot is dropped.
        /// </summary>
        public static void addbullet(int X, int Y)
        {
            int a;

            for (a = 1; a < 100; a++)
            {
                if (Game1.bullet[a].N == 0)
                {
                    Game1.bullet[a].N = 1;
                    Game1.bullet[a].X = X;
                    Game1.bullet[a].Y = Y;
                    Game1.bullet[a].S = 0;
                    break;
                }
            }
        }



        /// <summary>
        /// Starts a four-way shot with all four pieces at (X, Y) and none spent; it is dropped if
        /// slots 1 to 99 are all busy.
        /// </summary>
        public static void addbullet4D(int X, int Y)
        {
            int a;

            for (a = 1; a < 100; a++)
            {
                if (Game1.bullet2[a].N == 0)
                {
                    Game1.bullet2[a].N = 1;

                    Game1.bullet2[a].X1 = X;
                    Game1.bullet2[a].X2 = X;
                    Game1.bullet2[a].X3 = X;
                    Game1.bullet2[a].X4 = X;
                    Game1.bullet2[a].Y1 = Y;
                    Game1.bullet2[a].Y2 = Y;
                    Game1.bullet2[a].Y3 = Y;
                    Game1.bullet2[a].Y4 = Y;

                    Game1.bullet2[a].R1 = 0;
                    Game1.bullet2[a].R2 = 0;
                    Game1.bullet2[a].R3 = 0;
                    Game1.bullet2[a].R4 = 0;
                    break;
                }
            }
        }


        /// <summary>
        /// Tries a drop only when no item is out: a draw of 5 from NextValue(30) places one at the
        /// kill point with full alpha and 350 frames of life.
        /// </summary>
        public void gestion_powerup(int x, int y)
        {
            if (Game1.powerup == 0)
            {
                Game1.powerupr = Game1.MyRandom.NextValue(30);

                if (Game1.powerupr == 5)
                {
                    Game1.fadebonus = 255;
                    Game1.powerup = 1;
                    Game1.powerupx = x;
                    Game1.powerupy = y;
                    Game1.powerupt = 350;
                }
            }
        }


        /// <summary>
        /// Draws only in state 10. Both batches use deferred sorting, so sprites appear in call
        /// order and later ones cover earlier ones. They also use non-premultiplied blending, so
        /// the alpha in each Color fades its sprite.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            int a;


            if (Game1.gamestate == 10)
            {
                //bonus
                bonus.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                // The item is drawn at a fixed 45 by 45, faded by fadebonus.
                if (Game1.powerup == 1)
                {
                    bonus.Draw(Game1.txtpowerup, new Rectangle(Game1.powerupx, Game1.powerupy, 45, 45), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.fadebonus));
                }

                if (Game1.powerupz == 1)
                {
                    bonus.Draw(Game1.txtpowerupz, new Rectangle(Game1.powerupzx, Game1.powerupzy, Game1.powerupzz, Game1.powerupzz), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.powerupzv));
                }

                if (Game1.onde > 10)
                {
                    // Ring placed near the hero and rotated by onder about its texture point 223,
                    // 235.
                    bonus.Draw(Game1.txtonde, new Vector2(Game1.heroxy.X + 36, Game1.heroxy.Y + 20), null, new Color((byte)255, (byte)255, (byte)255, (byte)Game1.onde), Game1.onder, new Vector2(223, 235), 1.0f, SpriteEffects.None, 0.5f);
                }

                for (a = 1; a < 20; a++)
                {
                    if (Game1.cinquante[a].N == 1)
                    {
                        bonus.Draw(Game1.txtcinq, new Rectangle(Game1.cinquante[a].X, Game1.cinquante[a].Y, 40, 29), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.cinquante[a].V));
                    }
                }

                bonus.End();


                // Main layer in a fixed order: small ships, then shielded and carrier ships,
                // bubbles, bosses, banners, shots and mines, heavy ships, walkers, debris, fliers
                // and asteroids, impacts, big2, the shield pickup, the bar, and last the hero's
                // glow.
                enemy1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                for (a = 1; a < 15; a++)
                {
                    if (Game1.enemi1[a].N == 1)
                    {
                        // Sizes here are fixed numbers, set apart from the texture sizes used in
                        // the hit tests.
                        enemy1.Draw(Game1.txtenemy1, new Rectangle(Game1.enemi1[a].X, Game1.enemi1[a].Y, 90, 47), Color.White);
                    }


                    if (Game1.enemi2[a].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy2, new Rectangle(Game1.enemi2[a].X, Game1.enemi2[a].Y, 92, 75), Color.White);
                    }


                    if (Game1.enemi4[a].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy4, new Rectangle(Game1.enemi4[a].X, Game1.enemi4[a].Y, 92, 75), Color.White);
                    }

                    if (Game1.enemi7[a].N == 1)
                    {
                        // enemi7 and enemi8 are drawn at their current Z1 by Z2 size, which is how
                        // their shrinking and growth show; enemi8 appears only in its attack
                        // phase.
                        enemy1.Draw(Game1.txtenemy7, new Rectangle(Game1.enemi7[a].X, Game1.enemi7[a].Y, Game1.enemi7[a].Z1, Game1.enemi7[a].Z2), Color.White);
                    }


                    if (Game1.enemi8[a].N == 2)
                    {
                        enemy1.Draw(Game1.txtenemy8, new Rectangle(Game1.enemi8[a].X, Game1.enemi8[a].Y, Game1.enemi8[a].Z1, Game1.enemi8[a].Z2), Color.White);
                    }

                }


                int a1;

                for (a1 = 1; a1 < 10; a1++)
                {
                    if (Game1.enemi3[a1].N == 1)
                    {
                        // The shield bubble shows at low alpha while V is above 1.
                        if (Game1.enemi3[a1].V > 1)
                        {
                            enemy1.Draw(Game1.txtshield, new Rectangle(Game1.enemi3[a1].X - 47, Game1.enemi3[a1].Y - 55, 160, 160), new Color(255, 255, 255, 55));

                        }
                        enemy1.Draw(Game1.txtenemy3, new Rectangle(Game1.enemi3[a1].X, Game1.enemi3[a1].Y, 90, 47), Color.White);
                    }

                    if (Game1.enemi5[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy5, new Rectangle(Game1.enemi5[a1].X, Game1.enemi5[a1].Y, Game1.enemi5[a1].Z1, Game1.enemi5[a1].Z2), Color.White);
                    }

                    // The held object is drawn 10 right of its position, both while held and while
                    // falling.
                    if (Game1.enemi13b[a1].N == 1 || Game1.enemi13b[a1].N == 2)
                    {
                        enemy1.Draw(Game1.txtenemy13b, new Rectangle(Game1.enemi13b[a1].X + 10, Game1.enemi13b[a1].Y, 45, 33), Color.White);
                    }

                    if (Game1.enemi13[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy13, new Rectangle(Game1.enemi13[a1].X, Game1.enemi13[a1].Y, 90, 68), Color.White);
                    }

                    if (Game1.enemi16[a1].N == 1)
                    {
                        // The ring is drawn behind the ship, turned by anglee16 about its centre,
                        // and the ship goes on top.
                        enemy1.Draw(Game1.txtenemy16b, new Vector2(Game1.enemi16[a1].X + 66, Game1.enemi16[a1].Y + 68), null, Color.White, Game1.anglee16, new Vector2(127, 128), 1.0f, SpriteEffects.None, 0.5f);
                        enemy1.Draw(Game1.txtenemy16, new Rectangle(Game1.enemi16[a1].X, Game1.enemi16[a1].Y, 120, 123), Color.White);

                    }
                }


                for (a1 = 1; a1 < 20; a1++)
                {
                    if (Game1.bulle1[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy14, new Rectangle(Game1.bulle1[a1].X, Game1.bulle1[a1].Y, 200, 198), Color.White);
                    }

                    if (Game1.bulle2[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy15, new Rectangle(Game1.bulle2[a1].X, Game1.bulle2[a1].Y, 70, 69), Color.White);

                    }

                    if (Game1.bulle3[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy15, new Rectangle(Game1.bulle3[a1].X, Game1.bulle3[a1].Y, 70, 69), Color.White);
                    }
                }


                // Level 1 boss: rear part, hull and weakpoint, then the charge glow (alpha
                // boss_tirv, turned by angle), then the life bar frame at the bottom left.
                if (Game1.boss == 1 || Game1.boss == 2)
                {

                    if (Game1.level == 1)
                    {
                        enemy1.Draw(Game1.txtboss_ext1, new Rectangle(Game1.bossx + 720, Game1.bossy + 75, 374, 307), Color.White);
                        enemy1.Draw(Game1.txtboss, new Rectangle(Game1.bossx, Game1.bossy, 963, 369), Color.White);
                        enemy1.Draw(Game1.txtboss_hit, new Rectangle(Game1.bossx + 689, Game1.bossy + 117, 132, 91), Color.White);
                        enemy1.Draw(Game1.txtboss_ext3, new Vector2(Game1.bossx + 753, Game1.bossy + 165), null, new Color((byte)255, (byte)255, (byte)255, (byte)Game1.boss_tirv), angle, new Vector2(128, 128), 1.0f, SpriteEffects.None, 0.5f);
                        enemy1.Draw(Game1.txtboss_ext2, new Rectangle(50, 665, 233, 37), Color.White);

                        if (Game1.impact1 > 4)
                        {
                            enemy1.Draw(Game1.txtboss_impact, new Rectangle(Game1.bossx + 663, Game1.bossy - 53, 130, 154), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.impact1));
                        }

                        if (Game1.impact2 > 4)
                        {
                            enemy1.Draw(Game1.txtboss_impact, new Rectangle(Game1.bossx + 507, Game1.bossy + 86, 130, 154), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.impact2));
                        }

                        if (Game1.impact3 > 4)
                        {
                            enemy1.Draw(Game1.txtboss_impact, new Rectangle(Game1.bossx + 266, Game1.bossy + 248, 130, 154), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.impact3));
                        }


                        // Life bar: one 3-pixel tick per 5 life, less one, starting at x 155.
                        // Example: 150 life draws ticks 1 to 29.
                        for (a = 1; a < Game1.bosslife / 5; a++)
                        {
                            enemy1.Draw(heroic.txtlife, new Rectangle(152 + a * 3, 678, 3, 11), Color.White);
                        }

                        if (Game1.bosstir == 1)
                        {
                            enemy1.Draw(Game1.txtboss_tir, new Rectangle(Game1.bosstirx, Game1.bosstiry, 300, 167), Color.White);
                        }
                    }
                }

                // Cleared banner for any level whose boss is in state 3.
                if (Game1.boss == 3)
                {
                    enemy1.Draw(Game1.txtcleared, new Rectangle(0, 255, 1280, 250), Color.White);
                }


                if (Game1.boss == 1 || Game1.boss == 2)
                {
                    if (Game1.level == 2)
                    {

                        enemy1.Draw(Game1.txtboss, new Rectangle(Game1.bossx, Game1.bossy, 248, 402), Color.White);
                        enemy1.Draw(Game1.txtboss_hit, new Rectangle(Game1.bossx + 22, Game1.bossy + 50, 44, 100), Color.White);
                        enemy1.Draw(Game1.txtboss_ext2, new Rectangle(50, 665, 233, 37), Color.White);

                        for (a = 1; a < Game1.bosslife / 5; a++)
                        {
                            enemy1.Draw(heroic.txtlife, new Rectangle(152 + a * 3, 678, 3, 11), Color.White);
                        }


                        for (a = 1; a < 15; a++)
                        {
                            // At 100 life or more the satellites use txtsat; below 100 they switch
                            // to another texture.
                            if (Game1.bosslife >= 100)
                            {
                                enemy1.Draw(Game1.txtsat, new Rectangle(Game1.sat[a].X, Game1.sat[a].Y, 70, 70), Color.White);
                            }
                            else
                            {
                                enemy1.Draw(Game1.txteffet10, new Rectangle(Game1.sat[a].X, Game1.sat[a].Y, 70, 70), Color.White);
                            }
                        }


                        if (Game1.bosstir == 1)
                        {
                            enemy1.Draw(Game1.txtboss_tir, new Rectangle(Game1.bosstirx, Game1.bosstiry, 300, 167), Color.White);
                        }
                    }
                }


                if (Game1.boss == 1 || Game1.boss == 2)
                {
                    if (Game1.level == 5)
                    {
                        enemy1.Draw(Game1.txtboss, new Rectangle(Game1.bossx, Game1.bossy, 600, 617), Color.White);

                        enemy1.Draw(Game1.txtboss_hit, new Rectangle(Game1.bossx + 305, Game1.bossy + 1, 147, 167), Color.White);
                        enemy1.Draw(Game1.txtboss_ext2, new Rectangle(50, 665, 233, 37), Color.White);


                        for (a = 1; a < Game1.bosslife / 5; a++)
                        {
                            enemy1.Draw(heroic.txtlife, new Rectangle(152 + a * 3, 678, 3, 11), Color.White);
                        }

                        for (a = 1; a < 15; a++)
                        {
                            if (Game1.bosslife >= 100)
                            {
                                enemy1.Draw(Game1.txtsat, new Rectangle(Game1.sat[a].X, Game1.sat[a].Y, 70, 70), Color.White);
                            }
                            else
                            {
                                enemy1.Draw(Game1.txteffet9, new Rectangle(Game1.sat[a].X, Game1.sat[a].Y, 70, 70), Color.White);
                            }
                        }


                        if (Game1.bosstir == 1)
                        {
                            enemy1.Draw(Game1.txtboss_tir, new Rectangle(Game1.bosstirx, Game1.bosstiry, 300, 167), Color.White);
                        }

                        if (Game1.bosslaser == 1)
                        {
                            // Lock beam for the level 5 boss, 1280 by 20.
                            enemy1.Draw(Game1.txteffet10, new Rectangle(Game1.bosslaserx, Game1.bosslasery, 1280, 20), Color.White);
                        }


                        if (Game1.missile == 1)
                        {
                            enemy1.Draw(Game1.txtenemy13b, new Rectangle(Game1.missilex, Game1.missiley, 120, 31), Color.White);
                        }

                    }
                }


                // Levels 3 and 4 show the cleared banner once their end value is reached.
                if (Game1.level == 3)
                {
                    if (Game1.echelle >= 12000)
                    {
                        enemy1.Draw(Game1.txtcleared, new Rectangle(0, 255, 1280, 250), Color.White);
                    }
                }


                if (Game1.level == 4)
                {
                    if (Game1.echelle >= 6000)
                    {
                        enemy1.Draw(Game1.txtcleared, new Rectangle(0, 255, 1280, 250), Color.White);
                    }
                }



                // Four pools share this loop over slots 1 to 99: bullets, four-way shots with all
                // four pieces, mines with alpha V, and red mines with alpha T.
                for (a1 = 1; a1 < 100; a1++)
                {
                    if (Game1.bullet[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtammoenemy, new Rectangle(Game1.bullet[a1].X, Game1.bullet[a1].Y, 22, 22), Color.White);
                    }

                    if (Game1.bullet2[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtammoenemy2, new Rectangle(Game1.bullet2[a1].X1, Game1.bullet2[a1].Y1, 35, 35), Color.White);
                        enemy1.Draw(Game1.txtammoenemy2, new Rectangle(Game1.bullet2[a1].X2, Game1.bullet2[a1].Y2, 35, 35), Color.White);
                        enemy1.Draw(Game1.txtammoenemy2, new Rectangle(Game1.bullet2[a1].X3, Game1.bullet2[a1].Y3, 35, 35), Color.White);
                        enemy1.Draw(Game1.txtammoenemy2, new Rectangle(Game1.bullet2[a1].X4, Game1.bullet2[a1].Y4, 35, 35), Color.White);
                    }


                    if (Game1.enemi6[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy6, new Rectangle(Game1.enemi6[a1].X, Game1.enemi6[a1].Y, 63, 48), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.enemi6[a1].V));
                    }


                    if (Game1.minerouge[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy6, new Rectangle(Game1.minerouge[a1].X, Game1.minerouge[a1].Y, 63, 48), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.minerouge[a1].T));
                    }

                }



                for (a1 = 1; a1 < 3; a1++)
                {
                    if (Game1.big1[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtbig1, new Rectangle(Game1.big1[a1].X, Game1.big1[a1].Y, 300, 211), Color.White);

                        // The armor flash overlay shows while TO is above 0.
                        if (Game1.big1[a1].TO > 0)
                        {
                            enemy1.Draw(Game1.txtbig1b, new Rectangle(Game1.big1[a1].X, Game1.big1[a1].Y, 300, 211), Color.White);
                        }
                    }
                }


                for (a1 = 0; a1 < 8; a1++)
                {
                    if (Game1.enemi9[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy9, new Rectangle(Game1.enemi9[a1].X, Game1.enemi9[a1].Y, 80, 80), Color.White);
                    }

                    if (Game1.enemi10[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy10, new Rectangle(Game1.enemi10[a1].X, Game1.enemi10[a1].Y, 80, 80), Color.White);
                    }

                    // Beams are drawn at their own S, T position, apart from the walker.
                    if (Game1.enemi9[a1].R > 0)
                    {
                        enemy1.Draw(Game1.txtenemy11, new Rectangle(Game1.enemi9[a1].S, Game1.enemi9[a1].T, 65, 105), Color.White);
                    }

                    if (Game1.enemi10[a1].R > 0)
                    {
                        enemy1.Draw(Game1.txtenemy11, new Rectangle(Game1.enemi10[a1].S, Game1.enemi10[a1].T, 65, 105), Color.White);
                    }

                }


                // Debris picks its texture by TP and is drawn at that texture's own size.
                for (a1 = 0; a1 < 60; a1++)
                {
                    if (Game1.debristab[a1].N == 1)
                    {
                        if (Game1.debristab[a1].TP == 1)
                        {
                            enemy1.Draw(Game1.txtdebris1, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris1.Width, Game1.txtdebris1.Height), Color.White);
                        }

                        if (Game1.debristab[a1].TP == 2)
                        {
                            enemy1.Draw(Game1.txtdebris2, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris2.Width, Game1.txtdebris2.Height), Color.White);
                        }

                        if (Game1.debristab[a1].TP == 3)
                        {
                            enemy1.Draw(Game1.txtdebris3, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris3.Width, Game1.txtdebris3.Height), Color.White);
                        }

                        if (Game1.debristab[a1].TP == 4)
                        {
                            enemy1.Draw(Game1.txtdebris4, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris4.Width, Game1.txtdebris4.Height), Color.White);
                        }

                        if (Game1.debristab[a1].TP == 5)
                        {
                            enemy1.Draw(Game1.txtdebris5, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris5.Width, Game1.txtdebris5.Height), Color.White);
                        }

                        if (Game1.debristab[a1].TP == 6)
                        {
                            enemy1.Draw(Game1.txtdebris6, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris6.Width, Game1.txtdebris6.Height), Color.White);
                        }

                        if (Game1.debristab[a1].TP == 7)
                        {
                            enemy1.Draw(Game1.txtdebris7, new Rectangle(Game1.debristab[a1].X, Game1.debristab[a1].Y, Game1.txtdebris7.Width, Game1.txtdebris7.Height), Color.White);
                        }
                    }
                }




                for (a1 = 0; a1 < 50; a1++)
                {

                    if (Game1.enemi12[a1].N == 1)
                    {
                        enemy1.Draw(Game1.txtenemy12, new Rectangle(Game1.enemi12[a1].X, Game1.enemi12[a1].Y, 85, 44), Color.White);
                    }

                    if (Game1.asteroid[a1].N == 1)
                    {

                        // Asteroids rotate about their centre; the position is offset by the
                        // origin, so the top-left corner still lines up with the hit box.
                        if (Game1.asteroid[a1].T == 1)
                        {
                            enemy1.Draw(Game1.txtdebris1, new Vector2(Game1.asteroid[a1].X + 75, Game1.asteroid[a1].Y + 89), null, Color.White, Game1.anglefumspace, new Vector2(75, 89), Vector2.One, SpriteEffects.None, 0.5f);
                        }

                        if (Game1.asteroid[a1].T == 2)
                        {
                            enemy1.Draw(Game1.txtdebris2, new Vector2(Game1.asteroid[a1].X + 38, Game1.asteroid[a1].Y + 39), null, Color.White, Game1.anglefumspace, new Vector2(38, 39), Vector2.One, SpriteEffects.None, 0.5f);
                        }

                        if (Game1.asteroid[a1].T == 3)
                        {
                            enemy1.Draw(Game1.txtdebris3, new Vector2(Game1.asteroid[a1].X + 28, Game1.asteroid[a1].Y + 26), null, Color.White, -Game1.anglefumspace, new Vector2(28, 26), Vector2.One, SpriteEffects.None, 0.5f);
                        }

                        if (Game1.asteroid[a1].T == 4)
                        {
                            enemy1.Draw(Game1.txtdebris4, new Vector2(Game1.asteroid[a1].X + 70, Game1.asteroid[a1].Y + 68), null, Color.White, -Game1.anglefumspace, new Vector2(70, 68), Vector2.One, SpriteEffects.None, 0.5f);
                        }
                    }
                }



                for (a = 1; a < 25; a++)
                {
                    if (Game1.impact[a].N == 1)
                    {
                        // The source rectangle picks frame F from a horizontal strip, 45 pixels
                        // per frame.
                        enemy1.Draw(Game1.txtimpact, new Rectangle(Game1.impact[a].X, Game1.impact[a].Y, 45, 43), new Rectangle(Game1.impact[a].F * 45, 0, 45, 43), Color.White);
                    }
                }


                //big2
                for (a = 0; a < 2; a++)
                {
                    if (Game1.big2[a].N == 1)
                    {
                        // The body is drawn first, then the lower part on top of it, 65 down.
                        enemy1.Draw(Game1.txtbig2b, new Rectangle(Game1.big2[a].X, Game1.big2[a].Y, 350, 324), Color.White);
                        enemy1.Draw(Game1.txtbig2, new Rectangle(Game1.big2[a].X, Game1.big2[a].Y + 65, 91, 84), Color.White);
                    }
                }


                if (Game1.bonus_shield.N == 1)
                {
                    enemy1.Draw(Game1.txtshieldbonus, new Rectangle(Game1.bonus_shield.X, Game1.bonus_shield.Y, 45, 45), Color.White);
                }



                //barre espace

                if (Game1.barre.N == 1)
                {
                    if (Game1.barre.TP == 1)
                    {
                        enemy1.Draw(Game1.txtbarre1, new Rectangle(Game1.barre.X, 0, 163, 720), Color.White);
                    }

                    if (Game1.barre.TP == 2)
                    {
                        enemy1.Draw(Game1.txtbarre2, new Rectangle(Game1.barre.X, 0, 163, 720), Color.White);
                    }

                    if (Game1.barre.TP == 3)
                    {
                        enemy1.Draw(Game1.txtbarre3, new Rectangle(Game1.barre.X, 0, 163, 720), Color.White);
                    }

                }

                // Glow around the hero while toucheshi is above 0, turned by anglee16.
                if (Game1.toucheshi > 0)
                {
                    enemy1.Draw(Game1.txtshi, new Vector2(Game1.heroxy.X + 30, Game1.heroxy.Y + 28), null, Color.White, Game1.anglee16, new Vector2(100, 99), 1.0f, SpriteEffects.None, 0.5f);
                }

                enemy1.End();

            }
        }
    }
}
