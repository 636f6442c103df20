using System;
using System.IO;
using Microsoft.Xna.Framework.Input;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class InputTests
    {
        [Fact]
        public void replay_lines_give_presses_on_their_first_frame_clicks_on_release_and_the_cursor_position()
        {
            run(game =>
            {
                fresh();
                Game1.current_state = Game1.control_state;
                // Held Enter counts only on its first frame.
                frame(ENTER);
                Assert.True(Controls.pressed_once(Keys.Enter));
                frame(ENTER);
                Assert.False(Controls.pressed_once(Keys.Enter));
                frame(LCLICK);
                // A left click counts on release, not while the button is held.
                Assert.False(Controls.clicked_once());
                frame(0);
                Assert.True(Controls.clicked_once());
                frame(RCLICK);
                // A right click counts on the frame the button goes down.
                Assert.True(Controls.right_clicked_once());
                x = 321; y = 123;
                frame();
                // set_cursor reads the replayed x and y.
                Controls.set_cursor();
                Assert.Equal((321, 123), (Controls.cursor.position.X, Controls.cursor.position.Y));
            });
        }

        [Fact]
        public void a_replay_ends_cleanly_at_the_end_of_its_file()
        {
            run(game =>
            {
                string file = Path.GetTempFileName();
                // Two "x y flags" lines. The reader must stop after the second.
                File.WriteAllLines(file, new[] { "10 20 64", "30 40 0" });
                string playing = Globals.replay_file;
                Globals.replay_file = file;
                ReplayReader reader = new ReplayReader();
                try
                {
                    reader.Update();
                    Assert.True(reader.pressed_once(Keys.Enter));
                    Assert.Equal((10, 20), (reader.x, reader.y));
                    reader.Update();
                    Assert.False(reader.ENTER);
                    Assert.True(reader.running);
                    // The third read runs past the end of the file: the reader stops and clears
                    // every flag.
                    reader.Update();
                    Assert.False(reader.running);
                    Assert.False(reader.ENTER || reader.LCLICK);
                    // Reading again after the end stays stopped without throwing.
                    reader.Update();
                    Assert.False(reader.running);
                }
                finally
                {
                    // Restored so later tests replay their own input.
                    Globals.replay_file = playing;
                }
            });
        }

        [Fact]
        public void the_recorder_writes_a_replay_line_of_the_frames_new_presses()
        {
            run(game =>
            {
                string folder = Directory.CreateTempSubdirectory().FullName, working = Environment.CurrentDirectory;
                KeyboardState keys = ControlStates.keyboard_state, previous_keys = ControlStates.previous_keyboard_state;
                MouseState mouse = ControlStates.mouse_state, previous_mouse = ControlStates.previous_mouse_state;
                // The recorder writes 0.txt in the working directory, so a temporary folder takes
                // it. The directory and states are put back in finally.
                Environment.CurrentDirectory = folder;
                try
                {
                    FrameInput recorder = new FrameInput();
                    ControlStates.previous_keyboard_state = new KeyboardState();
                    ControlStates.keyboard_state = new KeyboardState(Keys.Enter);
                    ControlStates.previous_mouse_state = new MouseState();
                    ControlStates.mouse_state = new MouseState(10, 20, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
                    recorder.Update();
                    ControlStates.previous_keyboard_state = ControlStates.keyboard_state;
                    // previous_mouse_state stays empty, so the held button counts as new on the
                    // second line as well. Enter, now also in the previous state, drops out: 320 =
                    // 256 + 64, then 256.
                    recorder.Update();
                    Assert.Equal(new[] { "10 20 320", "10 20 256" }, File.ReadAllLines(Path.Combine(folder, "0.txt")));
                }
                finally
                {
                    Environment.CurrentDirectory = working;
                    ControlStates.keyboard_state = keys; ControlStates.previous_keyboard_state = previous_keys;
                    ControlStates.mouse_state = mouse; ControlStates.previous_mouse_state = previous_mouse;
                }
            });
        }
    }
}
