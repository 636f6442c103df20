/*
 * Plays back recorded input from a text file with one line per frame, each line holding the cursor
 * x, y and a bit mask tested against FrameInput flags. Each Update call reads one line and keeps
 * the previous mask, so the P_ properties and the once and down helpers report changes between
 * consecutive lines. running stays true until the file runs out.
 */
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    public class ReplayReader
    {
        string filename;

        public int x;
        public int y;
        int mask;
        int prev_mask;

        StreamReader sr;

        public ReplayReader()
        {

        }

        /// <summary>
        /// Reads the next "x y mask" line of Globals.replay_file, opened on first use. At the end
        /// of the file the replay stops and the mask stays empty.
        /// </summary>
        public void Update()
        {
            // The file name is taken from Globals.replay_file only on the first call, so later
            // changes to it have no effect.
            if ( filename == null )
            {
                filename = Globals.replay_file;
                sr = new StreamReader( filename );
            }

            // prev_mask still shifts after the file ends, so a key held on the last line shows as
            // released on the next frame. x and y keep their last values.
            prev_mask = mask;
            mask = 0;
            if ( sr == null )
                return;

            string line = sr.ReadLine();
            if ( line == null )
            {
                sr.Close();
                sr = null;
                return;
            }

            // Empty entries are dropped, so repeated spaces are accepted. A line with fewer than
            // three values, or with a value that is not an integer, throws.
            string[] values = line.Split( ' ', System.StringSplitOptions.RemoveEmptyEntries );
            x = int.Parse( values[ 0 ] );
            y = int.Parse( values[ 1 ] );
            mask = int.Parse( values[ 2 ] );
        }

        /// <summary>
        /// False before the first Update too, since sr is only opened there.
        /// </summary>
        public bool running
        {
            get
            {
                return sr != null;
            }
        }

        public bool ESCAPE
        {
            get { return ( mask & FrameInput.escape ) > 0; }
        }

        public bool I
        {
            get
            {
                return ( mask & FrameInput.i ) > 0;
            }
        }

        public bool UP
        {
            get { return ( mask & FrameInput.up ) > 0; }
        }

        public bool DOWN
        {
            get { return ( mask & FrameInput.down ) > 0; }
        }

        public bool LEFT
        {
            get { return ( mask & FrameInput.left ) > 0; }
        }

        public bool RIGHT
        {
            get { return ( mask & FrameInput.right ) > 0; }
        }

        public bool ENTER
        {
            get { return ( mask & FrameInput.enter ) > 0; }
        }

        public bool LCLICK
        {
            get { return ( mask & FrameInput.left_click ) > 0; }
        }

        public bool RCLICK
        {
            get { return ( mask & FrameInput.right_click ) > 0; }
        }

        public bool P_ESCAPE
        {
            get { return ( prev_mask & FrameInput.escape ) > 0; }
        }

        public bool P_I
        {
            get
            {
                return ( prev_mask & FrameInput.i ) > 0;
            }
        }

        public bool P_UP
        {
            get { return ( prev_mask & FrameInput.up ) > 0; }
        }

        public bool P_DOWN
        {
            get { return ( prev_mask & FrameInput.down ) > 0; }
        }

        public bool P_LEFT
        {
            get { return ( prev_mask & FrameInput.left ) > 0; }
        }

        public bool P_RIGHT
        {
            get { return ( prev_mask & FrameInput.right ) > 0; }
        }

        public bool P_ENTER
        {
            get { return ( prev_mask & FrameInput.enter ) > 0; }
        }

        public bool P_LCLICK
        {
            get { return ( prev_mask & FrameInput.left_click ) > 0; }
        }

        public bool P_RCLICK
        {
            get { return ( prev_mask & FrameInput.right_click ) > 0; }
        }

        public bool right_clicked_once
        {
            get
            {
                return ( RCLICK && !P_RCLICK );
            }
        }

        /// <summary>
        /// Unlike right_clicked_once, this fires on the frame the left button is released: down on
        /// the previous line and up on this one.
        /// </summary>
        public bool left_clicked_once
        {
            get
            {
                return ( !LCLICK && P_LCLICK );
            }
        }

        /// <summary>
        /// True only when the button is held on both lines, so it is false on the first frame of a
        /// press.
        /// </summary>
        public bool left_mouse_down
        {
            get
            {
                return ( LCLICK && P_LCLICK );
            }
        }

        /// <summary>
        /// Only these seven keys can report a press. Any other key returns false.
        /// </summary>
        public bool pressed_once( Keys key )
        {
            switch ( key )
            {
                case Keys.I:
                    return ( I && !P_I );
                case Keys.Enter:
                    return ( ENTER && !P_ENTER );
                case Keys.Escape:
                    return ( ESCAPE && !P_ESCAPE );
                case Keys.Up:
                    return ( UP && !P_UP );
                case Keys.Down:
                    return ( DOWN && !P_DOWN );
                case Keys.Left:
                    return ( LEFT && !P_LEFT );
                case Keys.Right:
                    return ( RIGHT && !P_RIGHT );
                default: return false;
            }
        }
    }
}
