/*
 * Plays an animation forwards to its last frame and then backwards to the first, over and over.
 * Update counts frames and, unless paused by delay_count, steps one frame in the current direction
 * each time the count passes hold_for. At either end the direction flips and a pause of delay
 * updates begins.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;

namespace SOLRETIA
{
    public class UpDownAGO : AnimatedGameObject
    {
        /// <summary>
        /// Starts by climbing from the base class's current frame.
        /// </summary>
        private bool going_up = true;

        public UpDownAGO(string texture_name, Point position, float draw_order, int delay)
            : base(texture_name, position, draw_order, delay)
        {

        }

        public override void Update()
        {
            // frames keeps rising during a pause, so with a delay longer than hold_for the first
            // step after the pause comes on the first Update that checks it.
            ++frames;

            if (delay_count > 0)
            {
                --delay_count;
                return;
            }

            if (going_up)
                count_up();
            else
                count_down();
        }

        private void count_down()
        {
            // A step happens once frames exceeds hold_for; with hold_for 2 that is every third
            // Update.
            if (frames > hold_for)//Hold_for applies to both directions
            {
                frames = 0;

                if (current_frame > 0)
                    --current_frame;
                else
                {
                    // At frame 0 no step is taken; the pause starts and the next climb begins, so
                    // the first frame stays up through the pause.
                    delay_count = delay;
                    going_up = true;
                }
            }
        }

        private void count_up()
        {
            if (frames > hold_for)
            {
                frames = 0;

                // The last valid index is Count-1, where the direction flips instead of stepping
                // past the end.
                if (current_frame < texture_list.Count - 1)
                    ++current_frame;
                else
                {
                    delay_count = delay;
                    going_up = false;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
