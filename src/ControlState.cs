/*
 * Shows a full-screen picture of the controls and returns to whichever screen opened it. Enter
 * decides the return target, loads the texture through this screen's own ContentManager and
 * centres a scaled rectangle. Update waits for Escape or B, and Exit unloads the texture. Enter
 * must run before Draw, because the texture and rectangle are only set there.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace SOLRETIA
{
    public class ControlState : BaseState, IState
    {
        Texture2D control_texture;
        ContentManager Content;
        SpriteBatch spriteBatch;

        Rectangle position;

        bool was_pause_state;//If called from pause state

        public ControlState(ContentManager Content, SpriteBatch spriteBatch)
        {
            // A separate ContentManager means the Unload in Exit frees only what this screen
            // loaded, not the assets of the manager passed in.
            this.Content = new ContentManager(Content.ServiceProvider);
            this.Content.RootDirectory = "Content";

            this.spriteBatch = spriteBatch;

            position = new Rectangle();
        }

        public void Enter()
        {
            // Whether the pause state is current when Enter runs decides where Escape or B leads:
            // back to pause, otherwise to the menu.
            if (Game1.current_state == Game1.pause_state)//Figure out if this was called from the pause state
                was_pause_state = true;
            else
                was_pause_state = false;
            
            control_texture = Content.Load<Texture2D>("controls");

            // Scaled by 1.8 and centred on a 1280x720 screen; for example a 500x300 texture
            // becomes 900x540 at X=(1280-900)/2=190, Y=(720-540)/2=90.
            position.Width = (int)(control_texture.Width * 1.8f);
            position.Height = (int)(control_texture.Height * 1.8f);

            position.X = (1280 - position.Width) / 2;
            position.Y = (720 - position.Height) / 2;

        }

        public void Exit()
        {
            Content.Unload();
        }

        public void Update(GameTime gameTime)
        {
            if (Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.B))
            {
                if (was_pause_state)
                    Game1.current_state = Game1.pause_state;
                else
                    Game1.current_state = Game1.menu_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            // SpriteBatch.Draw only works between Begin and End, so this relies on the caller
            // having begun the batch.
            spriteBatch.Draw(control_texture, position, Color.White);
        }
    }
}
