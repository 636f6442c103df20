using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    /// <summary>
    /// This frame's and the last frame's keyboard, mouse and pad states, and FrameInput's flags
    /// mapped to keys and mouse buttons.
    /// </summary>
    public static class ControlStates
    {
        /// <summary>
        /// Lets the mouse flags be named from here the same way as in FrameInput.
        /// </summary>
        public const int left_click = FrameInput.left_click;

        public static KeyboardState keyboard_state;
        public static KeyboardState previous_keyboard_state;
        public static MouseState mouse_state;
        public static MouseState previous_mouse_state;
        public static GamePadState pad_state;
        public static GamePadState previous_pad_state;

        /// <summary>
        /// Maps a FrameInput flag to its key. A flag with no key here, such as a mouse flag, reads
        /// as not pressed.
        /// </summary>
        public static bool pressed(KeyboardState state, int flag)
        {
            switch (flag)
            {
                case FrameInput.escape: return state.IsKeyDown(Keys.Escape);
                case FrameInput.i: return state.IsKeyDown(Keys.I);
                case FrameInput.up: return state.IsKeyDown(Keys.Up);
                case FrameInput.down: return state.IsKeyDown(Keys.Down);
                case FrameInput.left: return state.IsKeyDown(Keys.Left);
                case FrameInput.right: return state.IsKeyDown(Keys.Right);
                case FrameInput.enter: return state.IsKeyDown(Keys.Enter);
                default: return false;
            }
        }

        /// <summary>
        /// Only the two click flags map to buttons. Any other flag reads as not pressed.
        /// </summary>
        public static bool pressed(MouseState state, int flag)
        {
            switch (flag)
            {
                case FrameInput.right_click: return state.RightButton == ButtonState.Pressed;
                case FrameInput.left_click: return state.LeftButton == ButtonState.Pressed;
                default: return false;
            }
        }
    }

    /// <summary>
    /// All input: keyboard and mouse, or a replay file's lines when Globals.InReplayMode, and the
    /// controlling pad.
    /// </summary>
    public static class Controls
    {
        public static Cursor cursor;
        public static PlayerIndex controlling_player = PlayerIndex.One;

        static ReplayReader replay;
        static Point mouse_at;

        public static void set_pc()
        {
            // Last frame's states are kept before the new ones are read, so the *_once checks
            // compare this frame with the last.
            ControlStates.previous_keyboard_state = ControlStates.keyboard_state;
            ControlStates.previous_mouse_state = ControlStates.mouse_state;
            if (Globals.InReplayMode)
            {
                // The reader is built on the first replay frame. set_cursor and the *_once checks
                // read it in replay mode, so this must run before them.
                if (replay == null)
                    replay = new ReplayReader();
                replay.Update();
            }
            else
            {
                // In replay mode these states are left as they were, and only the reader's answers
                // change.
                ControlStates.keyboard_state = Keyboard.GetState();
                ControlStates.mouse_state = Mouse.GetState();
            }
        }

        public static void set_xbox()
        {
            // Same order as set_pc: last frame's pad state is kept before the new read.
            ControlStates.previous_pad_state = ControlStates.pad_state;
            ControlStates.pad_state = GamePad.GetState(controlling_player);
        }

        /// <summary>
        /// The cursor goes where the mouse (or the replay) moves to; the left thumbstick moves it
        /// too. It stays on the screen.
        /// </summary>
        public static void set_cursor()
        {
            cursor.previous_position = cursor.position;
            Point mouse = Globals.InReplayMode ? new Point(replay.x, replay.y) : ControlStates.mouse_state.Position;
            // The cursor jumps to the mouse only when the mouse has moved, so a still mouse does
            // not undo the stick's movement.
            if (mouse != mouse_at)
            {
                mouse_at = mouse;
                cursor.position.X = mouse.X;
                cursor.position.Y = mouse.Y;
            }
            Vector2 stick = ControlStates.pad_state.ThumbSticks.Left;
            // Full tilt moves 12 pixels a frame. The int cast truncates, so a tilt of 0.5 moves 6
            // and one under 1/12 moves nothing. The clamp keeps X within 0 to 1279.
            cursor.position.X = MathHelper.Clamp(cursor.position.X + (int)(stick.X * 12), 0, 1279);
            // Subtracted because stick up is positive while screen Y grows downward. The clamp
            // keeps Y within 0 to 719.
            cursor.position.Y = MathHelper.Clamp(cursor.position.Y - (int)(stick.Y * 12), 0, 719);
        }

        public static bool pressed_once(Keys key)
        {
            if (Globals.InReplayMode)
                return replay.pressed_once(key);
            return ControlStates.keyboard_state.IsKeyDown(key) && !ControlStates.previous_keyboard_state.IsKeyDown(key);
        }

        public static bool pressed_once(Buttons button)
        {
            // Reads the pad even in replay mode.
            return ControlStates.pad_state.IsButtonDown(button) && !ControlStates.previous_pad_state.IsButtonDown(button);
        }

        /// <summary>
        /// True on the frame the left button is released.
        /// </summary>
        public static bool clicked_once()
        {
            if (Globals.InReplayMode)
                return replay.left_clicked_once;
            return ControlStates.mouse_state.LeftButton == ButtonState.Released && ControlStates.previous_mouse_state.LeftButton == ButtonState.Pressed;
        }

        public static bool right_clicked_once()
        {
            if (Globals.InReplayMode)
                return replay.right_clicked_once;
            // Unlike clicked_once, this is true on the frame the right button goes down.
            return ControlStates.mouse_state.RightButton == ButtonState.Pressed && ControlStates.previous_mouse_state.RightButton == ButtonState.Released;
        }

        public static bool up_once()
        {
            return pressed_once(Keys.Up) || pressed_once(Buttons.DPadUp);
        }

        public static bool down_once()
        {
            return pressed_once(Keys.Down) || pressed_once(Buttons.DPadDown);
        }
    }
}
