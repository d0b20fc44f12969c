/*
 * Runs the game's top-level XNA loop: it sets up a 1280x720 vsynced window, the audio banks, three
 * particle systems and five drawable components (menu, decor, enemies, hero, weapons), and keeps
 * nearly all gameplay state in public static fields that those components read and write. Each
 * Update reads every gamepad and the keyboard for the quit-confirm flow, the help overlay and the
 * start of a new game, then ticks down shared counters before base.Update runs the components. The
 * collision helpers test one target against every live player projectile, consume the projectile
 * that hits and record its kind in typetouche. raz returns that shared state to its start values
 * and runs before every new game.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace LethalJudgment
{
  /// <summary>
  /// Hosts the shared state and the helpers that the components use; it does no gameplay drawing of
  /// its own beyond clearing the screen.
  /// </summary>
  public class Game1 : Microsoft.Xna.Framework.Game
  {
    /// <summary>
    /// Equals the number of values in the State enum below.
    /// </summary>
    private const int NumStates = 2;
    private const float TimeBetweenExplosions = 0.5f;
    private const float TimeBetweenSmokePlumePuffs = 0.5f;
    /// <summary>
    /// Component instances created in Initialize and registered in Components, so XNA updates and
    /// draws them after Game1's own Update and Draw logic.
    /// </summary>
    private menu menugo;
    private LethalJudgment.heroic herogo;
    private level1_decor lvl1decor;
    private weapon weapons;
    private Enemy enemyclass;
    private GraphicsDeviceManager graphics;
    protected BlendState spriteBlendMode;
    public static Random Random;

    /// <summary>
    /// Stays false here, so PreparingDeviceSettings always asks for a 24-bit depth buffer.
    /// </summary>
    private bool enableDrawScaling = false;
    private SpriteBatch spriteBatch;
    public static Vector2 lastMouseLocation;

    /// <summary>
    /// Static so any component can emit explosion or smoke particles without holding a reference to
    /// the game; all three are created and registered in Initialize.
    /// </summary>
    public static ExplosionParticleSystem explosion;
    public static ExplosionSmokeParticleSystem smoke;
    public static SmokeParticleSystem smokemini;

    public SpriteBatch SpriteBatch
    {
      get { return spriteBatch; }
    }

    //Les structures de données
    #region Les structures de données
    public struct bulletstruct
    {
      /// <summary>
      /// Across these record types N acts as the slot's live flag: the collision helpers only test
      /// entries whose N is 1, and raz writes 0 to free a slot.
      /// </summary>
      public int N;
      public int X;
      public int Y;
      public int S;
      public int V;
    }
    public struct bullet4d
    {
      public int N;
      public int X1;
      public int Y1;
      public int X2;
      public int Y2;
      public int X3;
      public int Y3;
      public int X4;
      public int Y4;
      public int R1;
      public int R2;
      public int R3;
      public int R4;
    }
    public struct ammo
    {
      /// <summary>
      /// X and Y are the top-left corner that the collision helpers use, with the weapon texture's
      /// width and height, to build the projectile's hit rectangle.
      /// </summary>
      public int N;
      public int X;
      public int Y;
    }
    public struct ene1
    {
      /// <summary>
      /// N is the live flag that raz clears; for enemi9 and enemi10 raz also zeroes R.
      /// </summary>
      public int N;
      public int X;
      public int Y; 
      public int V;
      public int S;
      public int T;
      public int R;
      public int Z1;
      public int Z2;
    }
    public struct big
    {
      /// <summary>
      /// Also used for single objects (bonus_shield, barre) as well as the arrays big1, big2,
      /// enemi16 and debristab; raz frees them through N.
      /// </summary>
      public int N;
      public int X;
      public int Y;
      public int V;
      public int VV;
      public int TP;
      public int TO;
    } 
    public struct impacto
    {
      public int N;
      public int X;
      public int Y;
      public float I;
      public float T;
      public int F;
      public int V;
    }
    public struct effect_struct
    {
      /// <summary>
      /// N is the live flag raz clears for lava and bloodyball.
      /// </summary>
      public int N;
      public int X;
      public int Y;
      public int Z;
      public int V;
      public int VV;
      public int VVV;
    }

    /// <summary>
    /// Two named values, matching NumStates.
    /// </summary>
    private enum State
    {
      Explosions,
      SmokePlume
    }

    /// <summary>
    /// Keeps its own Random, created once in the static constructor, separate from the random field
    /// used by RandomBetween.
    /// </summary>
    public static class MyRandom
    {
      private static Random rnd;

      static MyRandom()
      {
        rnd = new Random();
      }

      // Returns a value between 1 and max
      public static int NextValue(int max)
      {
        // Random.Next(0, max) yields 0 to max-1, so adding 1 gives 1 to max; for max 6 the result
        // is 1 to 6, max 0 gives 1, and a negative max throws ArgumentOutOfRangeException.
        return rnd.Next(0, max) + 1;
      }
    }
    #endregion

    #region Les données

    public static Rectangle sourceRectimpact;
    /// <summary>
    /// LoadContent sets this to a 45x43 rectangle at the origin.
    /// </summary>
    public static Rectangle destinationRectimpact;
    public static int echelle;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtshield2;

    public static Microsoft.Xna.Framework.Color[] heroData;

    /// <summary>
    /// Hero position; the megabombe hit area is placed relative to it and raz moves it to (0, 200).
    /// </summary>
    public static Vector2 heroxy = new Vector2(25, 25);

    public static int transpa = 0;
    public static int transpa2 = 0;
    /// <summary>
    /// raz resets all five of these to -600 and transpahd to 255, matching these initializers.
    /// </summary>
    public static int hdx = -600;
    public static int hdx2 = -600;
    public static int hdx3 = -600;
    public static int hdx4 = -600;
    public static int hdx5 = -600;
    public static int transpahd = 255;
    public static int transpalogo = 0;
    public static int ballotempo = 0;
    /// <summary>
    /// raz sets this to 1680, not 1280, and raz runs before every new game, so gameplay starts from
    /// 1680.
    /// </summary>
    public static int balldepart = 1280;
    public static int ball = 0;
    /// <summary>
    /// Rewritten every Update: 1 while any of the four pads holds Y in gamestate 1, otherwise 0, so
    /// it only holds for the frames the button is down.
    /// </summary>
    public static int affichecom = 0;
    public static int bloodystop = 0;

    public static float timer = 0;
    public static float interval = 20;
    public static int frameCount = 25;
    public static int currentFrame = 0;

    public static int gameover = 0;
    public static int echelle_generale = 0;
    public static int vibration = 0;
    public static int warning = 0;
    public static int warningv = 0;
    public static int intro = 0;
    public static int level = 1;
    /// <summary>
    /// Update only handles Back, Y, B, A, Start and Enter while this is 1; starting a game moves it
    /// to 40.
    /// </summary>
    public static int gamestate = 0;
    public static int effet3;

    public static int scroll = 0;
    public static int scroll2 = 0;
    public static int scroll3 = 0;
    public static int scroll4 = 0;
    public static int scroll5 = 0;
    public static int scroll6 = 0;

    public static int scrollp = 0;
    public static int scrollp2 = 0;

    /// <summary>
    /// Set to 1 whenever a new game starts, alongside level 1 and gamestate 40.
    /// </summary>
    public static int etat_loading = 1;
    /// <summary>
    /// The Enter key only starts a game while this is 0.
    /// </summary>
    public static int tempotouche = 0;
    public static int zoom_traine = 120;
    public static int score = 0;
    public static string scorep = "";
    /// <summary>
    /// raz sets this to 20, not 50.
    /// </summary>
    public static int panely = 50;
    /// <summary>
    /// raz restores 91 at the start of each game.
    /// </summary>
    public static int nblife = 91;
    public static int lifetemp = 0;
    public static int typearme = 0;

    /// <summary>
    /// Quit-confirmation flag: Back raises it, B clears it, and A while it is 1 exits the game;
    /// Start is ignored while it is 1.
    /// </summary>
    public static int confirm = 0;
    /// <summary>
    /// While 1, both collision helpers treat a 480x480 square around the hero as a hit,
    /// rate-limited by bigfirep.
    /// </summary>
    public static int megabombe = 0;
    /// <summary>
    /// raz restores 2 at each new game.
    /// </summary>
    public static int megabombenb = 2;
    public static int megabombetime = 60;

    public static int tremblement = 0;
    public static int posipro = 10;

    /// <summary>
    /// Written by the collision helpers to say what hit: 1 balle, 2 balle2, 3 balleb, 4 ballec, 14
    /// balle2b, 5 balle2c, 6 balle2d, 7 balle2e, 8 bigfire, 9 laser, 10 to 12 biglaser1 to 3, 13
    /// megabombe.
    /// </summary>
    public static int typetouche = 0;
    public static int decory1 = 0;
    public static int decory2 = 220;
    public static int decory3 = 520;

    public static int combo = 0;
    public static int combop = 0;
    /// <summary>
    /// Start on a gamepad is ignored unless this is 0.
    /// </summary>
    public static int pausedebut = 0;

    public static int multis1 = 0;
    public static int multis2 = 0;
    public static int multis3 = 0;
    public static int multis4 = 0;
    public static int multis5 = 0;
    public static int multis6 = 0;
    public static int multis7 = 0;
    public static int multis8 = 0;
    public static int multis9 = 0;
    public static int multis10 = 0;
    public static int multis11 = 0;

    /// <summary>
    /// Update decrements this by one per call until it reaches 0.
    /// </summary>
    public static int toucheshi = 0;
    /// <summary>
    /// 350 rows of three integers, with a matching 350-entry starsv array.
    /// </summary>
    public static int[,] stars = new int[350, 3];
    public static int[] starsv = new int[350];

    /// <summary>
    /// 100 slots each; raz frees slots 1 to 99, leaving slot 0 untouched.
    /// </summary>
    public static bulletstruct[] bullet = new bulletstruct[100];
    public static bullet4d[] bullet2 = new bullet4d[100];

    /// <summary>
    /// raz frees slots 1 to 59 of both 60-slot arrays.
    /// </summary>
    public static effect_struct[] bloodyball = new effect_struct[60];
    public static big[] debristab = new big[60];

    public static double circle = 0.0;
    public static int ballo = 0;
    public static int bloodyy = 720;
    public static float anglee16 = 0;
    public static float angleshield = 0;
    public static float anglefumspace = 0;
    public static int bigshipfinalx = 0;
    public static int bigshipfinaly = 0;
    public static int bigshipfinalp = 0;
    public static int tempoyfume = 0;
    /// <summary>
    /// raz sets this and bonus_shield.N back to 0.
    /// </summary>
    public static int shield = 0;
    public static int shieldpause = 0;
    public static int touchepause = 0;
    public static Microsoft.Xna.Framework.Graphics.SpriteBatch starsprite;
    public static Microsoft.Xna.Framework.Graphics.SpriteBatch panel;
    public static Microsoft.Xna.Framework.Graphics.SpriteBatch panellife;
    public static Microsoft.Xna.Framework.Graphics.SpriteBatch life;
    public static Microsoft.Xna.Framework.Graphics.SpriteBatch getready;
    public static Microsoft.Xna.Framework.Graphics.Texture2D splash;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtshi;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtshield;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtco;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtshieldbonus;
    public static Microsoft.Xna.Framework.Color[] shieldData;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbgames;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txttexte;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtgetready;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtlevelpre;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtBg;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtBg2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtBg3;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtBg4;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtBg5;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtBg6;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet1;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet3;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet4;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet5;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet6;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet7;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet8;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet9;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txteffet10;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbande;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbande2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtprogress;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtgameover;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbbutton;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtwarning;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtcleared;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbloody;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbloody_balls;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtprojo_ship;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtsat;

    public static Microsoft.Xna.Framework.Color[] satData1;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtloading;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbarre1;

    public static Microsoft.Xna.Framework.Color[] barreData1;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbarre2;

    public static Microsoft.Xna.Framework.Color[] barreData2;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbarre3;

    public static Microsoft.Xna.Framework.Color[] barreData3;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtmenunew;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss_ext1;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss_ext2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss_ext3;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss_hit;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss_tir;
    /// <summary>
    /// Not reset by raz.
    /// </summary>
    public static int laserit = 0;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtboss_impact;
    public static Microsoft.Xna.Framework.Color[] bossData;

    public static Microsoft.Xna.Framework.Color[] bossDatatir;

    /// <summary>
    /// 21 slots per projectile kind, but the collision scans and raz only touch indices 1 to 19.
    /// </summary>
    public static ammo[] balle = new ammo[21];
    public static ammo[] balle2 = new ammo[21];
    public static ammo[] balleb = new ammo[21];
    public static ammo[] ballec = new ammo[21];
    public static ammo[] balle2b = new ammo[21];
    public static ammo[] balle2c = new ammo[21];
    public static ammo[] balle2d = new ammo[21];
    public static ammo[] balle2e = new ammo[21];

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtammoenemy;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtammoenemy2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy1;

    public static Microsoft.Xna.Framework.Color[] alienData1;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy2;

    public static Microsoft.Xna.Framework.Color[] alienData2;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy3;

    public static Microsoft.Xna.Framework.Color[] alienData3;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy4;

    public static Microsoft.Xna.Framework.Color[] alienData4;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy5;

    public static Microsoft.Xna.Framework.Color[] alienData5;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy6;

    public static Microsoft.Xna.Framework.Color[] alienData6;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy7;

    public static Microsoft.Xna.Framework.Color[] alienData7;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy8;

    public static Microsoft.Xna.Framework.Color[] alienData8;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy9;

    public static Microsoft.Xna.Framework.Color[] alienData9;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy10;

    public static Microsoft.Xna.Framework.Color[] alienData10;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy11;

    public static Microsoft.Xna.Framework.Color[] alienData11;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy12;

    public static Microsoft.Xna.Framework.Color[] alienData12;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy13;

    public static Microsoft.Xna.Framework.Color[] alienData13;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy13b;

    public static Microsoft.Xna.Framework.Color[] alienData13b;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy14;

    public static Microsoft.Xna.Framework.Color[] alienData14;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy15;

    public static Microsoft.Xna.Framework.Color[] alienData15;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy16;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtenemy16b;

    public static Microsoft.Xna.Framework.Color[] alienData16;

    /// <summary>
    /// Enemy pools of differing sizes; raz frees each over its own index range, for example 1 to 14
    /// for enemi1 and 1 to 99 for enemi6.
    /// </summary>
    public static ene1[] enemi1 = new ene1[15];
    public static ene1[] enemi2 = new ene1[15];
    public static ene1[] enemi3 = new ene1[10];
    public static ene1[] enemi4 = new ene1[15];
    public static ene1[] enemi5 = new ene1[15];
    public static ene1[] enemi6 = new ene1[100];
    public static ene1[] enemi7 = new ene1[15];
    public static ene1[] enemi8 = new ene1[15];
    public static ene1[] enemi9 = new ene1[8];
    public static ene1[] enemi10 = new ene1[8];
    public static ene1[] enemi12 = new ene1[50];
    public static ene1[] enemi13 = new ene1[10];
    public static ene1[] enemi13b = new ene1[10];
    public static ene1[] bulle1 = new ene1[20];
    public static ene1[] bulle2 = new ene1[20];
    public static ene1[] bulle3 = new ene1[20];
    public static ene1[] minerouge = new ene1[100];

    /// <summary>
    /// Ten slots, all freed by raz from index 0.
    /// </summary>
    public static big[] enemi16 = new big[10];

    public static ene1[] asteroid = new ene1[50];
    public static ene1[] debris = new ene1[50];
    public static ene1[] cinquante = new ene1[20];
    public static effect_struct[] lava = new effect_struct[40];
    public static impacto[] impact = new impacto[25];
    public static impacto[] impactlaser = new impacto[25];
    public static impacto[] pluie = new impacto[80];

    public static ammo[] fumspace = new ammo[10];

    public static ammo[] sat = new ammo[15];
    public static int satelite = 0;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris1;

    public static Microsoft.Xna.Framework.Color[] debrisData1;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris2;

    public static Microsoft.Xna.Framework.Color[] debrisData2;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris3;

    public static Microsoft.Xna.Framework.Color[] debrisData3;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris4;

    public static Microsoft.Xna.Framework.Color[] debrisData4;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris5;

    public static Microsoft.Xna.Framework.Color[] debrisData5;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris6;

    public static Microsoft.Xna.Framework.Color[] debrisData6;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtdebris7;

    public static Microsoft.Xna.Framework.Color[] debrisData7;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbig1;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbig1b;

    /// <summary>
    /// Three slots; raz frees them together with the two slots of big2 in one loop.
    /// </summary>
    public static big[] big1 = new big[3];

    public static Microsoft.Xna.Framework.Color[] bigData1;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbig2b;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtbig2;

    public static Microsoft.Xna.Framework.Color[] bigData2;

    public static Microsoft.Xna.Framework.Color[] bigData2b;

    public static big[] big2 = new big[2];

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtheroplane;
    public static Microsoft.Xna.Framework.Graphics.Texture2D manette;
    public static Microsoft.Xna.Framework.Graphics.Texture2D pause;
    public static int confirm_pause = 0;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtstarsprite;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme1;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme1b;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme1c;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme1d;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme2b;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme2c;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme2d;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme2e;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme3;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme3b;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtarme3c;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtlevel;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtmegabombe;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtmegabombe2;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtmegabombe3;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtmegabombe4;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtmegabombe5;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtcombo;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtcinq;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtsate;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtpourtour;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtpowerup;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtpowerupz;
    /// <summary>
    /// raz returns each weapon power level to 1.
    /// </summary>
    public static int arme1_power = 1;
    public static int arme2_power = 1;
    public static int arme3_power = 1;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtonde;

    public static Microsoft.Xna.Framework.Graphics.Texture2D txtconfirm;
    public static Microsoft.Xna.Framework.Graphics.Texture2D txtconfirm2;
    public static float onder = 0;
    public static int onde = 0;
    public static int crea_ennemi = 0;
    public static int projox = 100;
    public static int projox2 = 300;
    public static int projox3 = 500;
    public static int powerup = 0;
    public static int powerupx = 0;
    public static int powerupy = 0;
    public static int powerupr = 0;
    public static int powerupt = 0;
    public static int powerupz = 0;
    public static int powerupzv = 255;
    public static int powerupzz = 128;
    public static int powerupzx = 0;
    public static int powerupzy = 0;
    public static int getzx = 242;
    public static int getzy = 340;
    public static int getzz1 = 796;
    public static int getzz2 = 138;
    public static int hugeship = 0;
    /// <summary>
    /// raz sets this to -1350, so play starts from that value rather than -385.
    /// </summary>
    public static int hugeshipy = -385;
    public static float pubT = 0;
    public static int pubF = 0;
    public static int pubF2 = 0;
    public static int pubF0 = 0;
    public static int pubpause = 0;
    public static int boss = 0;
    public static int bossx = 1280;
    public static int bossy = 200;
    /// <summary>
    /// raz restores 200 and puts the boss back at (1280, 200).
    /// </summary>
    public static int bosslife = 200;
    
    public static int boss_tirv = 0;
    public static int bosstir = 0;
    public static int bosstirx = 0;
    public static int bosstiry = 0;
    public static int impact1 = 0;
    public static int impact2 = 0;
    public static int impact3 = 0;
    public static int pausealien5 = 0;
    public static int pausealien = 0;
    public static int pausescroll = 0;
    public static int effet1y = 0;
    public static int effet2y = 720;
    public static int bigville = 1281;
    public static int goville = 0;
    public static int bande = 0;
    public static int bandev = 0;
    public static int bandey = 0;
    public static int satex = 0;
    public static int satey = 0;
    public static int satey2 = 0;
    public static int effet10y = 720;
    public static int malfunc = 0;
    public static int pausefinaldecor = 0;

    public static int biglaser1 = 0;
    public static int biglaser1x = 0;
    public static int biglaser1y = 0;
    public static int biglaser2 = 0;
    public static int biglaser2x = 0;
    public static int biglaser2y = 0;
    public static int biglaser3 = 0;
    public static int biglaser3x = 0;
    public static int biglaser3y = 0;

    /// <summary>
    /// bigfire == 1 makes the collision helpers test a projectile at (bigfirex, bigfirey); bigfirep
    /// is a hit cooldown shared with laser, biglaser3 and megabombe, set to 5 on a hit and lowered
    /// by one per Update.
    /// </summary>
    public static int bigfire = 0;
    public static int bigfirex = 0;
    public static int bigfirey = 0;
    public static int bigfirep = 0;

    /// <summary>
    /// While laser is 1, the collision helpers test a projectile at (laserx, lasery) sized by
    /// txtarme3.
    /// </summary>
    public static int laser = 0;
    public static int laserx = 0;
    public static int lasery = 0;
    public static int laserz = 0;

    public static int bosslaser = 0;
    public static int bosslasert = 0;
    public static int bosslaserx = 0;
    public static int bosslasery = 0;
    public static int bosslasertempo = 0;

    public static int missile = 0;
    public static int missilex = 0;
    public static int missiley = 0;
    public static int missilep = 0;



    public static Microsoft.Xna.Framework.Graphics.Texture2D txtimpact;

    public static Microsoft.Xna.Framework.Color[] arme1Data;

    public static Microsoft.Xna.Framework.Color[] arme2Data;

    public static Microsoft.Xna.Framework.Color[] arme1bData;

    public static Microsoft.Xna.Framework.Color[] arme1cData;

    public static Microsoft.Xna.Framework.Color[] arme1dData;

    public static Microsoft.Xna.Framework.Color[] arme2bData;

    public static Microsoft.Xna.Framework.Color[] arme2cData;

    public static Microsoft.Xna.Framework.Color[] arme2dData;

    public static Microsoft.Xna.Framework.Color[] arme2eData;

    public static Microsoft.Xna.Framework.Color[] arme3Data;

    public static Microsoft.Xna.Framework.Color[] arme3bData;

    public static Microsoft.Xna.Framework.Color[] arme3cData;

    /// <summary>
    /// Single records; raz clears only their N flags.
    /// </summary>
    public static big bonus_shield = new big();
    public static big barre = new big();

    public static Microsoft.Xna.Framework.Color[] powerupData;

    public static Microsoft.Xna.Framework.Color[] megabombeData;

    /// <summary>
    /// Ten entries but Initialize fills only indices 1 to 6, leaving 0 and 7 to 9 null.
    /// </summary>
    public static string[] nom_level = new string[10];

    /// <summary>
    /// Created in Initialize from the XACT project, wave bank and sound bank under Content\audio.
    /// </summary>
    public static Microsoft.Xna.Framework.Audio.AudioEngine audio;
    public static Microsoft.Xna.Framework.Audio.WaveBank wave;
    public static Microsoft.Xna.Framework.Audio.SoundBank sound;
    /// <summary>
    /// Starts null and is not assigned here; raz calls Stop on it, so a cue must be assigned before
    /// raz runs or it throws NullReferenceException.
    /// </summary>
    public static Microsoft.Xna.Framework.Audio.Cue musique = null;

    public static int viewbgames = 0;
    public static int textey = 720;
    public static int pausetexte = 0;
    public static int viewtexte = 255;

    /// <summary>
    /// Set to whichever pad pressed Start to begin the current game; the Enter key leaves it
    /// unchanged.
    /// </summary>
    public static PlayerIndex controllingPlayer = PlayerIndex.One;

    public static int levelgetv = 255;
    public static int fadebonus = 255;

    #endregion

    #region Voids initiales (draw,load,update...)

    /// <summary>
    /// Set to 15 when a game starts; the Back, B, A and Start handling only act while it is 0.
    /// </summary>
    public static int gamepause = 0;

    /// <summary>
    /// Asks for a 1280x720 back buffer with vsync and turns off fixed time steps, so Update runs
    /// once per drawn frame and every per-Update counter in this class advances at the display
    /// rate.
    /// </summary>
    public Game1()
    {
      graphics = new GraphicsDeviceManager(this);
      Content.RootDirectory = "Content";

      // Affichage en 1280x720
      graphics.PreferredBackBufferHeight = 720;
      graphics.PreferredBackBufferWidth = 1280;
      graphics.SynchronizeWithVerticalRetrace = true;
      // The handler runs when the device is being created, before the presentation parameters are
      // applied.
      graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PreparingDeviceSettings);

      IsFixedTimeStep = false;
    }

    private void PreparingDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
    {
      // With enableDrawScaling false this always picks Depth24.
      e.GraphicsDeviceInformation.PresentationParameters.DepthStencilFormat = enableDrawScaling ? DepthFormat.None : DepthFormat.Depth24;
    }

    /// <summary>
    /// Builds audio first, then registers particle systems, game components and the gamer services
    /// component, and creates the sprite batch before base.Initialize, which initializes the
    /// registered components and then calls LoadContent.
    /// </summary>
    protected override void Initialize()
    {
      #region Les gestionnaires audios
      //Le constructeur audio. c'est la base c'est ça qui teste si le dossier audio existe.
      audio = new Microsoft.Xna.Framework.Audio.AudioEngine(@"Content\audio\lethalhd.xgs");
      //Charge le banc principal.
      wave = new Microsoft.Xna.Framework.Audio.WaveBank(audio, @"Content\audio\Wave Bank.xwb");

      //Charge le banc sonore.
      sound = new Microsoft.Xna.Framework.Audio.SoundBank(audio, @"Content\audio\Sound Bank.xsb");
      #endregion

      #region Les gestionnaires de particules
      // Each particle system is also added to Components so the framework updates and draws it
      // every frame.
      explosion = new ExplosionParticleSystem(this, 10);
      Components.Add(explosion); // Add the explosion component to the collection

      smoke = new ExplosionSmokeParticleSystem(this, 15);
      Components.Add(smoke); // Add the smoke component to the collection

      smokemini = new SmokeParticleSystem(this, 15);
      Components.Add(smokemini); // Add the smoke component to the collection
      #endregion

      #region Les gestionnaires de classes (classe,drawable,update)
      // Each component receives the game, the shared content manager and the graphics manager.
      menugo = new menu(this, Content, graphics);
      this.Components.Add(menugo);

      lvl1decor = new level1_decor(this, Content, graphics);
      this.Components.Add(lvl1decor);

      enemyclass = new Enemy(this, Content, graphics);
      this.Components.Add(enemyclass);

      herogo = new LethalJudgment.heroic(this, Content, graphics);
      this.Components.Add(herogo);

      weapons = new weapon(this, Content, graphics);
      this.Components.Add(weapons);
      #endregion

      #region les noms de niveaux
      // Level titles indexed by level number, starting from 1.
      nom_level[1] = "Level 1 : Inside the dark caverns";
      nom_level[2] = "Level 2 : Dark city";
      nom_level[3] = "Level 3 : Inferno";
      nom_level[4] = "Level 4 : Mode survival ON";
      nom_level[5] = "Level 5 : The final destination";
      nom_level[6] = "WELL DONE PLAYER! YOU KICK ALIENS BACK!";
      #endregion


      // Create a component to give us signed-in gamers. We usually create and
      // add this component in the constructor, but it can also be added here
      // if the services will not be used in the constructor.
      Components.Add(new GamerServicesComponent(this));

      // Uses the graphics device that already exists at this point in Initialize.
      spriteBatch = new SpriteBatch(graphics.GraphicsDevice);

      // Must stay last so the components added above are initialized.
      base.Initialize();
    }

    /// <summary>
    /// LoadContent will be called once per game and is the place to load
    /// all of your content.
    /// </summary>
    /// 
    //Méthode visiblement facultative
    protected override void LoadContent()
    {
      // Sets the 45x43 destination rectangle that the impact field names suggest; the source
      // rectangle is not set here.
      destinationRectimpact = new Rectangle(0, 0, 45, 43);
    }

    /// <summary>
    /// UnloadContent will be called once per game and is the place to unload
    /// all content.
    /// </summary>
    protected override void UnloadContent()
    {

    }

    #endregion

    #region Update

    /// <summary>
    /// Allows the game to run logic such as updating the world,
    /// checking for collisions, gathering input, and playing audio.
    /// </summary>
    /// <param name="gameTime">Provides a snapshot of timing values.</param>
    protected override void Update(GameTime gameTime)
    {
      // Loop variable for the Start scan below.
      PlayerIndex playerIndex;
        // Back on any of the four pads opens the quit confirmation, but only in gamestate 1 and
        // while gamepause is 0.
        if (GamePad.GetState(PlayerIndex.Two).Buttons.Back == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed
          || GamePad.GetState(PlayerIndex.Three).Buttons.Back == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.Back == ButtonState.Pressed)
        {
          if (gamestate == 1 && gamepause == 0)
          {
            confirm = 1;
          }
        }

        // The help overlay flag follows the Y button frame by frame; it is forced to 0 whenever
        // gamestate is not 1.
        if ((GamePad.GetState(PlayerIndex.Two).Buttons.Y == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.Y == ButtonState.Pressed
          || GamePad.GetState(PlayerIndex.Three).Buttons.Y == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.Y == ButtonState.Pressed)
          && gamestate == 1)
        {
          affichecom = 1;
        }
        else
        {
          affichecom = 0;
        }

        // B cancels a pending quit confirmation.
        if (GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed
          || GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
        {
          if (gamestate == 1 && gamepause == 0&&confirm==1)
          {
            confirm = 0;
          }
        }
        // Because Back is checked first in the same Update, pressing Back and A together on one
        // frame sets confirm to 1 and then exits immediately.
        if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed
          || GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)
        {
          if (gamestate == 1 && gamepause == 0 && confirm == 1)
          {
            this.Exit();
          }
        }

        // Permet d'éteindre le jeu avec le bouton Esc.
        if (Keyboard.GetState().IsKeyDown(Keys.Escape))
          this.Exit();

        // Pads are scanned from One to Four; after the first pad starts a game gamestate is 40, so
        // a later pad pressing Start on the same frame fails the check and the lowest-numbered pad
        // wins control.
        for (playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four;
        playerIndex++)
        {

            // Start lance une nouvelle partie depuis le menu.
            if (Microsoft.Xna.Framework.Input.GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed
              && gamestate == 1 && gamepause == 0 && confirm == 0 && pausedebut == 0)
            {
                // raz runs before the new values are set, so these assignments win over anything
                // raz resets.
                raz();
                echelle_generale = 0;
                gamepause = 15;
                level = 1;
                etat_loading = 1;
                // Leaving gamestate 1 also stops the Back, A, B, Y and Start handling until it
                // returns to 1.
                gamestate = 40;
                controllingPlayer = playerIndex;
            }
        }

        //Permet de faire recommencer le jeau au tout début :D
        if (Keyboard.GetState().IsKeyDown(Keys.Enter) && tempotouche == 0 && gamestate == 1)
        {
          // Same start sequence as a gamepad Start, but gated on tempotouche instead of confirm
          // and pausedebut, and it keeps the previous controllingPlayer.
          raz();
          echelle_generale = 0;
          gamepause = 15;
          level = 1;
          etat_loading = 1;
          gamestate = 40;
        }

        #region trucs
        // Counts the shared weapon hit cooldown down to 0; a hit sets it to 5, so the cooldown
        // lasts five Update calls.
        if (bigfirep > 0)
          bigfirep--;

        // While bande is 1, bandey grows by 60 per Update; starting from raz's -250 it passes 720
        // after 17 updates, which clears bande.
        if (bande == 1)
        {
          bandey += 60;
          if (bandey > 720)
            bande = 0;

          // bandev drops by 4 only while above 10, so from 50 it goes 46, 42 and on to 10 and then
          // stays.
          if (bandev > 10)
            bandev -= 4;
        }


        // Vibration counts down per Update; once at 0, every Update writes zero vibration to all
        // four pads.
        if (vibration > 0)
        {
          vibration--;
        }
        else
        {
          GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
          GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
          GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
          GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);
        }


        // Counts down to 0 and stays there.
        if (toucheshi > 0)
          toucheshi--;
        #endregion

        // Runs the registered components after the input and counters above have been handled for
        // this frame.
        base.Update(gameTime);
    }
    #endregion

    #region random

    /// <summary>
    /// Shared by RandomBetween and RandomBetweenInt, separate from MyRandom's generator.
    /// </summary>
    static Random random = new Random();
    /// <summary>
    /// Scales NextDouble, which lies in [0, 1), onto the span; for min 2 and max 5 a draw of 0.5
    /// gives 3.5, and the result never reaches max.
    /// </summary>
    public static float RandomBetween(float min, float max)
    {
      return min + (float)random.NextDouble() * (max - min);

    }

    /// <summary>
    /// Returns min up to max-1; for (3, 7) the result is 3 to 6, and when max is not above min it
    /// returns min without drawing a number.
    /// </summary>
    public static int RandomBetweenInt(int min, int max)
    {
      return min + (max > min ? random.Next(max - min) : 0);

    }

    #endregion

    /// <summary>
    /// This is called when the game should draw itself.
    /// </summary>
    /// <param name="gameTime">Provides a snapshot of timing values.</param>
    protected override void Draw(GameTime gameTime)
    {
      // Clears to black before base.Draw lets the components draw on top.
      GraphicsDevice.Clear(Color.Black);
      base.Draw(gameTime);
    }

    #region collision

    /// <summary>
    /// Tests one target rectangle against every live player projectile and returns true on the
    /// first hit, so one call consumes at most one projectile. Plain bullets use a bounding-box
    /// test only, while bigfire and the three big lasers use per-pixel tests against dataA, which
    /// must hold rectangleA's pixels row by row. Slot z is checked across all eight bullet arrays
    /// before slot z+1, and typetouche records the kind that hit.
    /// </summary>
    public static bool IntersectPixelsWeapons(Rectangle rectangleA, Color[] dataA)
    {
      for (int z = 1; z < 20; z++)
      {
        // A bullet that hits is freed at once by setting N to 0, so it cannot hit another target
        // later in the frame.
        if (balle[z].N == 1)//balle de type 1
        {
          Rectangle rectangleB = new Rectangle(balle[z].X, balle[z].Y, txtarme1.Width, txtarme1.Height);
          if (rectangleA.Intersects(rectangleB))
          {
            balle[z].N = 0;
            typetouche = 1;
            return true;
          }
        }

        if (balle2[z].N == 1)//balle de type 2
        {
          Rectangle rectangleC = new Rectangle(balle2[z].X, balle2[z].Y, txtarme2.Width, txtarme2.Height);
          if (rectangleA.Intersects(rectangleC))
          {
            balle2[z].N = 0;
            typetouche = 2;
            return true;
          }
        }

        if (balleb[z].N == 1)//balle de type 1b
        {
          Rectangle rectangleB = new Rectangle(balleb[z].X, balleb[z].Y, txtarme1b.Width, txtarme1b.Height);
          if (rectangleA.Intersects(rectangleB))
          {
            balleb[z].N = 0;
            typetouche = 3;
            return true;
          }
        }

        if (ballec[z].N == 1)//balle de type 1c
        {
          Rectangle rectangleB = new Rectangle(ballec[z].X, ballec[z].Y, txtarme1c.Width, txtarme1c.Height);
          if (rectangleA.Intersects(rectangleB))
          {
            ballec[z].N = 0;
            typetouche = 4;
            return true;
          }
        }

        if (balle2b[z].N == 1)//balle de type 2b
        {
          Rectangle rectangleC = new Rectangle(balle2b[z].X, balle2b[z].Y, txtarme2b.Width, txtarme2b.Height);
          if (rectangleA.Intersects(rectangleC))
          {
            balle2b[z].N = 0;
            typetouche = 14;
            return true;
          }
        }

        if (balle2c[z].N == 1)//balle de type 2c
        {
          Rectangle rectangleC = new Rectangle(balle2c[z].X, balle2c[z].Y, txtarme2c.Width, txtarme2c.Height);
          if (rectangleA.Intersects(rectangleC))
          {
            balle2c[z].N = 0;
            typetouche = 5;
            return true;
          }
        }

        if (balle2d[z].N == 1)//balle de type 2d
        {
          Rectangle rectangleC = new Rectangle(balle2d[z].X, balle2d[z].Y, txtarme2d.Width, txtarme2d.Height);
          if (rectangleA.Intersects(rectangleC))
          {
            balle2d[z].N = 0;
            typetouche = 6;
            return true;
          }
        }
        if (balle2e[z].N == 1)//balle de type 2e
        {
          Rectangle rectangleC = new Rectangle(balle2e[z].X, balle2e[z].Y, txtarme2e.Width, txtarme2e.Height);
          if (rectangleA.Intersects(rectangleC))
          {
            balle2e[z].N = 0;
            typetouche = 7;
            return true;
          }
        }
      }

      // bigfire is not consumed; a hit only starts the shared bigfirep cooldown, and a pixel
      // overlap during the cooldown returns nothing and lets the scan continue.
      if (bigfire == 1)
      {
        Rectangle rectangleD = new Rectangle(bigfirex, bigfirey, txtarme1d.Width, txtarme1d.Height);
        if (IntersectPixels(rectangleD, arme1dData, rectangleA, dataA)&&bigfirep==0)
        {
          bigfirep = 5;
          typetouche = 8;
          return true;
        }
      }

      // The laser uses a rectangle test only and, like bigfire, stays active and is limited by
      // bigfirep.
      if (laser == 1)
      {
        Rectangle rectangleD = new Rectangle(laserx, lasery, txtarme3.Width, txtarme3.Height);
        if (rectangleA.Intersects(rectangleD) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 9;
          return true;
        }
      }

      // biglaser1 and biglaser2 ignore the cooldown and are switched off by their first hit.
      if (biglaser1 == 1)
      {
        Rectangle rectangleD = new Rectangle(biglaser1x, biglaser1y, txtarme3b.Width, txtarme3b.Height);
        if (IntersectPixels(rectangleD, arme3bData, rectangleA, dataA))
        {
          biglaser1 = 0;
          typetouche = 10;
          return true;
        }
      }

      if (biglaser2 == 1)
      {
        Rectangle rectangleD = new Rectangle(biglaser2x, biglaser2y, txtarme3b.Width, txtarme3b.Height);
        if (IntersectPixels(rectangleD, arme3bData, rectangleA, dataA))
        {
          biglaser2 = 0;
          typetouche = 11;
          return true;
        }
      }

      // biglaser3, unlike the other two big lasers, stays active and uses the shared cooldown.
      if (biglaser3 == 1)
      {
        Rectangle rectangleD = new Rectangle(biglaser3x, biglaser3y, txtarme3c.Width, txtarme3c.Height);
        if (IntersectPixels(rectangleD, arme3cData, rectangleA, dataA) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 12;
          return true;
        }
      }

      if (megabombe == 1)
      {
        // A 480x480 square offset from the hero; with the hero at (400, 300) it spans x 210 to 690
        // and y 96 to 576. megabombe is not cleared by a hit.
        Rectangle rectangleP = new Rectangle((int)heroxy.X - 190, (int)heroxy.Y - 204, 480, 480);
        if (rectangleA.Intersects(rectangleP) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 13;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Same scan order, hit codes and consumption rules as IntersectPixelsWeapons, but every bullet
    /// and the laser are tested pixel by pixel against their own color arrays, so transparent
    /// corners of a large target do not register; megabombe is still a rectangle test.
    /// </summary>
    public static bool IntersectPixelsWeaponsBig(Rectangle rectangleA, Color[] dataA)
    {
      for (int z = 1; z < 20; z++)
      {
        if (balle[z].N == 1)//balle de type 1
        {
          Rectangle rectangleB = new Rectangle(balle[z].X, balle[z].Y, txtarme1.Width, txtarme1.Height);
          if (IntersectPixels(rectangleB, arme1Data, rectangleA, dataA))
          {
            balle[z].N = 0;
            typetouche = 1;
            return true;
          }
        }

        if (balle2[z].N == 1)//balle de type 2
        {
          Rectangle rectangleC = new Rectangle(balle2[z].X, balle2[z].Y, txtarme2.Width, txtarme2.Height);
          if (IntersectPixels(rectangleC, arme2Data, rectangleA, dataA))
          {
            balle2[z].N = 0;
            typetouche = 2;
            return true;
          }
        }

        if (balleb[z].N == 1)//balle de type 1b
        {
          Rectangle rectangleB = new Rectangle(balleb[z].X, balleb[z].Y, txtarme1b.Width, txtarme1b.Height);
          if (IntersectPixels(rectangleB, arme1bData, rectangleA, dataA))
          {
            balleb[z].N = 0;
            typetouche = 3;
            return true;
          }
        }

        if (ballec[z].N == 1)//balle de type 1c
        {
          Rectangle rectangleB = new Rectangle(ballec[z].X, ballec[z].Y, txtarme1c.Width, txtarme1c.Height);
          if (IntersectPixels(rectangleB, arme1cData, rectangleA, dataA))
          {
            ballec[z].N = 0;
            typetouche = 4;
            return true;
          }
        }

        if (balle2b[z].N == 1)//balle de type 2b
        {
          Rectangle rectangleC = new Rectangle(balle2b[z].X, balle2b[z].Y, txtarme2b.Width, txtarme2b.Height);
          if (IntersectPixels(rectangleC, arme2bData, rectangleA, dataA))
          {
            balle2b[z].N = 0;
            typetouche = 14;
            return true;
          }
        }

        if (balle2c[z].N == 1)//balle de type 2c
        {
          Rectangle rectangleC = new Rectangle(balle2c[z].X, balle2c[z].Y, txtarme2c.Width, txtarme2c.Height);
          if (IntersectPixels(rectangleC, arme2cData, rectangleA, dataA))
          {
            balle2c[z].N = 0;
            typetouche = 5;
            return true;
          }
        }

        if (balle2d[z].N == 1)//balle de type 2d
        {
          Rectangle rectangleC = new Rectangle(balle2d[z].X, balle2d[z].Y, txtarme2d.Width, txtarme2d.Height);
          if (IntersectPixels(rectangleC, arme2dData, rectangleA, dataA))
          {
            balle2d[z].N = 0;
            typetouche = 6;
            return true;
          }
        }
        if (balle2e[z].N == 1)//balle de type 2e
        {
          Rectangle rectangleC = new Rectangle(balle2e[z].X, balle2e[z].Y, txtarme2e.Width, txtarme2e.Height);
          if (IntersectPixels(rectangleC, arme2eData, rectangleA, dataA))
          {
            balle2e[z].N = 0;
            typetouche = 7;
            return true;
          }
        }
      }

      if (bigfire == 1)
      {
        Rectangle rectangleD = new Rectangle(bigfirex, bigfirey, txtarme1d.Width, txtarme1d.Height);
        if (IntersectPixels(rectangleD, arme1dData, rectangleA, dataA) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 8;
          return true;
        }
      }

      if (laser == 1)
      {
        Rectangle rectangleD = new Rectangle(laserx, lasery, txtarme3.Width, txtarme3.Height);
        if (IntersectPixels(rectangleD, arme3Data, rectangleA, dataA) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 9;
          return true;
        }
      }

      if (biglaser1 == 1)
      {
        Rectangle rectangleD = new Rectangle(biglaser1x, biglaser1y, txtarme3b.Width, txtarme3b.Height);
        if (IntersectPixels(rectangleD, arme3bData, rectangleA, dataA))
        {
          biglaser1 = 0;
          typetouche = 10;
          return true;
        }
      }

      if (biglaser2 == 1)
      {
        Rectangle rectangleD = new Rectangle(biglaser2x, biglaser2y, txtarme3b.Width, txtarme3b.Height);
        if (IntersectPixels(rectangleD, arme3bData, rectangleA, dataA))
        {
          biglaser2 = 0;
          typetouche = 11;
          return true;
        }
      }

      if (biglaser3 == 1)
      {
        Rectangle rectangleD = new Rectangle(biglaser3x, biglaser3y, txtarme3c.Width, txtarme3c.Height);
        if (IntersectPixels(rectangleD, arme3cData, rectangleA, dataA) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 12;
          return true;
        }
      }

      if (megabombe == 1)
      {
        Rectangle rectangleP = new Rectangle((int)heroxy.X - 190, (int)heroxy.Y - 204, 480, 480);
        if (rectangleA.Intersects(rectangleP) && bigfirep == 0)
        {
          bigfirep = 5;
          typetouche = 13;
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// Scans only the overlap of the two rectangles and reports true at the first pixel where both
    /// alphas are non-zero. Each data array must be row-major with length equal to its rectangle's
    /// width times height. If the rectangles do not overlap, top is at least bottom or left at
    /// least right, the loops never run and the result is false.
    /// </summary>
    public static bool IntersectPixels(Rectangle rectangleA, Color[] dataA, Rectangle rectangleB, Color[] dataB)
    {
      int top = Math.Max(rectangleA.Top, rectangleB.Top);
      int bottom = Math.Min(rectangleA.Bottom, rectangleB.Bottom);
      int left = Math.Max(rectangleA.Left, rectangleB.Left);
      int right = Math.Min(rectangleA.Right, rectangleB.Right);

      // For each single pixel in the intersecting rectangle
      for (int y = top; y < bottom; y++)
      {
        for (int x = left; x < right; x++)
        {
          // Get the color from each texture
          Color a = dataA[
              (x - rectangleA.Left) + (y - rectangleA.Top) * rectangleA.Width];
          Color b = dataB[
              (x - rectangleB.Left) + (y - rectangleB.Top) * rectangleB.Width];

          if (a.A != 0 && b.A != 0) // If both colors are not transparent (the alpha channel is not 0), then there is a collision
            return true;

        }
      }

      return false; // No intersection possible.
    }

    #endregion

    #region IntersectPixels with TRansformation

    /// <summary>
    /// Pixel collision for rotated or scaled sprites: every pixel of A is mapped into B's texture
    /// space and checked against B's pixel there. Cost grows with widthA times heightA whatever the
    /// overlap, so passing the smaller sprite as A keeps it cheaper. transformB must be invertible
    /// for Matrix.Invert to give a usable result.
    /// </summary>
    public static bool IntersectPixelsTR(Matrix transformA, int widthA, int heightA, Color[] dataA, Matrix transformB, int widthB, int heightB, Color[] dataB)
    {
      // Matrix that maps the space of A into the space of B
      Matrix aToB = transformA * Matrix.Invert(transformB);

      for (int yA = 0; yA < heightA; yA++)
      {
        for (int xA = 0; xA < widthA; xA++)
        {
          // Position of this pixel of A inside B, rounded to the nearest pixel
          Vector2 posInB = Vector2.Transform(new Vector2(xA, yA), aToB);
          int xB = (int)Math.Round(posInB.X);
          int yB = (int)Math.Round(posInB.Y);

          // Pixels of A that map outside B are skipped, so only true overlap can report a hit.
          if (0 <= xB && xB < widthB && 0 <= yB && yB < heightB)
          {
            Color colorA = dataA[xA + yA * widthA];
            Color colorB = dataB[xB + yB * widthB];

            // Both pixels are visible: collision
            if (colorA.A != 0 && colorB.A != 0)
              return true;
          }
        }
      }

      return false; // No intersection found.
    }

    #endregion

    #region raz
    /// <summary>
    /// Returns the shared game state to its start-of-game values: it nulls the per-level textures
    /// and their color arrays, frees every projectile, enemy and effect slot through its N flag,
    /// and stops the music. Several values it writes differ from the field initializers, and since
    /// raz runs before every new game those are the values play starts from.
    /// </summary>
    public static void raz()
    {
      pubT = 0;
      pubF = 0;
      pubF2 = 0;
      pubF0 = 0;
      pubpause = 0;
      pausefinaldecor = 0;
      txtbloody = null;
      txtbloody_balls = null;
      txtprojo_ship = null;
      txteffet1 = null;
      txteffet2 = null;
      txteffet3 = null;
      txteffet4 = null;
      txteffet5 = null;
      txteffet6 = null;
      txteffet7 = null;
      txteffet8 = null;
      txteffet9 = null;
      txteffet10 = null;
      txtenemy1 = null;
      txtenemy2 = null;
      txtenemy3 = null;
      txtenemy4 = null;
      txtenemy5 = null;
      txtenemy6 = null;
      txtenemy7 = null;
      txtenemy8 = null;
      txtenemy9 = null;
      txtenemy10 = null;
      txtenemy11 = null;
      txtenemy12 = null;
      txtenemy13 = null;
      txtenemy13b = null;
      txtenemy14 = null;
      txtenemy15 = null;
      txtenemy16 = null;
      txtenemy16b = null;
      txtdebris1 = null;
      txtdebris2 = null;
      txtdebris3 = null;
      txtdebris4 = null;
      txtdebris5 = null;
      txtdebris6 = null;
      txtdebris7 = null;
      txtbarre1 = null;
      txtbarre2 = null;
      txtbarre3 = null;
      barreData1 = null;
      barreData2 = null;
      barreData3 = null;
      alienData1 = null;
      alienData2 = null;
      alienData3 = null;
      alienData4 = null;
      alienData5 = null;
      alienData6 = null;
      alienData7 = null;
      alienData8 = null;
      alienData9 = null;
      alienData10 = null;
      alienData11 = null;
      alienData12 = null;
      alienData13 = null;
      alienData13b = null;
      alienData16 = null;
      debrisData1 = null;
      debrisData2 = null;
      debrisData3 = null;
      debrisData4 = null;
      debrisData5 = null;
      debrisData6 = null;
      debrisData7 = null;
      effet10y = 720;
      bonus_shield.N = 0;
      shield = 0;
      typearme = 0;
      ball = 0;
      bloodyy = 722;
      goville = 0;
      bigville = 1281;
      scroll6 = 0;
      hugeship = 0;
      hugeshipy = -1350;
      ballotempo = 0;
      balldepart = 1680;
      satelite = 0;
      warning = 0;
      bosslife = 200;
      boss = 0;
      bossx = 1280;
      bossy = 200;
      bosstir = 0;
      bosstirx = 0;
      bosstiry = 0;
      boss_tirv = 0;
      missile = 0;
      impact1 = 0;
      impact2 = 0;
      impact3 = 0;
      bande = 0;
      posipro = 10;
      vibration = 0;
      bandev = 0;
      gameover = 0;
      bandey = -250;
      transpa = 0;
      transpa2 = 0;
      hdx = -600;
      hdx2 = -600;
      hdx3 = -600;
      hdx4 = -600;
      hdx5 = -600;
      bigshipfinalx = 1300;
      bigshipfinaly = -200;
      transpahd = 255;
      transpalogo = 0;
      scroll = 0;
      tremblement = 0;
      bigfire = 0;

      // big1 has 3 slots and big2 has 2.
      for (int z = 0; z < 3; z++)
      {
        big1[z].N = 0;
        if (z < 2) big2[z].N = 0;
      }

      // Indices 1 to 19 only, the same range the collision helpers scan.
      for (int z = 1; z < 20; z++)
      {
        bulle1[z].N = 0;
        bulle2[z].N = 0;
        bulle3[z].N = 0;
        balle[z].N = 0;
        balleb[z].N = 0;
        ballec[z].N = 0;
        cinquante[z].N = 0;
      }

      // Frees lava slots 1 to 39 of 40.
      for (int z = 1; z < 40; z++)
        lava[z].N = 0;

      // These three pools are freed from index 0 through 49.
      for (int z = 0; z < 50; z++)
      {
        asteroid[z].N = 0;
        debris[z].N = 0;
        enemi12[z].N = 0;
      }

      for (int z = 1; z < 20; z++)
      {
        balle2[z].N = 0;
        balle2b[z].N = 0;
        balle2c[z].N = 0;
        balle2d[z].N = 0;
        balle2e[z].N = 0;
      }
      // Differs from the initializer of 50.
      panely = 20;
      nblife = 91;
      lifetemp = 0;
      echelle = 0;
      levelgetv = 255;
      arme1_power = 1;
      arme2_power = 1;
      arme3_power = 1;

      powerupz = 0;

      powerup = 0;
      getzx = 242;
      getzy = 330;
      getzz1 = 796;
      getzz2 = 138;
      megabombe = 0;
      megabombenb = 2;
      laser = 0;
      biglaser1 = 0;
      biglaser2 = 0;
      biglaser3 = 0;
      bosslaser = 0;
      bosslasert = 0;
      barre.N = 0;

      // AsAuthored lets the cue finish with the release behaviour set in the sound project rather
      // than cutting it off; musique must already hold a cue here.
      musique.Stop(AudioStopOptions.AsAuthored);

      // Indices 1 to 14 of the 15-slot pools.
      for (int z = 1; z < 15; z++)
      {
        enemi8[z].N = 0;
        enemi1[z].N = 0;
        enemi4[z].N = 0;
        enemi7[z].N = 0;
      }
      // Indices 1 to 9; enemi6 is freed again over its full range in the 100-slot loop below.
      for (int z = 1; z < 10; z++)
      {
        fumspace[z].N = 0;
        enemi13b[z].N = 0;
        enemi13[z].N = 0;
        enemi6[z].N = 0;
        enemi2[z].N = 0;
        enemi5[z].N = 0;
        enemi3[z].N = 0;
      }
      for (int z = 1; z < 25; z++)
      {
        impact[z].N = 0;
        impactlaser[z].N = 0;
      }

      for (int z = 1; z < 80; z++)
        pluie[z].N = 0;

      // enemi9 and enemi10 are freed from index 0, and their R field is also reset.
      for (int z = 0; z < 8; z++)
      {
        enemi9[z].N = 0; enemi9[z].R = 0;
        enemi10[z].N = 0; enemi10[z].R = 0;
      }
      for (int z = 0; z < 10; z++)
        enemi16[z].N = 0;
      for (int z = 1; z < 60; z++)
      {
        bloodyball[z].N = 0;
        debristab[z].N = 0;
      }
      // Covers slots 1 to 99 of the 100-slot pools, including enemi6 and minerouge.
      for (int z = 1; z < 100; z++)
      {
        bullet[z].N = 0;
        bullet2[z].N = 0;
        enemi6[z].N = 0;
        minerouge[z].N = 0;
      }
      effet1y = 0;
      effet2y = 720;
      bloodystop = 720;
      // Puts the hero back at the left edge, 200 pixels down.
      heroxy.X = 0;
      heroxy.Y = 200;
}
    #endregion

    }
}
