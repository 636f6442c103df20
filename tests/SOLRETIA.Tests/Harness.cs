using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SOLRETIA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLRETIA.Tests
{
    /// <summary>
    /// The game as the program runs it, with its loop stepped by the tests: each frame runs
    /// Game1.Update and Game1.Draw with a chosen elapsed time.
    /// </summary>
    public class TestGame : Game1
    {
        TimeSpan total;

        public void step(double milliseconds)
        {
            TimeSpan elapsed = TimeSpan.FromMilliseconds(milliseconds);
            total += elapsed;
            GameTime time = new GameTime(total, elapsed);
            Update(time);
            Draw(time);
        }
    }

    /// <summary>
    /// One game per test run, on one thread (MonoGame binds to the first thread that touches it).
    /// Keyboard and mouse input come through the game's own replay path: each frame appends one
    /// "x y mask" line to Globals.replay_file before the frame runs.
    /// </summary>
    public static class Harness
    {
        public const int ESCAPE = 1, I = 2, UP = 4, DOWN = 8, LEFT = 16, RIGHT = 32, ENTER = 64, RCLICK = 128, LCLICK = 256;

        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static TestGame game;
        static StreamWriter replay;
        static IntPtr pad;
        public static int x = 640, y = 360;

        [DllImport("libc")]
        static extern int setenv(string name, string value, int overwrite);
        [DllImport("libSDL2-2.0.so.0")]
        static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("libSDL2-2.0.so.0")]
        static extern void SDL_JoystickUpdate();

        [ModuleInitializer]
        internal static void start()
        {
            // OpenAL's null backend, for machines without a sound card.
            setenv("ALSOFT_DRIVERS", "null", 0);
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void run(Action<TestGame> test)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (game == null)
                            create();
                        test(game);
                    }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                error.Throw();
        }

        static void create()
        {
            string file = Path.Combine(Path.GetTempPath(), "solretia-replay-" + Environment.ProcessId + ".txt");
            replay = new StreamWriter(file, false);
            replay.AutoFlush = true;
            Globals.replay_file = file;
            Globals.InReplayMode = true;
            IsolatedStorageCleaner.clear();
            game = new TestGame();
            replay.WriteLine("640 360 0");
            game.RunOneFrame();
            // What start-up loaded is kept from here on, as when the first chapter loads.
            Globals.tm.unload_textures();
            pump();
            pad = SDL_JoystickOpen(0);
        }

        /// <summary>
        /// Lets MonoGame handle SDL's events, so the stand-in's virtual pad is registered.
        /// </summary>
        public static void pump()
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            object platform = typeof(Game).GetProperty("Platform", flags)?.GetValue(game) ?? typeof(Game).GetField("Platform", flags).GetValue(game);
            platform.GetType().GetMethod("SdlRunLoop", flags).Invoke(platform, null);
        }

        public static void frame(int mask = 0, double milliseconds = 1000.0 / 60)
        {
            replay.WriteLine(x + " " + y + " " + mask);
            game.step(milliseconds);
        }

        public static void frames(int count, double milliseconds = 1000.0 / 60)
        {
            for (int i = 0; i < count; i++)
                frame(0, milliseconds);
        }

        /// <summary>A key or button held for one frame and released the next.</summary>
        public static void press(int mask)
        {
            frame(mask);
            frame(0);
        }

        /// <summary>A left click: the game acts on the release.</summary>
        public static void click(int at_x, int at_y)
        {
            x = at_x;
            y = at_y;
            frame(0);
            frame(LCLICK);
            frame(0);
        }

        /// <summary>
        /// A pad button of the stand-in's virtual controller, up for a frame, then down for one (the
        /// stand-in lets it go at the end of that frame).
        /// </summary>
        public static void pad_press(Buttons button)
        {
            int id = button == Buttons.A ? 0 : button == Buttons.B ? 1 : button == Buttons.X ? 2 : button == Buttons.Y ? 3 : 6;
            frame(0);
            SDL_JoystickSetVirtualButton(pad, id, 1);
            SDL_JoystickUpdate();
            frame(0);
        }

        /// <summary>
        /// Plays the current cut scene to its end with frames of the given length; fails if it does
        /// not end within 400 seconds.
        /// </summary>
        public static void play_scene(double milliseconds = 50)
        {
            for (int i = 0; i < 400000 / milliseconds && Game1.current_state == Game1.cutscene_state; i++)
                frame(0, milliseconds);
            Assert.NotSame(Game1.cutscene_state, Game1.current_state);
        }

        /// <summary>
        /// Answers the next "Attention" box with a key, from another process as a player would.
        /// </summary>
        public static Process answer_box(string key)
        {
            // The box's name is UTF-8 only, which xdotool's search does not read, so xwininfo finds it.
            string find = "xwininfo -root -tree | awk '/\"Attention\":/ {print $1; exit}'";
            return Process.Start("sh", new[] { "-c", "for i in $(seq 100); do id=$(" + find + "); if [ -n \"$id\" ]; then sleep 0.5; exec xdotool key --window $id --delay 100 " + key + "; fi; sleep 0.1; done; exit 1" });
        }

        /// <summary>
        /// A new session's state: story flags off, the trial on, an empty inventory, the grab
        /// cursor, and the rooms LoadContent makes built anew.
        /// </summary>
        public static void fresh()
        {
            foreach (FieldInfo flag in typeof(Globals).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (flag.FieldType == typeof(bool) && flag.Name != "InReplayMode")
                    flag.SetValue(null, false);
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = true;
            Game1.gaddafi_bathroom = new Room(Room.ID.gaddafi_toilet);
            Game1.bar = new Room(Room.ID.bar);
            Game1.wilson_bedroom = new Room(Room.ID.wilson_bedroom);
            Globals.inventory = new Inventory();
            Controls.cursor.item = null;
            Controls.cursor.cursor_type = Cursor.Type.grab;
            IsolatedStorageCleaner.clear();
            Game1.current_state = Game1.gameplay_state;
        }

        static readonly FieldInfo should_exit = typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Whether the game has been asked to exit.</summary>
        public static bool exiting()
        {
            return (bool)should_exit.GetValue(game);
        }

        /// <summary>Takes an exit request back, so the run's one game goes on for the other tests.</summary>
        public static void not_exiting()
        {
            should_exit.SetValue(game, false);
        }
    }

    static class IsolatedStorageCleaner
    {
        public static void clear()
        {
            using (var isf = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
                if (isf.FileExists("savegame.xml"))
                    isf.DeleteFile("savegame.xml");
        }
    }
}
