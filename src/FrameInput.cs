using System;
using System.IO;
using System.Threading;

namespace SOLRETIA
{
    /// <summary>
    /// Records each frame's mouse position and a mask of newly pressed inputs as one "x y mask"
    /// line in a text file.
    /// </summary>
    public class FrameInput
    {
        /// <summary>
        /// Each flag is a distinct power of two, so several can be OR-ed into one mask without
        /// clashing.
        /// </summary>
        public const int escape = 1;
        public const int i = 2;
        public const int up = 4;
        public const int down = 8;
        public const int left = 16;
        public const int right = 32;
        public const int enter = 64;
        public const int right_click = 128;
        public const int left_click = 256;

        private int x;
        private int y;
        private int mask;
        private string filename;

        private FTPUpload uploader;
        private Thread thread;

        public FrameInput()
        {
            filename = get_untaken_name();
        }

        /// <summary>
        /// Returns the first of 0.txt, 1.txt and so on that does not exist yet. For example, if
        /// 0.txt and 1.txt exist, it returns 2.txt.
        /// </summary>
        private string get_untaken_name()
        {
            int index = 0;
            string temp_filename;
            while (true)
            {
                temp_filename = index + ".txt";
                if (!File.Exists(temp_filename))
                    break;
                index++;
            }

            return temp_filename;
        }

        private void clear_file()
        {
            StreamWriter stream_writer = File.CreateText(filename);
            stream_writer.Close();
        }

        public void Update()
        {
            // The mask starts at zero each frame, so only presses from this frame are recorded.
            falsify();

            if (uploader == null)
            {
                // No upload runs: this frame is recorded below.
            }
            else if (uploader.boolean_semaphore == true)
            {
                // The upload has finished: wait for its thread, empty the file and drop the
                // uploader. This frame writes no line.
                thread.Join();
                thread = null;
                clear_file();
                uploader = null;
                mask = enter;
                return;
            }
            else if (thread != null)
            {
                // Nothing is recorded while an upload runs. Any thread state other than Running
                // throws.
                if (thread.ThreadState != System.Threading.ThreadState.Running)
                {
                    string uploader_message = "OOPS 1\n";
                    uploader_message += thread.ThreadState;

                    throw new System.Exception(uploader_message);
                }
                else
                {
                    return;
                }
            }

            foreach (int increment in new int[] { escape, i, up, down, left, right, enter })
            {
                // An input counts only on the frame it goes from up to down. The loop stops at the
                // first match.
                if (ControlStates.pressed(ControlStates.keyboard_state, increment)
                    && !ControlStates.pressed(ControlStates.previous_keyboard_state, increment))
                {
                    mask = mask | increment;
                    break;
                }
            }

            foreach (int increment in new int[] { right_click, left_click })
            {
                if (ControlStates.pressed(ControlStates.mouse_state, increment)
                    && !ControlStates.pressed(ControlStates.previous_mouse_state, increment))
                {
                    mask = mask | increment;
                    break;
                }
            }
            
            x = ControlStates.mouse_state.X;
            y = ControlStates.mouse_state.Y;

            Output();

            // An upload starts only when the left button was down on the previous frame and no
            // upload is running. This frame's line has already been written.
            if (!ControlStates.pressed(ControlStates.previous_mouse_state, ControlStates.left_click))
            {
                return;
            }
            else if (uploader != null)
            {
                return;
            }

            uploader = new FTPUpload(filename);
            thread = new Thread(uploader.upload_thread_startup);
            thread.Start();
        }

        private void falsify()
        {
            mask = 0;
        }

        private void Debug()
        {
            Console.WriteLine(this);
        }

        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(x);
            stringBuilder.Append(" ");
            stringBuilder.Append(y);
            stringBuilder.Append(" ");
            stringBuilder.Append(mask);
            return stringBuilder.ToString();
        }

        private void Output()
        {
            using (StreamWriter writer = File.AppendText(filename))
            {
                writer.WriteLine(this);
            }
        }
    }
}
