// STAND-IN: the Xbox 360 platform services that XNA 4.0 had and MonoGame lacks
// (Microsoft.Xna.Framework.GamerServices, .Net and .Storage), with only the members the game calls.
// The trial stays in force (unpaid) and nobody is signed in, so no profile can buy the game.
// Message boxes are real SDL boxes. A virtual SDL game controller stands in for the pad:
// F1 = A, F2 = B, F3 = X, F4 = Y, F5 = Start.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.Net { }

namespace Microsoft.Xna.Framework.Storage { }

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { None, Error, Warning, Alert }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get { return false; } }
    }

    public class SignedInGamer
    {
        public bool IsSignedInToLive { get { return false; } }
        public GamerPrivileges Privileges { get { return new GamerPrivileges(); } }
    }

    public class SignedInGamerCollection
    {
        /// <summary>Nobody is signed in on any pad.</summary>
        public SignedInGamer this[PlayerIndex index] { get { return null; } }
    }

    public static class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public static class Guide
    {
        /// <summary>Unpaid unless a test's own call sets this to false.</summary>
        public static bool SimulateTrialMode = true;

        public static bool IsTrialMode { get { return SimulateTrialMode; } }

        public static bool IsVisible { get; private set; }

        internal static Game game;

        /// <summary>There is no marketplace here: nothing is bought and the trial stays.</summary>
        public static void ShowMarketplace(PlayerIndex player) { }

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_MessageBoxButtonData
        {
            public uint flags;
            public int buttonid;
            public IntPtr text;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_MessageBoxData
        {
            public uint flags;
            public IntPtr window;
            public IntPtr title;
            public IntPtr message;
            public int numbuttons;
            public IntPtr buttons;
            public IntPtr colorScheme;
        }

        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_ShowMessageBox(ref SDL_MessageBoxData data, out int buttonid);

        /// <summary>
        /// Shows the box and waits for the answer, then hands the chosen button index to the
        /// callback; EndShowMessageBox returns it (null when the box was closed without a choice).
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
            int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            List<string> names = new List<string>(buttons);
            List<IntPtr> strings = new List<IntPtr>();
            int size = Marshal.SizeOf<SDL_MessageBoxButtonData>();
            IntPtr button_data = Marshal.AllocHGlobal(size * names.Count);
            int? chosen = null;
            try
            {
                for (int i = 0; i < names.Count; i++)
                {
                    SDL_MessageBoxButtonData b = new SDL_MessageBoxButtonData();
                    b.buttonid = i;
                    b.flags = (uint)(i == focusButton ? 1 : 0);
                    b.text = Marshal.StringToCoTaskMemUTF8(names[i]);
                    strings.Add(b.text);
                    Marshal.StructureToPtr(b, button_data + i * size, false);
                }
                SDL_MessageBoxData data = new SDL_MessageBoxData();
                data.flags = (uint)(icon == MessageBoxIcon.Error ? 0x10 : icon == MessageBoxIcon.None ? 0x40 : 0x20) | 0x80;
                data.title = Marshal.StringToCoTaskMemUTF8(title);
                data.message = Marshal.StringToCoTaskMemUTF8(text);
                strings.Add(data.title);
                strings.Add(data.message);
                data.numbuttons = names.Count;
                data.buttons = button_data;
                IsVisible = true;
                if (SDL_ShowMessageBox(ref data, out int id) == 0 && id >= 0)
                    chosen = id;
            }
            finally
            {
                IsVisible = false;
                foreach (IntPtr p in strings)
                    Marshal.FreeCoTaskMem(p);
                Marshal.FreeHGlobal(button_data);
                // The box held the game loop; the time it was open is not game time.
                if (game != null)
                    game.ResetElapsedTime();
            }
            IAsyncResult result = Task.FromResult(chosen);
            if (callback != null)
                callback(result);
            return result;
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return ((Task<int?>)result).Result;
        }
    }

    /// <summary>
    /// Attaches the virtual game controller and sets its buttons each frame from F1 (A), F2 (B),
    /// F3 (X), F4 (Y) and F5 (Start); a tap shorter than a frame still counts for one frame.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("libSDL2-2.0.so.0")]
        static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("libSDL2-2.0.so.0")]
        static extern void SDL_JoystickUpdate();

        static readonly Keys[] keys = { Keys.F1, Keys.F2, Keys.F3, Keys.F4, Keys.F5 };
        static readonly int[] button_ids = { 0, 1, 2, 3, 6 };

        IntPtr joystick;
        readonly HashSet<Keys> tapped = new HashSet<Keys>();

        public GamerServicesComponent(Game game) : base(game)
        {
            Guide.game = game;
        }

        public override void Initialize()
        {
            // SDL_JOYSTICK_TYPE_GAMECONTROLLER, 6 axes, 15 buttons, no hats.
            int index = SDL_JoystickAttachVirtual(1, 6, 15, 0);
            if (index >= 0)
                joystick = SDL_JoystickOpen(index);
            Game.Window.KeyDown += (sender, e) => { lock (tapped) tapped.Add(e.Key); };
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            if (joystick == IntPtr.Zero)
                return;
            KeyboardState keyboard = Keyboard.GetState();
            lock (tapped)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    bool down = keyboard.IsKeyDown(keys[i]) || tapped.Contains(keys[i]);
                    SDL_JoystickSetVirtualButton(joystick, button_ids[i], (byte)(down ? 1 : 0));
                }
                tapped.Clear();
            }
            SDL_JoystickUpdate();
            base.Update(gameTime);
        }
    }
}
