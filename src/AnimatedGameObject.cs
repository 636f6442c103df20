/*
 * Plays a flipbook animation built from textures whose names end in a four-digit counter (0001,
 * 0002, …), loaded in order until a lookup throws. Update moves the frame index forward: first it
 * waits for a start delay, then it advances once every hold_for + 1 calls. At the last frame the
 * animation either wraps to the first frame and restarts the delay, or stays on the last frame
 * when hold_on_final_frame is set. Draw renders the current frame at the top-left of position.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace SOLRETIA
{
    public class AnimatedGameObject : GameObject
    {
        
        
        private int max;
        public int frames;
        public List<Texture2D> texture_list;
        public readonly int delay;
        /// <summary>
        /// Counts down by one per Update call, and no frame advances while it is positive; frames
        /// still increments during this wait.
        /// </summary>
        public int delay_count;
        /// <summary>
        /// Update must see frames exceed this value before it advances, so with hold_for = 2 each
        /// frame stays up for three calls.
        /// </summary>
        public int hold_for = 2;
        public int current_frame = 0;
        public bool visible = true;
        public bool hold_on_final_frame;

        /// <summary>
        /// Builds the full-screen "tripoli_burning" sequence with a 1280x720 source bound and no
        /// start delay; hold_for = 5 shows each frame for six calls.
        /// </summary>
        public AnimatedGameObject()
            : base("Animations//Menu//tripoli_burning0001", new Rectangle ( 0, 0, 1280, 720), Point.Zero, 1 )
        {
            texture_list = new List<Texture2D>(90);
            delay = 0;
            hold_for = 5;
            int i = 1;
            while( true )
            {
                try
                {
                    // The counter starts at 1, so element 0 is the same texture the base
                    // constructor loaded.
                    texture_list.Add(Globals.tm.find_texture( "Animations//Menu//tripoli_burning" + i.ToString("0000") ));
                }
                catch
                {                    
                    
                    // The only way out of the loop is the first name that fails to load, so a gap
                    // in the numbering ends the sequence there.
                    return;
                }
                i++;
            }
            
        }

        public AnimatedGameObject(String texture_name, Point position, float draw_order, int delay) : base(texture_name + "0001", Rectangle.Empty, position, draw_order )
        {
            this.delay = delay;
            // Starting the countdown at delay means the very first cycle also waits before it
            // advances.
            delay_count = delay;

            texture_list = new List<Texture2D>(7);
            int i = 1;
            while (true)
            {
                try
                {
                    texture_list.Add(Globals.tm.find_texture(texture_name + i.ToString("0000")));
                }
                catch
                {

                    return;
                }
                i++;
            }

        }
        /// <summary>
        /// Runs the four-argument constructor first, which loads the whole sequence, and then
        /// records whether playback should stop on the last frame.
        /// </summary>
        public AnimatedGameObject(String texture_name, Point position, float draw_order, int delay, bool hold_on_final_frame) : this( texture_name, position, draw_order, delay)
        {
            this.hold_on_final_frame = hold_on_final_frame;
        }
        public override void Update()
        {
            frames++;
            if (delay_count > 0)
            {
                delay_count--;
                return;
            }
            // Because frames kept counting during the delay, the first advance after a long delay
            // can happen at once. For example, delay 5 and hold_for 2 leave frames at 6 when the
            // countdown ends.
            if (frames <= hold_for)
                return;
            frames = 0;
            if (current_frame < texture_list.Count-1)
                current_frame++;
            else
            {
                if (!hold_on_final_frame)
                {
                    current_frame = 0;
                    // Each wrap to frame 0 restarts the countdown, so a looping animation pauses
                    // on its first frame for delay calls every cycle.
                    delay_count = delay;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // visible only hides the sprite; Update keeps advancing frames while it is hidden.
            if( visible )
            spriteBatch.Draw(texture_list[current_frame], new Vector2(position.X, position.Y), Color.White);

        }

    }
}
