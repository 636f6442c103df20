/*
 * Wraps AnimatedGameObject so that an animation plays backwards, by reversing texture_list once
 * the base constructor has filled it. Update and Draw only pass through to the base class.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;

namespace SOLRETIA
{
    /*
     *  Any animated gameobject that gets loaded into this type
     *  has its texture order reversed, so that it plays backwards.
     */
    public class ReversedAGO : AnimatedGameObject
    {
        public ReversedAGO(string texture_name, Point position, float draw_order, int max, int delay)
            :base(texture_name, position, draw_order, delay)
        {
            // Base constructors run first, so the list reversed is whatever the base loaded, and
            // frame 0 becomes its last texture.
            texture_list.Reverse();
        }

        public ReversedAGO(string texture_name, Point position, float draw_order, int delay, bool hold_on_last_frame)
            : base(texture_name, position, draw_order, delay, hold_on_last_frame)
        {
            texture_list.Reverse();
        }

        public override void Update()
        {
            base.Update();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
