/*
 * Shows PRESS START centred on a 1280×720 screen and polls gamepads One to Four each frame. The
 * lowest-numbered pad holding Start becomes the controlling player, and the game moves to the
 * language warning state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    public class StartPromptState : BaseState, IState
    {
        private SpriteBatch spriteBatch;
        private string text = "PRESS START";
        private Vector2 position = new Vector2();

        public StartPromptState(SpriteBatch spriteBatch)
        {
            // Centres the text; a string measuring 300 wide gives X = (1280 − 300) / 2 = 490.
            position.X = (1280 - Fonts.MenuFont.MeasureString(text).X)/2;
            position.Y = (720 - Fonts.MenuFont.MeasureString(text).Y)/2;
            this.spriteBatch = spriteBatch;
        }

        public void Enter()
        {
        }

        public void Exit()
        {

        }

        public void Update(GameTime gameTime)
        {
            // Reset every frame, so the controlling player is One until some pad presses Start.
            Controls.controlling_player = PlayerIndex.One;

            // The loop stops at the first pad found, so if several pads press at once, the lowest
            // index wins.
            for (PlayerIndex p = PlayerIndex.One; p <= PlayerIndex.Four; p++)
            {
                if (GamePad.GetState(p).Buttons.Start == ButtonState.Pressed)
                {
                    Controls.controlling_player = p;
                    Game1.current_state = Game1.lang_warn_state;
                    break;
                }
            }
        }

        public void Draw(GameTime gameTime)
        {
            this.spriteBatch.DrawString(Fonts.MenuFont, text, position, Color.White);
        }
    }
}
