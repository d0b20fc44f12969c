/*
 * Gives the tests one running copy of the game and ways to drive it. The constructor starts Game1
 * on a background thread and attaches a virtual SDL pad before Run. It then blocks until the title
 * menu stands. From then on, test threads act through Do and PixelAt, which hand work to the
 * Harness component on the game thread, and through SDL calls for input. Each Hold, Stick and Key
 * call waits three frames so the game sees the change. ToMenu and NewGame put the static Game1
 * state back to a known start, since every test shares the one game.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using LethalJudgment;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LethalJudgment.Tests
{
    /// <summary>
    /// Every test class marked with the "Game" collection receives this same GameFixture instance,
    /// so the game is built once. Tests run one at a time, as the assembly attribute above sets,
    /// because they all read and write the static Game1 fields.
    /// </summary>
    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }

    /// <summary>Virtual pad buttons, in the order of the mapping given to SDL.</summary>
    public enum Pad { A, B, X, Y, Back, Guide, Start, LeftStick, RightStick, LB, RB, Up, Down, Left, Right }

    /// <summary>
    /// Runs the real Game1, as Program does, on its own thread under Xvfb, with a virtual SDL
    /// game controller attached and keys pushed as SDL events. A component added before Run lets
    /// a test run code on the game thread between frames and count frames.
    /// </summary>
    public class GameFixture : IDisposable
    {
        /// <summary>
        /// Runs first in each Update (UpdateOrder -1, below the default 0) and last in each Draw
        /// (DrawOrder int.MaxValue). Queued actions therefore land before the game's own logic for
        /// that frame, and back-buffer reads see everything the other components drew.
        /// </summary>
        class Harness : DrawableGameComponent
        {
            /// <summary>
            /// Incremented on the game thread and read by test threads, hence the Interlocked
            /// increment.
            /// </summary>
            public int Frames;
            /// <summary>
            /// Filled by test threads and drained on the game thread; the concurrent queue allows
            /// both at once.
            /// </summary>
            public readonly ConcurrentQueue<Action> Actions = new ConcurrentQueue<Action>();
            /// <summary>
            /// One-shot callback: Draw swaps it out for null before invoking it, so it runs on a
            /// single frame only.
            /// </summary>
            public Action AfterDraw;
            public Harness(Game game) : base(game) { UpdateOrder = -1; DrawOrder = int.MaxValue; }
            public override void Update(GameTime gameTime)
            {
                Action a;
                while (Actions.TryDequeue(out a)) a();
                Interlocked.Increment(ref Frames);
            }
            public override void Draw(GameTime gameTime)
            {
                Interlocked.Exchange(ref AfterDraw, null)?.Invoke();
            }
        }

        public Game1 Game;
        Harness harness;
        Thread thread;
        IntPtr joystick;
        /// <summary>
        /// Exception from building or running the game; Check rethrows it on the test thread.
        /// </summary>
        Exception crash;
        /// <summary>
        /// Set when the game thread ends, either after Run returns or after a crash.
        /// </summary>
        public bool Exited;
        /// <summary>
        /// Counts Exiting events, refused ones included, so a test can see that a quit was asked
        /// for.
        /// </summary>
        public int ExitRequests;
        bool allowExit;

        public GameFixture() { EnsureRunning(); }

        void EnsureRunning()
        {
            var ready = new ManualResetEventSlim();
            // ready is set before Run so the constructor doesn't wait on the game loop. It is also
            // set on a crash so the wait never blocks forever.
            thread = new Thread(() =>
            {
                try
                {
                    Game = new Game1();
                    harness = new Harness(Game);
                    Game.Components.Add(harness);
                    // The pad is already attached when the game loop starts reading input.
                    AttachPad();
                    // Quitting is counted, and refused until the fixture ends: one game serves every test.
                    Game.Exiting += (s, e) => { ExitRequests++; e.Cancel = !allowExit; };
                    ready.Set();
                    Game.Run();
                    Game.Dispose();
                }
                catch (Exception e) { crash = e; ready.Set(); }
                Exited = true;
            });
            // Background, so a game that never stops can't keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            Check();
            // Waits up to 60 s for the intro to reach the title menu with its slide-in done
            // (pausedebut 0).
            WaitUntil(() => Game1.gamestate == 1 && Game1.pausedebut == 0, 60);
        }

        void Check()
        {
            if (crash != null) throw new Exception("the game crashed", crash);
        }

        public int Frames { get { return harness.Frames; } }

        /// <summary>Runs a on the game thread before the next frame's components.</summary>
        public void Do(Action a)
        {
            var done = new ManualResetEventSlim();
            Exception e = null;
            // The wrapper catches the action's exception so the game loop keeps running, and it
            // sets done either way.
            harness.Actions.Enqueue(() => { try { a(); } catch (Exception x) { e = x; } done.Set(); });
            // Polls every 10 ms so a crash or an exit ends the wait with an exception instead of a
            // hang.
            while (!done.Wait(10)) { Check(); if (Exited) throw new Exception("game exited"); }
            if (e != null) throw new Exception("action failed", e);
        }

        /// <summary>The colour at (x, y) of the next frame, once every component has drawn it.</summary>
        public Color PixelAt(int x, int y)
        {
            var pixel = new Color[1];
            var done = new ManualResetEventSlim();
            // Reads one pixel of the back buffer from the last Draw of the next frame, after every
            // other component has drawn.
            harness.AfterDraw = () => { Game.GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), pixel, 0, 1); done.Set(); };
            while (!done.Wait(10)) Check();
            return pixel[0];
        }

        public void WaitFrames(int n)
        {
            // Example: at Frames 100, WaitFrames(3) returns once Frames reaches 103. It also
            // returns if the game has exited, within a 30 s limit.
            int end = Frames + n;
            WaitUntil(() => Frames >= end || Exited, 30);
        }

        public void WaitUntil(Func<bool> condition, double seconds = 30)
        {
            var limit = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                Check();
                // Past the limit the test fails through an assertion rather than waiting on.
                Assert.True(DateTime.UtcNow < limit, "timed out waiting");
                Thread.Sleep(1);
            }
        }

        // ---- input ----
        const string SDL = "libSDL2-2.0.so.0";
        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] static extern Guid SDL_JoystickGetDeviceGUID(int index);
        [DllImport(SDL)] static extern void SDL_JoystickGetGUIDString(Guid guid, byte[] buf, int size);
        [DllImport(SDL)] static extern int SDL_GameControllerAddMapping(string mapping);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int index);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(SDL)] static extern int SDL_PushEvent(ref KeyEvent e);

        /// <summary>
        /// Laid out as SDL's keyboard event: type at 0, state at 12, scancode at 16 and key symbol
        /// at 20. It is padded to the 56-byte size of SDL_Event so SDL_PushEvent copies a whole
        /// event.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 56)]
        struct KeyEvent
        {
            [FieldOffset(0)] public uint Type;
            [FieldOffset(12)] public byte State;
            [FieldOffset(16)] public int Scancode;
            [FieldOffset(20)] public int Sym;
        }

        void AttachPad()
        {
            // 6 axes and 15 buttons with no hats, matching the mapping below: a0..a5 and b0..b14.
            int index = SDL_JoystickAttachVirtual(2, 6, 15, 0);
            // Room for the 32 hex digits of the GUID string plus the terminating zero.
            var buf = new byte[33];
            SDL_JoystickGetGUIDString(SDL_JoystickGetDeviceGUID(index), buf, buf.Length);
            string guid = System.Text.Encoding.ASCII.GetString(buf).TrimEnd('\0');
            // Buttons b0..b14 follow the order of the Pad enum, so (int)Pad is the SDL button
            // index that Hold sets.
            SDL_GameControllerAddMapping(guid + ",Virtual,a:b0,b:b1,x:b2,y:b3,back:b4,guide:b5,start:b6,leftstick:b7,rightstick:b8,leftshoulder:b9,rightshoulder:b10,dpup:b11,dpdown:b12,dpleft:b13,dpright:b14,leftx:a0,lefty:a1,rightx:a2,righty:a3,lefttrigger:a4,righttrigger:a5,");
            joystick = SDL_JoystickOpen(index);
        }

        public void Hold(Pad button, bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, (int)button, (byte)(down ? 1 : 0));
            // Three frames let the game read the new button state before the caller goes on.
            WaitFrames(3);
        }

        /// <summary>Left stick, x and y from -1 to 1 (SDL's y grows downward).</summary>
        public void Stick(float x, float y)
        {
            // The input range -1..1 scales to the stick's short range: x = 1 gives 32767 and x =
            // -1 gives -32767.
            SDL_JoystickSetVirtualAxis(joystick, 0, (short)(x * 32767));
            SDL_JoystickSetVirtualAxis(joystick, 1, (short)(y * 32767));
            WaitFrames(3);
        }

        public void Tap(Pad button)
        {
            // Down for three frames, then up for three, so one press spans at least three game
            // frames.
            Hold(button, true);
            Hold(button, false);
        }

        public void Key(Keys key, bool down)
        {
            int sym, scancode;
            switch (key)
            {
                // Key symbols and SDL scancodes for the only keys the tests use; any other key
                // throws.
                case Keys.Enter: sym = 13; scancode = 40; break;
                case Keys.Space: sym = 32; scancode = 44; break;
                case Keys.Escape: sym = 27; scancode = 41; break;
                case Keys.P: sym = 'p'; scancode = 19; break;
                case Keys.Q: sym = 'q'; scancode = 20; break;
                default: throw new ArgumentException(key.ToString());
            }
            // 0x300 is pushed for a press and 0x301 for a release, with State set to 1 or 0 to
            // match.
            var e = new KeyEvent { Type = down ? 0x300u : 0x301u, State = (byte)(down ? 1 : 0), Scancode = scancode, Sym = sym };
            SDL_PushEvent(ref e);
            WaitFrames(3);
        }

        public void TapKey(Keys key)
        {
            Key(key, true);
            Key(key, false);
        }

        /// <summary>Back to the title menu, as a pause-quit leaves it, with every input released.</summary>
        public void ToMenu()
        {
            // Released without waiting; the three frames of the Stick call let the game see all of
            // it.
            for (int b = 0; b < 15; b++) SDL_JoystickSetVirtualButton(joystick, b, 0);
            Stick(0, 0);
            Do(() =>
            {
                // Runs on the game thread between frames, so no Update sees a half-done reset.
                Game1.raz();
                Game1.score = 0; Game1.combo = 0; Game1.combop = 0;
                Game1.echelle = 0; Game1.echelle_generale = 0;
                Game1.confirm = 0; Game1.confirm_pause = 0;
                Game1.level = 1; Game1.gamepause = 0; Game1.tempotouche = 0;
                // etat_loading 1 makes the menu restart the intro music and then set it back to 0.
                Game1.etat_loading = 1;
                Game1.gamestate = 1;
                // Restores the trial mode that Load in PlayTests turns off.
                Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = true;
            });
            // Returns once the menu has restarted its music and finished the slide-in, the point
            // at which Start is taken.
            WaitUntil(() => Game1.etat_loading == 0 && Game1.pausedebut == 0);
        }

        /// <summary>From the menu, Start on the pad: level 1 loaded and playing.</summary>
        public void NewGame()
        {
            ToMenu();
            Tap(Pad.Start);
            WaitUntil(() => Game1.gamestate == 10 && Game1.level == 1);
        }

        public void Dispose()
        {
            // Lets the Exiting handler stop cancelling, so the Exit below ends Run.
            allowExit = true;
            // Failures are ignored because the game may already be gone.
            if (!Exited) { try { Do(() => Game.Exit()); } catch { } }
            // Waits at most 5 s; the thread is a background one either way.
            thread?.Join(5000);
        }
    }
}
