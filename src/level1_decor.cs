/*
 * Loads each level's scenery, enemy and boss textures into shared static slots on Game1, then
 * moves and paints the level backdrop every frame. Loading happens while the game is in state 40
 * with etat_loading set. In that state the branch for Game1.level fills the slots, copies the
 * pixels of some textures into Color arrays, starts the level's music cue and switches to play
 * state 10. In state 10, Update moves the tiled layer offsets, particle pools and timers for the
 * current level. Draw reads those same Game1 values to paint the layers back to front through one
 * SpriteBatch, and adds star fields through Game1.starsprite in levels 5 and 6. Level 6 is a
 * scrolling credits screen; when the credits end, or when Q or B is pressed after a delay, it
 * clears the score and sends the game back to level 1 in state 1.
 */
using System;
using System.Linq;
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
    /// As a DrawableGameComponent, the framework calls its Update and Draw once per frame while it
    /// is enabled and visible. Apart from the car positions, the searchlight swing and the rock
    /// spin angle, every value it reads or writes is a static on Game1, so other components see the
    /// same offsets, pools and texture slots. Slots such as txtBg or txteffet1 hold different
    /// images in each level, so what a Draw call shows depends on which LoadContent branch last
    /// filled them.
    /// </summary>
    public class level1_decor : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private Game1 m_game;
        /// <summary>
        /// Content manager handed in by the game; every level branch of LoadContent loads its
        /// textures through it.
        /// </summary>
        private ContentManager m_content;
        /// <summary>
        /// The one SpriteBatch used for all scenery. It is created in Initialize because it needs
        /// the graphics device, so Draw depends on Initialize having run. Each level's Draw opens
        /// and closes exactly one Begin/End pair on it.
        /// </summary>
        private SpriteBatch backl1;
        /// <summary>
        /// Used only to reach the GraphicsDevice when the SpriteBatch is created.
        /// </summary>
        private GraphicsDeviceManager m_graphics;
        /// <summary>
        /// Private generator used only for the level 1 flicker alpha in Draw; every other random
        /// value in this class comes from Game1.MyRandom. The static constructor creates a single
        /// Random the first time the class is used, and that instance is kept from then on.
        /// </summary>
        private static class MyRandomGenerator {
            static private System.Random rnd;
            static MyRandomGenerator() {
                rnd = new System.Random();
            }
            /// <summary>
            /// Returns a value from 1 to max inclusive, because Random.Next(0, max) yields 0 to max
            /// - 1 and the +1 shifts it; NextValue(40) gives 1 to 40. With max 0, Next returns 0,
            /// so the result is 1. A negative max makes Random.Next throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            static public int NextValue(int max) {
                return rnd.Next(0, max) + 1;
            }
        }
        /// <summary>
        /// Rotation in radians shared by every type-1 falling rock. debris_ajout raises it by 0.1
        /// on each call during a quake, so all those rocks spin together rather than each at its
        /// own angle.
        /// </summary>
        private float effetangle;
        /// <summary>
        /// Moves in step with angleprojo at half the rate and turns when angleprojo turns. Starting
        /// from a static float's default of 0, it therefore spans about -0.25 to +0.25 radians.
        /// Draw uses it for the third, fainter searchlight beam.
        /// </summary>
        public static float angleprojo2; // city searchlights
        /// <summary>
        /// Swings between about -0.5 and +0.5 radians by 0.01 per level 2 update. Draw uses it for
        /// the first beam and its negation for the second beam, so those two turn in opposite
        /// directions.
        /// </summary>
        public static float angleprojo; // city searchlights
        /// <summary>
        /// Swing direction flag: 0 while the angles rise and 1 while they fall. Update flips it
        /// once angleprojo passes ±0.5.
        /// </summary>
        private int projos; // city searchlights
        /// <summary>
        /// Three cars on the level 2 road, moving left at 14, 18 and 22 pixels per update. They
        /// start at x 1280, the right edge of the 1280-pixel screen, and come back there after
        /// passing x -90.
        /// </summary>
        private int voiturex = 1280; // autoroute
        /// <summary>
        /// The y values change only when a car wraps, and then they are set back to these same
        /// starting rows, so each car keeps its lane on every lap.
        /// </summary>
        private int voiturey = 690;
        private int voiturex2 = 1280;
        private int voiturey2 = 655;
        private int voiturex3 = 1280;
        private int voiturey3 = 680;
        /// <summary>
        /// Stores the dependencies only. Nothing is loaded or created here; the batch waits for
        /// Initialize and the level assets wait for the loading state.
        /// </summary>
        public level1_decor(Game1 game, ContentManager content, GraphicsDeviceManager graphics) : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }
        public override void Initialize()
        {
            // The batch is built before base.Initialize. For a DrawableGameComponent,
            // base.Initialize also calls LoadContent, which does work at that point only if the
            // game is already in loading state 40 with etat_loading 1.
            backl1 = new SpriteBatch(m_graphics.GraphicsDevice);
            base.Initialize();
        }
        /// <summary>
        /// Runs when the framework initialises the component and again from Update on every frame
        /// while the game sits in state 40 with etat_loading 1; the guard below turns every other
        /// call into a no-op. No branch changes Game1.level, so at most one level branch runs per
        /// call. Each branch ends by clearing etat_loading and setting gamestate 10, so Update
        /// stops calling this method. Only levels 1 to 6 have a branch; for any other level both
        /// flags stay set.
        /// </summary>
        protected override void LoadContent()
        {
            if (Game1.gamestate == 40 && Game1.etat_loading == 1)
            {
                // Level 1: four backdrop layers, two mid layers, three rock images, the lava
                // surface and its smoke sprite, then the boss, its shots and the enemy set. Where
                // later code needs pixels, a Color array of Width × Height (one element per texel)
                // is allocated and GetData copies the whole image into it.
                if (Game1.level == 1)
                {
                    Game1.txtBg = m_content.Load<Texture2D>("Textures\\lvl1a");
                    Game1.txtBg2 = m_content.Load<Texture2D>("Textures\\lvl1b");
                    Game1.txtBg3 = m_content.Load<Texture2D>("Textures\\lvl1c");
                    Game1.txtBg4 = m_content.Load<Texture2D>("Textures\\lvl1d");
                    Game1.txtBg5 = m_content.Load<Texture2D>("Textures\\paque1");
                    Game1.txtBg6 = m_content.Load<Texture2D>("Textures\\paque2");

                    // The three rock images are chosen per falling rock by its S value of 1, 2 or
                    // 3 in Draw.
                    Game1.txteffet1 = m_content.Load<Texture2D>("effets\\rock1"); // rocks (falling)
                    Game1.txteffet2 = m_content.Load<Texture2D>("effets\\rock2"); // rocks
                    Game1.txteffet3 = m_content.Load<Texture2D>("effets\\rock3"); // rocks
                    Game1.txteffet4 = m_content.Load<Texture2D>("Textures\\lava"); // lava sea of lethal1
                    Game1.txteffet5 = m_content.Load<Texture2D>("Sprites\\Effect\\smoke"); // sprite smoke for lethal1 lava
    
                    Game1.txtboss = m_content.Load<Texture2D>("Sprites\\boss\\boss1"); // lethal1 boss
                    // GetData fills the array row by row, so the texel at (x, y) sits at
                    // bossData[y * Width + x]. For a 200-pixel-wide texture, texel (10, 3) is
                    // element 610.
                    Game1.bossData = new Color[Game1.txtboss.Width * Game1.txtboss.Height];
                    Game1.txtboss.GetData(Game1.bossData);
                    Game1.txtboss_tir = m_content.Load<Texture2D>("Sprites\\boss\\bigtir"); // shots from lethal1 boss
                    Game1.bossDatatir = new Color[Game1.txtboss_tir.Width * Game1.txtboss_tir.Height];
                    Game1.txtboss_tir.GetData(Game1.bossDatatir);                    
                    Game1.txtboss_hit = m_content.Load<Texture2D>("Sprites\\boss\\boss1_hit");
                    Game1.txtboss_ext1 = m_content.Load<Texture2D>("Sprites\\boss\\reacteur");
                    Game1.txtboss_ext2 = m_content.Load<Texture2D>("Sprites\\boss\\bosslife");
                    Game1.txtboss_ext3 = m_content.Load<Texture2D>("Sprites\\boss\\tir");
                    Game1.txtboss_impact = m_content.Load<Texture2D>("Sprites\\boss\\impact");

                    Game1.txtenemy1 = m_content.Load<Texture2D>("Sprites\\Enemis\\e1"); // fly
                    Game1.alienData1 = new Color[Game1.txtenemy1.Width * Game1.txtenemy1.Height];
                    Game1.txtenemy1.GetData(Game1.alienData1);
                    Game1.txtenemy2 = m_content.Load<Texture2D>("Sprites\\Enemis\\e2"); // blub (green)
                    Game1.alienData2 = new Color[Game1.txtenemy2.Width * Game1.txtenemy2.Height];
                    Game1.txtenemy2.GetData(Game1.alienData2);
                    Game1.txtenemy3 = m_content.Load<Texture2D>("Sprites\\Enemis\\e3"); // blub (grey)
                    Game1.alienData3 = new Color[Game1.txtenemy3.Width * Game1.txtenemy3.Height];
                    Game1.txtenemy3.GetData(Game1.alienData3);
                    Game1.txtenemy4 = m_content.Load<Texture2D>("Sprites\\Enemis\\e4"); // bomb
                    Game1.alienData4 = new Color[Game1.txtenemy4.Width * Game1.txtenemy4.Height];
                    Game1.txtenemy4.GetData(Game1.alienData4);
                    Game1.txtenemy5 = m_content.Load<Texture2D>("Sprites\\Enemis\\e5"); // butterfly
                    Game1.alienData5 = new Color[Game1.txtenemy5.Width * Game1.txtenemy5.Height];
                    Game1.txtenemy5.GetData(Game1.alienData5);
                    // Only big1 gets a pixel array; big1b is kept as a texture alone.
                    Game1.txtbig1 = m_content.Load<Texture2D>("Sprites\\Enemis\\big1");
                    Game1.txtbig1b = m_content.Load<Texture2D>("Sprites\\Enemis\\big1b");
                    Game1.bigData1 = new Color[Game1.txtbig1.Width * Game1.txtbig1.Height];
                    Game1.txtbig1.GetData(Game1.bigData1);
                    Game1.txtenemy6 = m_content.Load<Texture2D>("Sprites\\Enemis\\e6"); // mine
                    Game1.alienData6 = new Color[Game1.txtenemy6.Width * Game1.txtenemy6.Height];
                    Game1.txtenemy6.GetData(Game1.alienData6);
                    Game1.txtenemy7 = m_content.Load<Texture2D>("Sprites\\Enemis\\e7"); // snail
                    Game1.alienData7 = new Color[Game1.txtenemy7.Width * Game1.txtenemy7.Height];
                    Game1.txtenemy7.GetData(Game1.alienData7);

                    // Base heights of the three level 1 layer groups. Update sets them back to
                    // these values on every frame without a quake, and adds a random jitter to
                    // them during one.
                    Game1.decory1 = 0;
                    Game1.decory2 = 220;
                    Game1.decory3 = 520;
                    
                    // Hero start point used by levels 1, 3, 4, 5 and 6. The level 2 branch does
                    // not set heroxy, so the hero keeps whatever position it had before loading.
                    Game1.heroxy.X = 150;
                    Game1.heroxy.Y = 350;

                    // AudioStopOptions.Immediate cuts the previous cue without a release fade. The
                    // cue reference is then replaced with a freshly fetched cue for this level,
                    // and that cue is started.
                    Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("lethal1");
                    Game1.musique.Play();

                    // Clearing the loading flag and entering state 10 must come last, after all
                    // slots are filled. Update checks state 10 right after this call, so the first
                    // scenery step runs in the same frame as the load.
                    Game1.etat_loading = 0;
                    Game1.gamestate = 10;
                }
                // Level 2 is a night city. Draw uses txtBg4 three times as the rotating
                // searchlight beam, txteffet5 and txteffet6 as the cars, txteffet9 as the
                // billboard sprite sheet, and txteffet8 as the passing-city overlay. Other slots
                // keep whatever earlier levels left in them unless reassigned here.
                if (Game1.level == 2)
                {
                    Game1.txtBg = m_content.Load<Texture2D>("Textures\\ciel1B");
                    Game1.txtBg2 = m_content.Load<Texture2D>("Textures\\ville"); 
                    Game1.txtBg3 = m_content.Load<Texture2D>("Textures\\ville2");
                    Game1.txtBg4 = m_content.Load<Texture2D>("Textures\\projo");
                    Game1.txtBg5 = m_content.Load<Texture2D>("Textures\\ville3");
                    Game1.txtBg6 = m_content.Load<Texture2D>("Textures\\route");
                    Game1.txteffet1 = m_content.Load<Texture2D>("Textures\\cloud");
                    Game1.txteffet2 = m_content.Load<Texture2D>("Textures\\lamp2");
                    Game1.txteffet3 = m_content.Load<Texture2D>("effets\\pluie");
                    Game1.txteffet4 = m_content.Load<Texture2D>("effets\\goutte");
                    Game1.txteffet5 = m_content.Load<Texture2D>("effets\\voiture");
                    Game1.txteffet6 = m_content.Load<Texture2D>("effets\\voiture2");
                    Game1.txteffet7 = m_content.Load<Texture2D>("Textures\\fondville");
                    Game1.txteffet8 = m_content.Load<Texture2D>("Textures\\ville4");
                    Game1.txteffet9 = m_content.Load<Texture2D>("effets\\pub");

                    Game1.txteffet10 = m_content.Load<Texture2D>("Sprites\\Enemis\\balltir");
                    // The huge ship goes into txtbig1b, the same slot level 1 used. Draw shows it
                    // while Game1.hugeship is 1; it gets no pixel array.
                    Game1.txtbig1b = m_content.Load<Texture2D>("Sprites\\Enemis\\big2"); //huge ship
                    Game1.txtsat = m_content.Load<Texture2D>("Sprites\\Enemis\\ball"); // satellite
                    Game1.satData1 = new Color[Game1.txtsat.Width * Game1.txtsat.Height];
                    Game1.txtsat.GetData(Game1.satData1);

                    Game1.txtenemy1 = m_content.Load<Texture2D>("Sprites\\Enemis\\e1"); //fly
                    Game1.alienData1 = new Color[Game1.txtenemy1.Width * Game1.txtenemy1.Height];
                    Game1.txtenemy1.GetData(Game1.alienData1);
                    Game1.txtenemy4 = m_content.Load<Texture2D>("Sprites\\Enemis\\e4"); // bomb
                    Game1.alienData4 = new Color[Game1.txtenemy4.Width * Game1.txtenemy4.Height];
                    Game1.txtenemy4.GetData(Game1.alienData4);
                    // Slot 6 takes a different mine image here than in level 1, and alienData6 is
                    // rebuilt to match the new texture's size.
                    Game1.txtenemy6 = m_content.Load<Texture2D>("Sprites\\Enemis\\e66"); // mine1
                    Game1.alienData6 = new Color[Game1.txtenemy6.Width * Game1.txtenemy6.Height];
                    Game1.txtenemy6.GetData(Game1.alienData6);
                    Game1.txtenemy8 = m_content.Load<Texture2D>("Sprites\\Enemis\\e8"); // mine2
                    Game1.alienData8 = new Color[Game1.txtenemy8.Width * Game1.txtenemy8.Height];
                    Game1.txtenemy8.GetData(Game1.alienData8);
                    Game1.txtenemy9 = m_content.Load<Texture2D>("Sprites\\Enemis\\canon1"); // turret ship top
                    Game1.alienData9 = new Color[Game1.txtenemy9.Width * Game1.txtenemy9.Height];
                    Game1.txtenemy9.GetData(Game1.alienData9);
                    Game1.txtenemy10 = m_content.Load<Texture2D>("Sprites\\Enemis\\canon2"); // turret ship down
                    Game1.alienData10 = new Color[Game1.txtenemy10.Width * Game1.txtenemy10.Height];
                    Game1.txtenemy10.GetData(Game1.alienData10);
                    Game1.txtenemy11 = m_content.Load<Texture2D>("Sprites\\Enemis\\laser"); // turret ship laser
                    Game1.alienData11 = new Color[Game1.txtenemy11.Width * Game1.txtenemy11.Height];
                    Game1.txtenemy11.GetData(Game1.alienData11);
                    Game1.txtenemy12 = m_content.Load<Texture2D>("Sprites\\Enemis\\e12"); // fly enemy
                    Game1.alienData12 = new Color[Game1.txtenemy12.Width * Game1.txtenemy12.Height];
                    Game1.txtenemy12.GetData(Game1.alienData12);
                    Game1.txtenemy13 = m_content.Load<Texture2D>("Sprites\\Enemis\\e1l2"); // tir fly enemy
                    Game1.alienData13 = new Color[Game1.txtenemy13.Width * Game1.txtenemy13.Height];
                    Game1.txtenemy13.GetData(Game1.alienData13);
                    Game1.txtenemy13b = m_content.Load<Texture2D>("Sprites\\Enemis\\bidon"); // fuel tank
                    Game1.alienData13b = new Color[Game1.txtenemy13b.Width * Game1.txtenemy13b.Height];
                    Game1.txtenemy13b.GetData(Game1.alienData13b);
                    Game1.txtbig2b = m_content.Load<Texture2D>("Sprites\\Enemis\\big3"); // huge ship
                    Game1.bigData2b = new Color[Game1.txtbig2b.Width * Game1.txtbig2b.Height];
                    Game1.txtbig2b.GetData(Game1.bigData2b);
                    Game1.txtammoenemy2 = m_content.Load<Texture2D>("Sprites\\Enemis\\laser2"); // enemy laser beam (use by huge ship)
                    Game1.txtbig2 = m_content.Load<Texture2D>("Sprites\\Enemis\\big3b"); // huge ship shadow
                    Game1.bigData2 = new Color[Game1.txtbig2.Width * Game1.txtbig2.Height];
                    Game1.txtbig2.GetData(Game1.bigData2);

                    // Boss slots are refilled for this level's boss. bossData and bossDatatir are
                    // rebuilt because the new images may differ in size from the ones loaded
                    // before.
                    Game1.txtboss_ext2 = m_content.Load<Texture2D>("Sprites\\boss\\bosslife");
                    Game1.txtboss = m_content.Load<Texture2D>("Sprites\\boss\\boss2"); // lethal2 boss
                    Game1.bossData = new Color[Game1.txtboss.Width * Game1.txtboss.Height];
                    Game1.txtboss.GetData(Game1.bossData);
                    Game1.txtboss_hit = m_content.Load<Texture2D>("Sprites\\boss\\boss2_hit");
                    Game1.txtboss_tir = m_content.Load<Texture2D>("Sprites\\boss\\bigtir"); // shots from lethal2 boss
                    Game1.bossDatatir = new Color[Game1.txtboss_tir.Width * Game1.txtboss_tir.Height];
                    Game1.txtboss_tir.GetData(Game1.bossDatatir);
                    
                    Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("lethal2");
                    Game1.musique.Play();

                    Game1.etat_loading = 0;
                    Game1.gamestate = 10;
                }
                // Level 3 fills txtBg to txtBg6 with six layers, which Draw stacks in that order;
                // Update scrolls each one faster than the layer behind it.
                if (Game1.level == 3)
                {
                    Game1.txtBg = m_content.Load<Texture2D>("Textures\\globulous"); // black background with stars
                    Game1.txtBg2 = m_content.Load<Texture2D>("Textures\\lvl31"); // planet1
                    Game1.txtBg3 = m_content.Load<Texture2D>("Textures\\lvl32"); // planet2
                    Game1.txtBg4 = m_content.Load<Texture2D>("Textures\\lvl33");
                    Game1.txtBg5 = m_content.Load<Texture2D>("Textures\\lvl34");
                    Game1.txtBg6 = m_content.Load<Texture2D>("Textures\\lvl35");
                    Game1.txtbloody = m_content.Load<Texture2D>("Textures\\bloody");
                    Game1.txtbloody_balls = m_content.Load<Texture2D>("Textures\\bloody_balls");
                    Game1.txtprojo_ship = m_content.Load<Texture2D>("Textures\\projo_ship"); // transparent nebula

                    // Slot 1 now holds a different enemy image than in levels 1 and 2, and its
                    // pixel array is rebuilt from it.
                    Game1.txtenemy1 = m_content.Load<Texture2D>("Sprites\\Enemis\\insect1"); // duck
                    Game1.alienData1 = new Color[Game1.txtenemy1.Width * Game1.txtenemy1.Height];
                    Game1.txtenemy1.GetData(Game1.alienData1);
                    Game1.txtenemy2 = m_content.Load<Texture2D>("Sprites\\Enemis\\e2"); // blub (green)
                    Game1.alienData2 = new Color[Game1.txtenemy2.Width * Game1.txtenemy2.Height];
                    Game1.txtenemy2.GetData(Game1.alienData2);
                    Game1.txtenemy4 = m_content.Load<Texture2D>("Sprites\\Enemis\\e4"); // bomb
                    Game1.alienData4 = new Color[Game1.txtenemy4.Width * Game1.txtenemy4.Height];
                    Game1.txtenemy4.GetData(Game1.alienData4);
                    Game1.txtenemy6 = m_content.Load<Texture2D>("Sprites\\Enemis\\e66"); // mine1
                    Game1.alienData6 = new Color[Game1.txtenemy6.Width * Game1.txtenemy6.Height];
                    Game1.txtenemy6.GetData(Game1.alienData6);
                    Game1.txtenemy3 = m_content.Load<Texture2D>("Sprites\\Enemis\\e3"); // blub (grey)
                    Game1.alienData3 = new Color[Game1.txtenemy3.Width * Game1.txtenemy3.Height];
                    Game1.txtenemy3.GetData(Game1.alienData3);
                    Game1.txtenemy14 = m_content.Load<Texture2D>("Sprites\\Enemis\\bulle1"); // bul (use by lethal3 boss)
                    Game1.alienData14 = new Color[Game1.txtenemy14.Width * Game1.txtenemy14.Height];
                    Game1.txtenemy14.GetData(Game1.alienData14);
                    Game1.txtenemy15 = m_content.Load<Texture2D>("Sprites\\Enemis\\bulle2"); // bul12 (use by lethal3 boss)
                    Game1.alienData15 = new Color[Game1.txtenemy15.Width * Game1.txtenemy15.Height];
                    Game1.txtenemy15.GetData(Game1.alienData15);
                    Game1.txtenemy16 = m_content.Load<Texture2D>("Sprites\\Enemis\\e16a"); // blank (use by lethal3 boss)
                    Game1.alienData16 = new Color[Game1.txtenemy16.Width * Game1.txtenemy16.Height];
                    Game1.txtenemy16.GetData(Game1.alienData16);
                    Game1.txtenemy16b = m_content.Load<Texture2D>("Sprites\\Enemis\\e16b"); // attack ball
                    Game1.txtbig2b = m_content.Load<Texture2D>("Sprites\\Enemis\\big3"); // huge ship
                    Game1.bigData2b = new Color[Game1.txtbig2b.Width * Game1.txtbig2b.Height];
                    Game1.txtbig2b.GetData(Game1.bigData2b);
                    Game1.txtammoenemy2 = m_content.Load<Texture2D>("Sprites\\Enemis\\laser2"); // enemy laser beam (use by huge ship)
                    Game1.txtbig2 = m_content.Load<Texture2D>("Sprites\\Enemis\\big3b"); // huge ship shadow
                    Game1.bigData2 = new Color[Game1.txtbig2.Width * Game1.txtbig2.Height];
                    Game1.txtbig2.GetData(Game1.bigData2);

                    Game1.heroxy.X = 150;
                    Game1.heroxy.Y = 350;

                    Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("lethal3");
                    Game1.musique.Play();

                    Game1.etat_loading = 0;
                    Game1.gamestate = 10;
                }
                // Level 4 uses txtBg as one 50-pixel strip repeated in 15 bands, txtBg4 as a lava
                // layer drawn twice, txtBg5 as an overlay drawn around the hero, and txteffet8 and
                // txteffet9 as the progress bar and its marker.
                if (Game1.level == 4)
                {
                    Game1.txtBg = m_content.Load<Texture2D>("Textures\\bande0");
                    Game1.txtBg2 = m_content.Load<Texture2D>("Textures\\lvl4");
                    Game1.txtBg3 = m_content.Load<Texture2D>("Textures\\lvl42");
                    Game1.txtBg4 = m_content.Load<Texture2D>("Textures\\lava");
                    Game1.txtBg5 = m_content.Load<Texture2D>("Textures\\malfunction");

                    // Seven debris images and three columns each get a pixel array. Level 5 later
                    // reuses slots 1 to 4 of these for asteroids.
                    Game1.txtdebris1 = m_content.Load<Texture2D>("Sprites\\Debris\\debris1"); // debris huge ships in unknown planet
                    Game1.debrisData1 = new Color[Game1.txtdebris1.Width * Game1.txtdebris1.Height];
                    Game1.txtdebris1.GetData(Game1.debrisData1);
                    Game1.txtdebris2 = m_content.Load<Texture2D>("Sprites\\Debris\\debris2");
                    Game1.debrisData2 = new Color[Game1.txtdebris2.Width * Game1.txtdebris2.Height];
                    Game1.txtdebris2.GetData(Game1.debrisData2);
                    Game1.txtdebris3 = m_content.Load<Texture2D>("Sprites\\Debris\\debris3");
                    Game1.debrisData3 = new Color[Game1.txtdebris3.Width * Game1.txtdebris3.Height];
                    Game1.txtdebris3.GetData(Game1.debrisData3);
                    Game1.txtdebris4 = m_content.Load<Texture2D>("Sprites\\Debris\\debris4");
                    Game1.debrisData4 = new Color[Game1.txtdebris4.Width * Game1.txtdebris4.Height];
                    Game1.txtdebris4.GetData(Game1.debrisData4);
                    Game1.txtdebris5 = m_content.Load<Texture2D>("Sprites\\Debris\\debris5");
                    Game1.debrisData5 = new Color[Game1.txtdebris5.Width * Game1.txtdebris5.Height];
                    Game1.txtdebris5.GetData(Game1.debrisData5);
                    Game1.txtdebris6 = m_content.Load<Texture2D>("Sprites\\Debris\\debris6");
                    Game1.debrisData6 = new Color[Game1.txtdebris6.Width * Game1.txtdebris6.Height];
                    Game1.txtdebris6.GetData(Game1.debrisData6);
                    Game1.txtdebris7 = m_content.Load<Texture2D>("Sprites\\Debris\\debris7");
                    Game1.debrisData7 = new Color[Game1.txtdebris7.Width * Game1.txtdebris7.Height];
                    Game1.txtdebris7.GetData(Game1.debrisData7);
                    Game1.txtbarre1 = m_content.Load<Texture2D>("Sprites\\Debris\\barre1"); // static debris columns of lethal4
                    Game1.barreData1 = new Color[Game1.txtbarre1.Width * Game1.txtbarre1.Height];
                    Game1.txtbarre1.GetData(Game1.barreData1);
                    Game1.txtbarre2 = m_content.Load<Texture2D>("Sprites\\Debris\\barre2");
                    Game1.barreData2 = new Color[Game1.txtbarre2.Width * Game1.txtbarre2.Height];
                    Game1.txtbarre2.GetData(Game1.barreData2);
                    Game1.txtbarre3 = m_content.Load<Texture2D>("Sprites\\Debris\\barre3");
                    Game1.barreData3 = new Color[Game1.txtbarre3.Width * Game1.txtbarre3.Height];
                    Game1.txtbarre3.GetData(Game1.barreData3);
                    Game1.txteffet1 = m_content.Load<Texture2D>("weapons\\shield1"); // invincibility shield
                    Game1.txteffet2 = m_content.Load<Texture2D>("weapons\\shield2"); // invincibility shield
                    Game1.txteffet8 = m_content.Load<Texture2D>("Textures\\finish"); // lethal4 progress bar
                    Game1.txteffet9 = m_content.Load<Texture2D>("Textures\\finish2"); // loader
                    Game1.txtsat = m_content.Load<Texture2D>("Sprites\\Enemis\\ball"); // satellite
                    Game1.satData1 = new Color[Game1.txtsat.Width * Game1.txtsat.Height];
                    Game1.txtsat.GetData(Game1.satData1);

                    Game1.heroxy.X = 150;
                    Game1.heroxy.Y = 350;

                    Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("level4");
                    Game1.musique.Play();

                    Game1.etat_loading = 0;
                    Game1.gamestate = 10;
                }
                // Level 5 loads three panels, txtBg to txtBg3, that Draw lays side by side as one
                // 3840-pixel strip. It also loads overlay layers, the departing ship in txteffet2
                // and the texture drawn for each 1-pixel star.
                if (Game1.level == 5)
                {
                    Game1.txtBg = m_content.Load<Texture2D>("Textures\\espace1");
                    Game1.txtBg2 = m_content.Load<Texture2D>("Textures\\espace2");
                    Game1.txtBg3 = m_content.Load<Texture2D>("Textures\\espace3");
                    Game1.txtBg4 = m_content.Load<Texture2D>("space");
                    Game1.txtBg5 = m_content.Load<Texture2D>("Textures\\spaceA");
                    Game1.txtBg6 = m_content.Load<Texture2D>("Textures\\spaceB");
                    Game1.txteffet1 = m_content.Load<Texture2D>("Sprites\\Effect\\smoke2"); // sprite smoke for travel in space
                    Game1.txteffet2 = m_content.Load<Texture2D>("effets\\bigship"); // lethal boss completed ship
                    Game1.txtstarsprite = m_content.Load<Texture2D>("stars"); // dark layers of space (stars)

                    Game1.txtenemy1 = m_content.Load<Texture2D>("Sprites\\Enemis\\e1"); // fly
                    Game1.alienData1 = new Color[Game1.txtenemy1.Width * Game1.txtenemy1.Height];
                    Game1.txtenemy1.GetData(Game1.alienData1);
                    Game1.txtenemy4 = m_content.Load<Texture2D>("Sprites\\Enemis\\e4"); // bomb
                    Game1.alienData4 = new Color[Game1.txtenemy4.Width * Game1.txtenemy4.Height];
                    Game1.txtenemy4.GetData(Game1.alienData4);
                    Game1.txtenemy6 = m_content.Load<Texture2D>("Sprites\\Enemis\\minefinal"); // mine2
                    Game1.alienData6 = new Color[Game1.txtenemy6.Width * Game1.txtenemy6.Height];
                    Game1.txtenemy6.GetData(Game1.alienData6);
                    Game1.txtenemy7 = m_content.Load<Texture2D>("Sprites\\Enemis\\e7"); // snail
                    Game1.alienData7 = new Color[Game1.txtenemy7.Width * Game1.txtenemy7.Height];
                    Game1.txtenemy7.GetData(Game1.alienData7);
                    Game1.txtenemy13 = m_content.Load<Texture2D>("Sprites\\Enemis\\e1l2"); // tir fly enemy
                    Game1.alienData13 = new Color[Game1.txtenemy13.Width * Game1.txtenemy13.Height];
                    Game1.txtenemy13.GetData(Game1.alienData13);
                    Game1.txtenemy13b = m_content.Load<Texture2D>("Sprites\\Enemis\\bidon"); // fuel tonk
                    Game1.alienData13b = new Color[Game1.txtenemy13b.Width * Game1.txtenemy13b.Height];
                    Game1.txtenemy13b.GetData(Game1.alienData13b);
                    Game1.txtammoenemy2 = m_content.Load<Texture2D>("Sprites\\Enemis\\laser2"); // enemy laser beam (use by all enemies of lethal5 withotu  laser shot)
                    Game1.txtenemy13b = m_content.Load<Texture2D>("Sprites\\boss\\missile"); // missile from boss
                    Game1.alienData13b = new Color[Game1.txtenemy13b.Width * Game1.txtenemy13b.Height];
                    Game1.txtenemy13b.GetData(Game1.alienData13b);

                    // The asteroids take over the debris slots and arrays from level 4, so those
                    // names hold asteroid images during level 5.
                    Game1.txtdebris1 = m_content.Load<Texture2D>("Sprites\\Enemis\\astero1"); // asteroid
                    Game1.debrisData1 = new Color[Game1.txtdebris1.Width * Game1.txtdebris1.Height];
                    Game1.txtdebris1.GetData(Game1.debrisData1);
                    Game1.txtdebris2 = m_content.Load<Texture2D>("Sprites\\Enemis\\astero2");
                    Game1.debrisData2 = new Color[Game1.txtdebris2.Width * Game1.txtdebris2.Height];
                    Game1.txtdebris2.GetData(Game1.debrisData2);
                    Game1.txtdebris3 = m_content.Load<Texture2D>("Sprites\\Enemis\\astero3");
                    Game1.debrisData3 = new Color[Game1.txtdebris3.Width * Game1.txtdebris3.Height];
                    Game1.txtdebris3.GetData(Game1.debrisData3);
                    Game1.txtdebris4 = m_content.Load<Texture2D>("Sprites\\Enemis\\astero4");
                    Game1.debrisData4 = new Color[Game1.txtdebris4.Width * Game1.txtdebris4.Height];
                    Game1.txtdebris4.GetData(Game1.debrisData4);

                    Game1.txtboss_ext2 = m_content.Load<Texture2D>("Sprites\\boss\\bosslife");
                    Game1.txtboss = m_content.Load<Texture2D>("Sprites\\boss\\boss3"); // end boss
                    Game1.bossData = new Color[Game1.txtboss.Width * Game1.txtboss.Height];
                    Game1.txtboss.GetData(Game1.bossData);
                    Game1.txtboss_hit = m_content.Load<Texture2D>("Sprites\\boss\\boss3_hit");
                    Game1.txtboss_tir = m_content.Load<Texture2D>("Sprites\\boss\\bigtir"); // shots from boss
                    Game1.bossDatatir = new Color[Game1.txtboss_tir.Width * Game1.txtboss_tir.Height];
                    Game1.txtboss_tir.GetData(Game1.bossDatatir);
                    Game1.txteffet10 = m_content.Load<Texture2D>("Sprites\\boss\\laser");
                    // The satellite slot and satData1 are refilled with this level's boss minion
                    // image.
                    Game1.txtsat = m_content.Load<Texture2D>("Sprites\\boss\\boss_sbire"); 
                    Game1.satData1 = new Color[Game1.txtsat.Width * Game1.txtsat.Height];
                    Game1.txtsat.GetData(Game1.satData1);
                    Game1.txteffet9 = m_content.Load<Texture2D>("Sprites\\boss\\boss_sbire2");

                    Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("lethal1");
                    Game1.musique.Play();

                    Game1.heroxy.X = 150;
                    Game1.heroxy.Y = 350;

                    Game1.etat_loading = 0;
                    Game1.gamestate = 10;
                }
                // Level 6 is the closing screen: a fixed background, two credit images that scroll
                // upward, a logo and the moving star field. Only a few slots are loaded; the
                // others keep their previous images.
                if (Game1.level == 6)
                {
                    // Update lowers this by one per update and accepts Q or B only at zero. With
                    // 200, those keys are ignored for the first 200 updates of the screen.
                    Game1.tempotouche = 200; // time of getting out menu for exit screen

                    Game1.txtBg = m_content.Load<Texture2D>("Menus\\final"); // background
                    Game1.txtBg2 = m_content.Load<Texture2D>("Menus\\credits"); // game credits screen
                    Game1.txtBg3 = m_content.Load<Texture2D>("Menus\\credits2"); // final credits
                    Game1.txteffet1 = m_content.Load<Texture2D>("Sprites\\Effect\\smoke2"); // sprite smoke for fum maxi in back of exit screen
                    Game1.txteffet2 = m_content.Load<Texture2D>("Textures\\retour2"); // compilation logo of Lethal Judgment

                    Game1.musique.Stop(AudioStopOptions.Immediate);
                    Game1.musique = Game1.sound.GetCue("intro");
                    Game1.musique.Play();

                    Game1.heroxy.X = 150;
                    Game1.heroxy.Y = 350;

                    Game1.etat_loading = 0;
                    Game1.gamestate = 10;
                    // The credits start at y 720, one full screen below the top edge. Update then
                    // lowers scroll, so the credits image enters from the bottom edge and moves
                    // upward.
                    Game1.scroll = 720;
                }
            }
            base.LoadContent();
        }
        /// <summary>
        /// First finishes a pending load, then advances the current level's scenery, but only in
        /// play state 10. Because LoadContent switches the game to state 10 before that test, a
        /// level's first scenery step happens in the same update as its load. Each level branch
        /// moves only the Game1 values that its own Draw branch reads.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (Game1.gamestate == 40 && Game1.etat_loading == 1)
            {
                LoadContent();
            }

            if (Game1.gamestate == 10)
            {
                // Level 1 speeds in pixels per update: scroll 1, scroll2 1, scroll4 2, scroll5 3
                // and scroll3 5. Speeds above 1 come from loops of single steps, so the wrap test
                // runs after every pixel.
                if (Game1.level == 1)
                {
                    Game1.scroll--; // if slower on level it's because the environement is not always on screen
                    // Wrap rule shared by the tiled layers: once an offset drops below -1280, it
                    // jumps to 0. Draw paints each layer at offset and at offset + 1280. The reset
                    // happens here, before Draw, so Draw only sees offsets from -1280 to 0, and in
                    // that range the two tiles always cover the full 1280-pixel width.
                    if( Game1.scroll < -1280 ) {
                        Game1.scroll = 0;
                    }

                    Game1.scroll2 -= 1;
                    if (Game1.scroll2 < -1280)
                    {
                        Game1.scroll2 = 0;
                    }

                    // Stepping one pixel at a time keeps the seam exact. From scroll3 = -1278, the
                    // five steps give -1279, -1280, -1281 (reset to 0), -1 and -2, so the layer
                    // ends at -2 instead of overshooting to -1283.
                    for (int i = 1; i < 6; i++)
                    {
                        Game1.scroll3 -= 1;
                        if (Game1.scroll3 < -1280)
                        {
                            Game1.scroll3 = 0;
                        }
                    }
                    for (int i = 1; i < 3; i++)
                    {
                        Game1.scroll4 -= 1;
                        if (Game1.scroll4 < -1280)
                        {
                            Game1.scroll4 = 0;
                        }
                    }

                    for (int i = 1; i < 4; i++)
                    {
                        Game1.scroll5 -= 1;
                        if (Game1.scroll5 < -1280)
                        {
                            Game1.scroll5 = 0;
                        }
                    }
                    
                    if (Game1.tremblement == 0) // first idea was incoming fall of debris independent of player
                    {
                        Game1.decory1 = 0;
                        Game1.decory2 = 220;
                        Game1.decory3 = 520;
                    }
                    else
                    {
                        // Any nonzero tremblement shakes the scenery: each group is moved down by
                        // a fresh Game1.MyRandom.NextValue(15) on every update, so the three layer
                        // groups jump independently. Only a tremblement of exactly 1 also releases
                        // rocks, because debris_ajout tests for 1.
                        Game1.decory1 = Game1.MyRandom.NextValue(15);
                        Game1.decory2 = 220 + Game1.MyRandom.NextValue(15);
                        Game1.decory3 = 520 + Game1.MyRandom.NextValue(15);
                        debris_ajout();
                    }
                    // Rock pool slots 1 to 24; slot 0 is never used here. Each active rock leaves
                    // a smoke puff at its position and falls V pixels. It is freed once Y is past
                    // 720, the screen height, which makes the slot free for debris_ajout again.
                    for (int i = 1; i < 25; i++)
                    {
                        if (Game1.debris[i].N == 1)
                        {
                            Game1.smoke.AddParticles( Game1.debris[i].X, Game1.debris[i].Y );
                            Game1.debris[i].Y = Game1.debris[i].Y + Game1.debris[i].V;
                            if (Game1.debris[i].Y > 720)
                            {
                                Game1.debris[i].N = 0;
                            }
                        }
                    }

                    // Lava surface height is effet2y plus a small wobble. The cast truncates
                    // 2·sin(...) to a whole number from -2 to 2, so after the -5 the surface sits
                    // 3 to 7 pixels above effet2y. A sine of 0.8 gives (int)1.6 = 1, so effet1y =
                    // effet2y - 4.
                    Game1.effet1y = Game1.effet2y + (int)(2.0 * Math.Sin(Game1.ballo * 3.14 * 70.0)) - 5;
                    // Lava smoke is spawned and animated only once the lava has risen, with
                    // effet2y at most 509. Until then the particles freeze in place and Draw
                    // still shows the active ones.
                    if (Game1.effet2y <= 509)
                    {
                        // At most one smoke puff starts per update: the loop takes the first free
                        // slot among 1 to 39 and breaks. A new puff is 33 pixels square at y 680
                        // with full alpha 255. VV is its rise per update and VVV its fade per
                        // update.
                        for (int i = 1; i < 40; i++)
                        {
                            if (Game1.lava[i].N == 0)
                            {
                                Game1.lava[i].N = 1;
                                Game1.lava[i].X = Game1.MyRandom.NextValue(1280);
                                Game1.lava[i].Y = 680;
                                Game1.lava[i].Z = 33;
                                Game1.lava[i].V = 255;
                                Game1.lava[i].VV = Game1.MyRandom.NextValue(5);
                                Game1.lava[i].VVV = Game1.MyRandom.NextValue(4);
                                break;
                            }
                        }
                        // Each puff grows by 1 pixel, rises VV and fades VVV per update, and is
                        // freed once alpha falls below 10. With VVV = 4, the last drawn frame has
                        // alpha 11 and size 94 after 61 updates; the 62nd update drops alpha to 7
                        // and frees it. Draw skips freed puffs, so the byte alpha it uses never
                        // falls below 10.
                        for (int i = 1; i < 40; i++)
                        {
                            if (Game1.lava[i].N == 1)
                            {
                                Game1.lava[i].Z += 1;
                                Game1.lava[i].Y = Game1.lava[i].Y - Game1.lava[i].VV;
                                Game1.lava[i].V = Game1.lava[i].V - Game1.lava[i].VVV;
                                if (Game1.lava[i].V < 10)
                                {
                                    Game1.lava[i].N = 0;
                                }
                            }
                        }
                    }
                }

                if (Game1.level == 2)
                {
                    if (Game1.pubpause == 0) // animated billboard display
                    {
                        // Billboard frame clock in milliseconds of game time. Each time it passes
                        // 50 ms, one frame is advanced and the clock restarts at 0, dropping any
                        // excess time.
                        Game1.pubT = Game1.pubT + (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (Game1.pubT > 50)
                        {
                            // pubF is the sheet column, pubF2 the row and pubF0 the count of
                            // frames advanced. Rows change at counts 5 and 10. The run is
                            // therefore row 0 columns 0–4, row 1 columns 0–4 and row 2 columns
                            // 0–3. At count 13 the animation stops on row 2, column 3 and a
                            // 250-update pause begins.
                            Game1.pubF = Game1.pubF + 1;
                            Game1.pubF0 = Game1.pubF0 + 1;
                            if (Game1.pubF0 == 5 || Game1.pubF0 == 10)
                            {
                                Game1.pubF2 = Game1.pubF2 + 1;
                                Game1.pubF = 0;
                            }
                            if (Game1.pubF0 > 12)
                            {
                                Game1.pubpause = 250;
                            }
                            Game1.pubT = 0;
                        }
                    }
                    else
                    {
                        // The pause is counted in updates, not milliseconds. From 250 down to 126
                        // the last frame is held (column 3 of the current row). When the count
                        // reaches 125, everything resets to the first frame, which is held until
                        // the count reaches 0 and the animation restarts. Each half lasts 125
                        // updates.
                        if (Game1.pubpause > 125)
                        {
                            Game1.pubF = 3;
                            Game1.pubF0 = 12;
                        }
                        Game1.pubpause = Game1.pubpause - 1;
                        if (Game1.pubpause == 125)
                        {
                            Game1.pubF = 0;
                            Game1.pubF0 = 0;
                            Game1.pubF2 = 0;
                            Game1.pubT = 0;
                        }
                    }

                    if (Game1.goville == 1) // end of lethal2 pass big city for change background city
                    {
                        for (int i = 1; i < 25; i++)
                        {
                            // With goville 1, the passing-city overlay moves 24 pixels per update
                            // and wraps like the other tiled layers for as long as goville stays
                            // 1.
                            Game1.bigville = Game1.bigville - 1;
                            if (Game1.bigville < -1280)
                            {
                                Game1.bigville = 0;
                            }
                        }
                    }
                    // With goville 2, the overlay runs off to the left. Once bigville drops below
                    // -2560, the overlay is switched off and bigville is parked at 1281. The loop
                    // keeps stepping after the reset: from -2550, the 11th step resets it and the
                    // remaining 13 steps leave bigville at 1268.
                    if (Game1.goville == 2)
                    {
                        for (int i = 1; i < 25; i++)
                        {
                            Game1.bigville = Game1.bigville - 1;
                            if (Game1.bigville < -2560)
                            {
                                Game1.goville = 0;
                                Game1.bigville = 1280+1;
                            }
                        }
                    }

                    // scroll moves once every fourth update: scrollp2 counts 1, 2, 3, 4, the step
                    // happens on 4, and the counter restarts at 0. scroll6 below works the same
                    // way with a count of 2, so it moves every second update.
                    Game1.scrollp2++;
                    if (Game1.scrollp2 > 3)
                    {
                        Game1.scroll--;
                        Game1.scrollp2 = 0;
                        if (Game1.scroll < -1280)
                        {
                            Game1.scroll = 0;
                        }
                    }
                    Game1.scrollp++;
                    if (Game1.scrollp > 1)
                    {
                        Game1.scroll6 -= 1;
                        Game1.scrollp = 0;
                        if (Game1.scroll6 < -1280)
                        {
                            Game1.scroll6 = 0;
                        }
                    }
                    // Level 2 speeds in pixels per update: scroll3 5, scroll4 2, scroll5 3,
                    // effet1y 8 and scroll2 9. Here effet1y is the horizontal offset of the
                    // txteffet1 layer and the billboard, not the lava height it holds in level 1.
                    for (int i = 1; i < 6; i++)
                    {
                        Game1.scroll3 -= 1;
                        if (Game1.scroll3 < -1280)
                        {
                            Game1.scroll3 = 0;
                        }
                    }
                    for (int i = 1; i < 3; i++)
                    {
                        Game1.scroll4 -= 1;
                        if (Game1.scroll4 < -1280)
                        {
                            Game1.scroll4 = 0;
                        }
                    }
                    for (int i = 1; i < 4; i++)
                    {
                        Game1.scroll5 -= 1;
                        if (Game1.scroll5 < -1280)
                        {
                            Game1.scroll5 = 0;
                        }
                    }
                    for (int i = 1; i < 9; i++)
                    {
                        Game1.effet1y -= 1;
                        if (Game1.effet1y < -1280)
                        {
                            Game1.effet1y = 0;
                        }
                    }
                    for (int i = 1; i < 10; i++)
                    {
                        Game1.scroll2 -= 1;
                        if (Game1.scroll2 < -1280)
                        {
                            Game1.scroll2 = 0;
                        }
                    }
                    // The three beam anchor points move left at 4, 8 and 11 pixels per update.
                    // Each one reappears at x 1780, beyond the right edge of the screen, once it
                    // reaches -600.
                    Game1.projox -= 4;
                    if (Game1.projox <= -600)
                    {
                        Game1.projox = 1780;
                    }
                    Game1.projox2 -= 8;
                    if (Game1.projox2 <= -600)
                    {
                        Game1.projox2 = 1780;
                    }
                    Game1.projox3 -= 11;
                    if (Game1.projox3 <= -600)
                    {
                        Game1.projox3 = 1780;
                    }
                    // The direction is applied before the limit test, so angleprojo overshoots by
                    // one step. From 0.50 it rises to about 0.51, the flag flips, and it falls
                    // from the next update on. The same happens at the lower limit.
                    if (projos == 0)
                    {
                        angleprojo = angleprojo + 0.01f;
                        angleprojo2 = angleprojo2 + 0.005f;
                    }
                    if (projos == 1)
                    {
                        angleprojo = angleprojo - 0.01f;
                        angleprojo2 = angleprojo2 - 0.005f;
                    }
                    if (angleprojo > 0.5f)
                    {
                        projos = 1;
                    }
                    if (angleprojo < -0.5f)
                    {
                        projos = 0;
                    }
                    // In level 2, effet2y scrolls the txteffet2 layer 12 pixels per update. Level
                    // 1 reads the same field as the lava level and never writes it.
                    Game1.effet2y -= 12;
                    if (Game1.effet2y < -1280)
                    {
                        Game1.effet2y = 0;
                    }
                    // A car is sent back to x 1280 on its original row once its x is below -90.
                    // The fastest car, at 22 pixels per update, needs 63 updates to get from 1280
                    // to below -90, since 1280 - 22·63 = -106.
                    voiturex -= 14;
                    if (voiturex < -90)
                    {
                        voiturex = 1280;
                        voiturey = 690;
                    }
                    voiturex2 -= 18;
                    if (voiturex2 < -90)
                    {
                        voiturex2 = 1280;
                        voiturey2 = 655;
                    }
                    voiturex3 -= 22;
                    if (voiturex3 < -90)
                    {
                        voiturex3 = 1280;
                        voiturey3 = 680;
                    }
                }

                if (Game1.level == 3)
                {
                    // While the hero is more than 60 pixels below the surface bloodyy and still
                    // above y 680, it is pushed 1 pixel further down per update; at 680 the push
                    // stops.
                    if (Game1.heroxy.Y > Game1.bloodyy + 60)
                    {
                        if (Game1.heroxy.Y < 680f)
                        {
                            Game1.heroxy.Y += 1f; // for no dead blood under planet
                        }
                    }

                    // Level 3 speeds in pixels per update follow Draw's back-to-front order:
                    // scroll 1, scroll2 2, scroll4 3, scroll5 4, scroll3 6 and effet1y 8. Each
                    // layer drawn later moves faster than the one behind it.
                    Game1.scroll--;
                    if (Game1.scroll < -1280)
                    {
                        Game1.scroll = 0;
                    }

                    Game1.scroll2 -= 2;
                    if (Game1.scroll2 < -1280)
                    {
                        Game1.scroll2 = 0;
                    }
                    for (int i = 1; i < 4; i++)
                    {
                        Game1.scroll4 -= 1;
                        if (Game1.scroll4 < -1280)
                        {
                            Game1.scroll4 = 0;
                        }
                    }
                    for (int i = 1; i < 5; i++)
                    {
                        Game1.scroll5 -= 1;
                        if (Game1.scroll5 < -1280)
                        {
                            Game1.scroll5 = 0;
                        }
                    }
                    for (int i = 1; i < 7; i++)
                    {
                        Game1.scroll3 -= 1;
                        if (Game1.scroll3 < -1280)
                        {
                            Game1.scroll3 = 0;
                        }
                    }
                    for (int i = 1; i < 9; i++)
                    {
                        Game1.effet1y -= 1;
                        if (Game1.effet1y < -1280)
                        {
                            Game1.effet1y = 0;
                        }
                    }
                    if (Game1.level == 3)
                    {
                        if (Game1.bloodyy > Game1.bloodystop) // full filling bloody vertical mvt
                        {
                            // bloodyy moves one pixel per update toward bloodystop from either
                            // side, and the fill cue plays on every update in which it moves. Once
                            // the two are equal, both tests fail and the sound stops repeating.
                            Game1.bloodyy--;
                            Game1.sound.PlayCue("fill");
                        }
                        if (Game1.bloodyy < Game1.bloodystop)
                        {
                            Game1.bloodyy++;
                            Game1.sound.PlayCue("fill");
                        }
                    }
                    // effet10y follows the blood surface with the same 3-to-7-pixel wobble used
                    // for the level 1 lava.
                    Game1.effet10y = Game1.bloodyy + (int)(2.0 * Math.Sin(Game1.ballo * 3.14 * 70.0)) - 5;
                    // Bubbles exist only while the surface is on screen (bloodyy < 720). Unlike
                    // the lava smoke there is no break, so every free slot among 1 to 59 is
                    // refilled in the same update, and each new bubble starts below the screen at
                    // y 730 or more.
                    if (Game1.bloodyy < 720)
                    {
                        for (int i = 1; i < 60; i++)
                        {
                            if (Game1.bloodyball[i].N == 0)
                            {
                                Game1.bloodyball[i].N = 1;
                                Game1.bloodyball[i].X = Game1.MyRandom.NextValue(1480);
                                Game1.bloodyball[i].Y = 730 + Game1.MyRandom.NextValue(280);
                                Game1.bloodyball[i].Z = 2 + Game1.MyRandom.NextValue(8);
                                Game1.bloodyball[i].V = 255;
                                Game1.bloodyball[i].VV = 1;
                                Game1.bloodyball[i].VVV = Game1.MyRandom.NextValue(30);
                            }
                        }
                        // Each bubble moves up and left by its own Z per update and loses 1 alpha.
                        // It is freed when alpha reaches 1 or when it rises above bloodyy + 80.
                        // With bloodyy 400 and Z 6, a bubble starting at y 900 passes 480 after 71
                        // updates (900 - 6·71 = 474), long before its alpha runs out. VV climbs by
                        // 1 toward VVV and stops there.
                        for (int i = 1; i < 60; i++)
                        {
                            if (Game1.bloodyball[i].N == 1)
                            {
                                Game1.bloodyball[i].Y = Game1.bloodyball[i].Y - Game1.bloodyball[i].Z;
                                Game1.bloodyball[i].X = Game1.bloodyball[i].X - Game1.bloodyball[i].Z;
                                Game1.bloodyball[i].V -= 1;      
                                if (Game1.bloodyball[i].VV < Game1.bloodyball[i].VVV)
                                {
                                    Game1.bloodyball[i].VV += 1;
                                }
                                if (Game1.bloodyball[i].V <= 1 || Game1.bloodyball[i].Y < Game1.bloodyy+80)
                                {
                                    Game1.bloodyball[i].N = 0;
                                }
                            }
                        }
                    }
                }

                if (Game1.level == 4)
                {
                    // Level 4 speeds in pixels per update for multis1 to multis11: 1, 2, 4, 6, 8,
                    // 10, 12, 14, 16, 20 and 24. The loops start at 0, so each loop bound is the
                    // speed.
                    Game1.multis1--;
                    if (Game1.multis1 < -1280)
                    {
                        Game1.multis1 = 0;
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        Game1.multis2--;
                        if (Game1.multis2 < -1280)
                        {
                            Game1.multis2 = 0;
                        }
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        Game1.multis3--;
                        if (Game1.multis3 < -1280)
                        {
                            Game1.multis3 = 0;
                        }
                    }
                    for (int i = 0; i < 6; i++)
                    {
                        Game1.multis4--;
                        if (Game1.multis4 < -1280)
                        {
                            Game1.multis4 = 0;
                        }
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        Game1.multis5--;
                        if (Game1.multis5 < -1280)
                        {
                            Game1.multis5 = 0;
                        }
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        Game1.multis6--;
                        if (Game1.multis6 < -1280)
                        {
                            Game1.multis6 = 0;
                        }
                    }
                    for (int i = 0; i < 12; i++)
                    {
                        Game1.multis7--;
                        if (Game1.multis7 < -1280)
                        {
                            Game1.multis7 = 0;
                        }
                    }
                    for (int i = 0; i < 14; i++)
                    {
                        Game1.multis8--;
                        if (Game1.multis8 < -1280)
                        {
                            Game1.multis8 = 0;
                        }
                    }
                    for (int i = 0; i < 16; i++)
                    {
                        Game1.multis9--;
                        if (Game1.multis9 < -1280)
                        {
                            Game1.multis9 = 0;
                        }
                    }
                    for (int i = 0; i < 20; i++)
                    {
                        Game1.multis10--;
                        if (Game1.multis10 < -1280)
                        {
                            Game1.multis10 = 0;
                        }
                    }
                    for (int i = 0; i < 24; i++)
                    {
                        Game1.multis11--;
                        if (Game1.multis11 < -1280)
                        {
                            Game1.multis11 = 0;
                        }
                    }
                    // Ground smoke appears at a random x along y 680, but only on updates where
                    // Game1.MyRandom.NextValue(30) returns 10.
                    if (Game1.MyRandom.NextValue(30) == 10)
                    {
                        Game1.smoke.AddParticles( Game1.MyRandom.NextValue(1000), 680 );
                    }
                    Game1.smokemini.AddParticles( (int)Game1.heroxy.X+40, (int)Game1.heroxy.Y+20 ); // attached smoke to hero fly
                    
                    if (Game1.shield > 0) // lethal4 invincibility shield
                    {
                        // The shield angle grows by 0.1 per update and is set back to 0 once it
                        // reaches 360.
                        Game1.angleshield = Game1.angleshield + 0.1f;
                        if (Game1.angleshield >= 360f)
                        {
                            Game1.angleshield = 0f;
                        }
                        // The shield value drops once every third update, since shieldpause counts
                        // 1, 2, 3 and then resets. A shield value of 300 therefore lasts 900
                        // updates.
                        Game1.shieldpause = Game1.shieldpause + 1;
                        if (Game1.shieldpause > 2)
                        {
                            Game1.shield--;
                            Game1.shieldpause = 0;
                        }
                    }
                }
                if (Game1.level == 5)
                {
                    // This backdrop does not wrap. scroll falls one pixel every fifth update until
                    // it reaches -2560, where the third 1280-pixel panel fills the screen, and
                    // then it holds. Getting there from 0 takes 2560 × 5 = 12800 updates.
                    if (Game1.scroll > -2560)
                    {
                        Game1.pausefinaldecor++;
                        if (Game1.pausefinaldecor == 5) {
                            Game1.pausefinaldecor = 0;
                            Game1.scroll--;
                        }
                    }
                    
                    // Level 5 speeds in pixels per update: scroll2 1, scroll3 2, scroll4 4 and
                    // scroll5 7. These wrap with <=, so Draw sees values from -1279 to 0.
                    Game1.scroll2--;
                    if (Game1.scroll2 <= -1280)
                    {
                        Game1.scroll2 = 0;
                    }
                    for (int i = 1; i < 3; i++)
                    {
                        Game1.scroll3--; 
                        if (Game1.scroll3 <= -1280)
                        {
                            Game1.scroll3 = 0;
                        }
                    }
                    for (int i = 1; i < 5; i++)
                    {
                        Game1.scroll4--; 
                        if (Game1.scroll4 <= -1280)
                        {
                            Game1.scroll4 = 0;
                        }
                    }
                    for (int i = 1; i < 8; i++)
                    {
                        Game1.scroll5--;
                        if (Game1.scroll5 <= -1280)
                        {
                            Game1.scroll5 = 0;
                        }
                    }
                    // Star slots 1 to 249 move left by their own speed starsv[i]. A star that
                    // passes left of x -10 jumps to x 1285, just past the right edge. Its y in
                    // stars[i, 2] is not changed here.
                    for (int i = 1; i < 250; i++)
                    {
                        Game1.stars[i, 1] = Game1.stars[i, 1] - Game1.starsv[i];
                        if (Game1.stars[i, 1] < -10)
                        {
                            Game1.stars[i, 1] = 1285;
                        }
                    }
                    // A free cloud slot is placed at 1280 plus a random x offset and is moved in
                    // the same pass, so it starts 20 pixels further left. Clouds move 20 pixels
                    // per update and are freed past x -300. The next update refills the slot, so
                    // all nine slots stay busy.
                    for (int i = 1; i < 10; i++)
                    {
                        if (Game1.fumspace[i].N == 0)
                        {
                            Game1.fumspace[i].N = 1;
                            Game1.fumspace[i].X = 1280 + Game1.MyRandom.NextValue(1090);
                            Game1.fumspace[i].Y = 500 + Game1.MyRandom.NextValue(120);
                        }
                        if (Game1.fumspace[i].N == 1)
                        {
                            Game1.fumspace[i].X -= 20;
                            if (Game1.fumspace[i].X < -300)
                            {
                                Game1.fumspace[i].N = 0;
                            }
                        }
                    }
                    if (Game1.bigshipfinaly < 720 && Game1.echelle > 3500) // departure of spaceship at end of lethal5
                    {
                        // The ship sinks 1 pixel every third update and slides 4 pixels left every
                        // update. Once bigshipfinaly reaches 720, both this motion and its drawing
                        // in Draw stop.
                        Game1.bigshipfinalp++;
                        if (Game1.bigshipfinalp == 3)
                        {
                            Game1.bigshipfinaly++;
                            Game1.bigshipfinalp = 0;
                        }
                        Game1.bigshipfinalx -= 4;
                    }
                }
                if (Game1.level == 6)
                {
                    // The credits move one pixel every fourth update. Starting from 720, the end
                    // test scroll < -1440 is first met at -1441, after 2161 steps, which is 8644
                    // updates.
                    Game1.pausefinaldecor++;
                    if (Game1.pausefinaldecor == 4) {
                        Game1.pausefinaldecor = 0;
                        Game1.scroll--; // it lasts the duration of credits because there are already in screen size
                        if (Game1.scroll < -1440)
                        { // and restart the game sequence
                            // Restart: combo and score are cleared, Game1.raz runs, the progress
                            // value echelle is zeroed, level goes back to 1 with the loading flag
                            // raised, and the state becomes 1. The rest of this update still runs
                            // after the reset.
                            Game1.combo = 0; Game1.combop = 0;
                            Game1.score = 0;
                            Game1.raz();
                            Game1.echelle = 0;
                            Game1.gamepause = 150;
                            Game1.level = 1;
                            Game1.etat_loading = 1;
                            Game1.gamestate = 1;
                        }
                    }

                    // The same star drift as level 5, so the star field that Draw paints over the
                    // credits keeps moving.
                    for (int i = 1; i < 250; i++)
                    {
                        Game1.stars[i, 1] = Game1.stars[i, 1] - Game1.starsv[i];
                        if (Game1.stars[i, 1] < -10)
                        {
                            Game1.stars[i, 1] = 1285;
                        }
                    }

                    // Input is read as held state, not as a fresh press. A key held down since
                    // before the delay ended restarts the game on the first update after
                    // tempotouche reaches 0.
                    if (Keyboard.GetState().IsKeyDown(Keys.Q) ||
                        GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed ||
                        GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed ||
                        GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed ||
                        GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                    {
                        // exit if player pushes Q or B once the delay is over
                        if (Game1.tempotouche == 0)
                        {
                            Game1.combo = 0; Game1.combop = 0;
                            Game1.score = 0;
                            Game1.raz();
                            Game1.echelle = 0;
                            Game1.gamepause = 150;
                            Game1.level = 1;
                            Game1.etat_loading = 1;
                            Game1.gamestate = 1;
                        }
                    }
                    // The countdown runs after the key test. At tempotouche 1 a press is still
                    // ignored, and only the next update, at 0, accepts it.
                    if (Game1.tempotouche > 0)
                    {
                        Game1.tempotouche--;
                    }
                }


                // Both calls sit inside the state 10 block, so in any other state this component
                // updates neither Game1.audio nor its base.
                Game1.audio.Update();
                base.Update(gameTime);
            }
            
        }

        /// <summary>
        /// Releases at most one rock per call, into the first free slot among 1 to 24, and advances
        /// the shared spin angle. The level 1 update calls it on every frame during a quake. The
        /// test for exactly 1 means other quake values shake the layers without adding rocks. A new
        /// rock gets a random x, a speed V of 7 plus a random amount, and a random S that picks its
        /// image.
        /// </summary>
        public void debris_ajout() // falling debris
        {
            if (Game1.tremblement == 1)
            {
                effetangle += 0.1f;
                for (int i = 1; i < 25; i++)
                {
                    if (Game1.debris[i].N == 0)
                    {
                        Game1.debris[i].N = 1;
                        Game1.debris[i].X = Game1.MyRandom.NextValue(1200 );
                        // Random negative start heights mean that rocks released on consecutive
                        // updates reach the top edge at different times instead of in one row.
                        Game1.debris[i].Y = -Game1.MyRandom.NextValue(500); 
                        Game1.debris[i].V = 7 + Game1.MyRandom.NextValue(15);
                        Game1.debris[i].S = Game1.MyRandom.NextValue(3);
                        return; // a debris is released per fraction of seconds (don't too much for speed loss)
                    }
                }
            }
        }
        /// <summary>
        /// SpriteBatch.Begin in Deferred mode draws in call order. Every later Draw call is
        /// painted over the earlier ones, so the order of the calls below sets the depth of each
        /// layer.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Paints only in play state 10; in every other state, including loading, this
            // component draws nothing. Each level opens backl1 with NonPremultiplied blending, so
            // the alpha byte of a tint colour fades the sprite directly, as the flicker, smoke and
            // beam alphas below do.
            if (Game1.gamestate == 10)
            {
                if (Game1.level == 1)
                {
                    // Level 1 order from back to front: background txtBg, a flickering txtBg3
                    // overlay, two mid layers at decory2, the lava and its smoke, the falling
                    // rocks, then the txtBg2 strip at decory3 and the txtBg4 strip at decory1.
                    // Those last two strips are drawn after the rocks, so they cover them.
                    backl1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll, Game1.decory1, 1280, 720), Color.White);                
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll+1280, Game1.decory1, 1280, 720), Color.White);
                    // The overlay alpha is rolled again for each tile on every frame. 125 +
                    // NextValue(40) gives 126 to 165 out of 255, so txtBg3 flickers between about
                    // half and two-thirds opacity, and the two tiles flicker independently.
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll, Game1.decory1, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)(125+level1_decor.MyRandomGenerator.NextValue(40))));
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll+1280, Game1.decory1, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)(125+level1_decor.MyRandomGenerator.NextValue(40))));
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll4, Game1.decory2, 1280, 500), Color.White); 
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll4+1280, Game1.decory2, 1280, 500), Color.White); 
                    backl1.Draw(Game1.txtBg6, new Rectangle(Game1.scroll5, Game1.decory2, 1280, 500), Color.White); 
                    backl1.Draw(Game1.txtBg6, new Rectangle(Game1.scroll5+1280, Game1.decory2, 1280, 500), Color.White); 

                    // The lava moves horizontally with scroll5, the same offset as the txtBg6
                    // layer, and vertically with effet1y, its wobbling surface height.
                    backl1.Draw(Game1.txteffet4, new Rectangle(Game1.scroll5, Game1.effet1y, 1280, 361), Color.White);

                    backl1.Draw(Game1.txteffet4, new Rectangle(Game1.scroll5+1280, Game1.effet1y, 1280, 361), Color.White);
                    for (int i = 1; i < 40; i++)
                    {
                        if (Game1.lava[i].N == 1)
                        {
                            // Each active puff is drawn as a square Z pixels a side with alpha V.
                            backl1.Draw(Game1.txteffet5, new Rectangle(Game1.lava[i].X, Game1.lava[i].Y, Game1.lava[i].Z, Game1.lava[i].Z), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.lava[i].V));
                        }
                    }

                    for (int i = 1; i < 25; i++)
                    {
                        // S picks the rock image. S 1 is drawn rotated by the shared effetangle
                        // about its point (65, 45); S 2 and S 3 are drawn unrotated at fixed sizes
                        // of 95 × 84 and 30 × 31. The 0.5 layer depth has no effect in Deferred
                        // mode, where call order alone decides which sprite covers which.
                        if (Game1.debris[i].S == 1)
                        {
                            backl1.Draw(Game1.txteffet1, new Vector2(Game1.debris[i].X, Game1.debris[i].Y), null, Color.White, effetangle, new Vector2(65f, 45f), 1f, SpriteEffects.None, 0.5f);
                        }
                        if (Game1.debris[i].S == 2)
                        {
                            backl1.Draw(Game1.txteffet2, new Rectangle(Game1.debris[i].X, Game1.debris[i].Y, 95, 84), Color.White);
                        }
                        if (Game1.debris[i].S == 3)
                        {
                            backl1.Draw(Game1.txteffet3, new Rectangle(Game1.debris[i].X, Game1.debris[i].Y, 30, 31), Color.White);

                        }
                    }                    

                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll3, Game1.decory3, 1280, 200), Color.White);                     
                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll3+1280, Game1.decory3, 1280, 200), Color.White); 
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.scroll3, Game1.decory1,1280,200), Color.White);
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.scroll3 + 1280, Game1.decory1, 1280, 200), Color.White); 
                    backl1.End();
                }
                if (Game1.level == 2)
                {
                    backl1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    // The whole city scene is drawn only while bigville is outside -1280..0. While
                    // the passing-city overlay covers that range, only the overlay below is drawn.
                    if (Game1.bigville > 0 || Game1.bigville < -1280)
                    {
                        backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll, 0, 1280, 411), Color.White);
                        backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll + 1280, 0, 1280, 411), Color.White);

                        // The back layer txteffet7 is drawn once fixed at x 0 and twice scrolling
                        // with scroll6, 20 pixels lower, so the moving copies pass over the fixed
                        // one.
                        backl1.Draw(Game1.txteffet7, new Rectangle(0, 100, 1280, 240), Color.White);
                        backl1.Draw(Game1.txteffet7, new Rectangle(Game1.scroll6, 120, 1280, 240), Color.White);
                        backl1.Draw(Game1.txteffet7, new Rectangle(Game1.scroll6 + 1280, 120, 1280, 240), Color.White);

                        backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll4, 0, 1280, 720), Color.White);
                        backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll4+1280, 0, 1280, 720), Color.White);                    
                        // All three beams use txtBg4, rotated about the texture point (200, 1400)
                        // and placed at their projox position. The first uses angleprojo and the
                        // second -angleprojo, so they swing in opposite directions. The third uses
                        // angleprojo2, which has half the swing, and a fainter alpha of 105
                        // instead of 205.
                        backl1.Draw(Game1.txtBg4, new Vector2(Game1.projox, 620f), null, new Color((byte)255, (byte)255, (byte)255, (byte)205), angleprojo, new Vector2(200f, 1400f), 1f, SpriteEffects.None, 0.5f);
                        if (Game1.hugeship == 1)
                        {
                            backl1.Draw(Game1.txtbig1b, new Rectangle(Game1.hugeshipy, -50, 1350, 384), Color.White);
                        }

                        backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll5, 50, 1280, 720), Color.White);                    
                        backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll5+1280, 50, 1280, 720), Color.White);
                        backl1.Draw(Game1.txtBg4, new Vector2(Game1.projox2, 820f), null, new Color((byte)255, (byte)255, (byte)255, (byte)205), -angleprojo, new Vector2(200f, 1400f), 1f, SpriteEffects.None, 0.5f);
                        for (int i = 1; i < 15; i++)
                        {
                            // Slot-8 enemies are drawn here, between scenery layers, at their own
                            // width Z1 and height Z2, so the city layers drawn after them cover
                            // them.
                            if (Game1.enemi8[i].N == 1)
                            {
                                backl1.Draw(Game1.txtenemy8, new Rectangle(Game1.enemi8[i].X, Game1.enemi8[i].Y, Game1.enemi8[i].Z1, Game1.enemi8[i].Z2), Color.White);
                            }
                        }
                        backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll3, 120, 1280, 720), Color.White);                      
                        backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll3+1280, 120, 1280, 720), Color.White);
  

                        backl1.Draw(Game1.txteffet1, new Rectangle(Game1.effet1y, 280, 1280, 400), Color.White);                    
                        backl1.Draw(Game1.txteffet1, new Rectangle(Game1.effet1y+1280, 280, 1280, 400), Color.White);

                        // The billboard source cell is 130 × 110 at column pubF and row pubF2; for
                        // example, pubF 3 and pubF2 2 read from (390, 220). The cell is stretched
                        // to 219 × 195 on screen. It rides the effet1y layer 1043 pixels from the
                        // left edge of the tile, and the second copy does the same on the next
                        // tile.
                        backl1.Draw(Game1.txteffet9, new Rectangle(Game1.effet1y + 1043, 315, 219, 195), new Rectangle(Game1.pubF * 130, Game1.pubF2 * 110, 130, 110), Color.White);
                        backl1.Draw(Game1.txteffet9, new Rectangle(Game1.effet1y + 1043+1280, 315, 219, 195), new Rectangle(Game1.pubF * 130, Game1.pubF2 * 110, 130, 110), Color.White);
  
                        backl1.Draw(Game1.txtBg6, new Rectangle(Game1.scroll2, 250, 1280, 500), Color.White);                    
                        backl1.Draw(Game1.txtBg6, new Rectangle(Game1.scroll2+1280, 250, 1280, 500), Color.White);
                        backl1.Draw(Game1.txtBg4, new Vector2(Game1.projox3, 850f), null, new Color((byte)255, (byte)255, (byte)255, (byte)105), angleprojo2, new Vector2(200f, 1400f), 1f, SpriteEffects.None, 0.5f);
                        // Cars are drawn in the order third, second, first. The first car, on the
                        // txteffet5 image at 99 × 41, therefore covers the other two where they
                        // overlap.
                        backl1.Draw(Game1.txteffet6, new Rectangle(voiturex3, voiturey3, 69, 35), Color.White);
                        backl1.Draw(Game1.txteffet6, new Rectangle(voiturex2, voiturey2, 69, 35), Color.White);
                        backl1.Draw(Game1.txteffet5, new Rectangle(voiturex, voiturey, 99, 41), Color.White);
                        backl1.Draw(Game1.txteffet2, new Rectangle(Game1.effet2y, 50, 1280, 900), Color.White);   
                        backl1.Draw(Game1.txteffet2, new Rectangle(Game1.effet2y+1280, 50, 1280, 900), Color.White);
                    
                        for (int i = 1; i < 80; i++)
                        {
                            if (Game1.pluie[i].N == 1)
                            {
                                backl1.Draw(Game1.txteffet3, new Rectangle(Game1.pluie[i].X, Game1.pluie[i].Y, 15, (int)Game1.pluie[i].I), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.pluie[i].F));
                                backl1.Draw(Game1.txteffet4, new Rectangle( Game1.pluie[i].X, (int)Game1.pluie[i].T, 25, 25 ), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.pluie[i].F));
                            }
                        }

                        // The satelite flag gates all 14 slots at once. No per-slot test is made
                        // here, so every slot is drawn at its stored position while the flag is 1.
                        for (int i = 1; i < 15; i++)
                        {
                            if (Game1.satelite == 1)
                            {
                                backl1.Draw(Game1.txtsat, new Rectangle(Game1.sat[i].X, Game1.sat[i].Y, 70, 70), Color.White);
                            }
                        }
                    }

                    // The passing-city overlay is drawn last, so whenever goville is above 0 it
                    // covers everything drawn before it in this batch.
                    if (Game1.goville > 0)
                    {
                        backl1.Draw(Game1.txteffet8, new Rectangle(Game1.bigville, 0, 1280, 720), Color.White);
                        backl1.Draw(Game1.txteffet8, new Rectangle(Game1.bigville+1280, 0, 1280, 720), Color.White);
                    }
                    backl1.End();
                }
                if (Game1.level == 3)
                {
                    // Six layers share the decory1 height and are drawn back to front, each tiled
                    // twice; the offsets come from the level 3 Update in matching speed order.
                    backl1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll, Game1.decory1, 1280, 720), Color.White);                
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll + 1280, Game1.decory1, 1280, 720), Color.White);

                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll2, Game1.decory1, 1280, 720), Color.White); 
                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll2 + 1280, Game1.decory1, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll4, Game1.decory1, 1280, 720), Color.White); 
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll4 + 1280, Game1.decory1, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.scroll5, Game1.decory1, 1280, 720), Color.White); 
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.scroll5 + 1280, Game1.decory1, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll3, Game1.decory1, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll3 + 1280, Game1.decory1, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg6, new Rectangle(Game1.effet1y, Game1.decory1, 1280, 720), Color.White); 
                    backl1.Draw(Game1.txtBg6, new Rectangle(Game1.effet1y + 1280, Game1.decory1, 1280, 720), Color.White);
                    backl1.End();
                }
                if (Game1.level == 4)
                {
                    backl1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    // Fifteen 50-pixel bands of txtBg run from y 0 to 700 with mirrored speeds.
                    // The band at y 350 uses multis1, at 1 pixel per update. Each band further up
                    // or down uses the next faster offset, up to multis8 at 14 pixels per update
                    // for the bands at y 0 and y 700. The last band reaches y 750, past the
                    // 720-pixel screen.
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis8, 0, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis8+1280, 0, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis7, 50, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis7 + 1280, 50, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis6, 100, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis6 + 1280, 100, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis5, 150, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis5 + 1280, 150, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis4, 200, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis4 + 1280, 200, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis3, 250, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis3 + 1280, 250, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis2, 300, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis2 + 1280, 300, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis1, 350, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis1 + 1280, 350, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis2, 400, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis2 + 1280, 400, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis3, 450, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis3 + 1280, 450, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis4, 500, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis4 + 1280, 500, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis5, 550, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis5 + 1280, 550, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis6, 600, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis6 + 1280, 600, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis7, 650, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis7 + 1280, 650, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis8, 700, 1280, 50), Color.White);
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.multis8 + 1280, 700, 1280, 50), Color.White);
              
                    // The same txtBg4 layer, moved by multis9, is drawn at y 479 before the
                    // multis10 layer and again at y 589 after it. The upper copy is partly hidden
                    // behind that layer; the lower copy covers it.
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.multis9, 479, 1280, 361), Color.White);
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.multis9+1280, 479, 1280, 361), Color.White);

                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.multis10, 0, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.multis10 + 1280, 0, 1280, 720), Color.White);
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.multis9, 589, 1280, 361), Color.White);
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.multis9 + 1280, 589, 1280, 361), Color.White);

                    // txtBg5 is drawn 140 pixels left of and 50 pixels above heroxy. Its size is
                    // 350 × 50 plus a new random amount on every frame, so it jitters around the
                    // hero.
                    backl1.Draw(Game1.txtBg5, new Rectangle(((int)Game1.heroxy.X) - 140, ((int)Game1.heroxy.Y) - 50, 350 + Game1.MyRandom.NextValue(10), 50 + Game1.MyRandom.NextValue(10)), Color.White);
                    
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.multis11, 601, 1280, 119), Color.White);                    
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.multis11 + 1280, 601, 1280, 119), Color.White);
                    // As in level 2, the satelite flag alone decides whether all 14 slots are
                    // drawn.
                    for (int i = 1; i < 15; i++)
                    {
                        if (Game1.satelite == 1)
                        {
                            backl1.Draw(Game1.txtsat, new Rectangle(Game1.sat[i].X, Game1.sat[i].Y, 70, 70), Color.White);
                        }
                    }
                    // The marker slides right from x 500 by echelle / 22 with integer division; an
                    // echelle of 3500 places it at 500 + 159 = 659, inside the bar drawn from 484.
                    backl1.Draw(Game1.txteffet8, new Rectangle(484, 580, 328, 57), Color.White);
                    backl1.Draw(Game1.txteffet9, new Rectangle(500 + (Game1.echelle/22), 604, 20, 13), Color.White);

                    backl1.End();
                }
                if (Game1.level == 5)
                {
                    backl1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    // The panels txtBg, txtBg2 and txtBg3 sit at scroll, scroll + 1280 and scroll
                    // + 2560. As scroll falls to -2560, the view pans across all three without
                    // repeating.
                    backl1.Draw(Game1.txtBg, new Rectangle(Game1.scroll, 0, 1280, 720), Color.White);                
                    backl1.Draw(Game1.txtBg2, new Rectangle(Game1.scroll+1280, 0, 1280, 720), Color.White);                   
                    backl1.Draw(Game1.txtBg3, new Rectangle(Game1.scroll+2560, 0, 1280, 720), Color.White);                   
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll3, 0, 1280, 720), Color.White);                   
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll3+1280, 0, 1280, 720), Color.White);  
                    // This layer is drawn at alpha 105, so the panels behind it stay visible
                    // through it.
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.scroll2, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)105)); 
                    backl1.Draw(Game1.txtBg4, new Rectangle(Game1.scroll2+1280, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)105));
           
                    // The ship is drawn after the backdrop but before the two lower layers, so
                    // those layers pass in front of it. Once bigshipfinaly reaches 720, it is no
                    // longer drawn.
                    if (Game1.bigshipfinaly < 720)
                    {
                       backl1.Draw(Game1.txteffet2, new Rectangle(Game1.bigshipfinalx, Game1.bigshipfinaly, 1259, 900), Color.White);
                    }
                    
                    backl1.Draw(Game1.txtBg6, new Rectangle(Game1.scroll4, 300, 1280, 521), Color.White);                   
                    backl1.Draw(Game1.txtBg6, new Rectangle(Game1.scroll4+1280, 300, 1280, 521), Color.White);                   
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll5, 500, 1280, 521), Color.White);                   
                    backl1.Draw(Game1.txtBg5, new Rectangle(Game1.scroll5+1280, 500, 1280, 521), Color.White);
                    
                    for (int i = 1; i < 10; i++)
                    {
                        if (Game1.fumspace[i].N == 1)
                        {
                            // Clouds rotate by the shared Game1.anglefumspace about the sprite
                            // point (128, 128) and are drawn at alpha 155.
                            backl1.Draw(Game1.txteffet1, new Vector2(Game1.fumspace[i].X, Game1.fumspace[i].Y), null, new Color((byte)255, (byte)255, (byte)255, (byte)155), Game1.anglefumspace, new Vector2(128f, 128f), Vector2.One, SpriteEffects.None, 0.5f);
                        }
                    }
                    backl1.End();

                    // Stars use Game1.starsprite after backl1.End, so they are painted over every
                    // level 5 layer. Each star is a 1 × 1 rectangle of txtstarsprite at (stars[i,
                    // 1], stars[i, 2]).
                    Game1.starsprite.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    for (int i = 1; i < 250; i++)
                    {
                       Game1.starsprite.Draw(Game1.txtstarsprite, new Rectangle(Game1.stars[i, 1], Game1.stars[i ,2], 1, 1), Color.White);
                    }
                    Game1.starsprite.End();

                }
                if (Game1.level == 6)
                {
                    backl1.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    // The background stays fixed. txtBg2 at y scroll and txtBg3 720 pixels below
                    // it form one 1440-pixel column that moves up. At scroll 720 the column starts
                    // below the screen, at 0 txtBg2 fills the screen, at -720 txtBg3 does, and at
                    // -1440 both are above the top edge.
                    backl1.Draw(Game1.txtBg, new Rectangle(0, 0, 1280, 720), Color.White);                
                    backl1.Draw(Game1.txtBg2, new Rectangle(0, Game1.scroll, 1280, 720), Color.White);                   
                    backl1.Draw(Game1.txtBg3, new Rectangle(0, Game1.scroll+720, 1280, 720), Color.White);                   
                    // The logo is pinned to the top-right corner at 200 × 45 and does not scroll
                    // with the credits.
                    backl1.Draw(Game1.txteffet2, new Rectangle(1080, 0, 200, 45), Color.White);
                    backl1.End();

                    // As in level 5, stars go through a second batch after backl1.End, so they are
                    // painted over the background, credits and logo.
                    Game1.starsprite.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    for (int i = 1; i < 250; i++)
                    {
                       Game1.starsprite.Draw(Game1.txtstarsprite, new Rectangle(Game1.stars[i, 1], Game1.stars[i, 2], 1, 1), Color.White);
                    }
                    Game1.starsprite.End();
                }
            }
        }
    }
}
