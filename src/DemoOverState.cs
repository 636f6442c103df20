using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace SOLRETIA
{
    /// <summary>
    /// Trial-end screen. It centres a message and an address on a 1280x720 layout, and pressing A
    /// offers the purchase.
    /// </summary>
    public class DemoOverState : BaseState, IState
    {
        SpriteBatch spriteBatch;
        string message;
        string address;
        Vector2 message_pos;
        Vector2 address_pos;
        string[] msgbox_options = new string[2];
        IAsyncResult result;

        Game1 game1;

        public DemoOverState(Game1 game1, SpriteBatch spriteBatch)
        {
            this.game1 = game1;
            this.spriteBatch = spriteBatch;

            message = "DEMO OVER";
            address = "GAMESTUDIO.EXAMPLE";

            // Horizontal centring: text 400 wide gives X = (1280 - 400) / 2 = 440. Y subtracts two
            // line heights so the message and the address below it sit together around the middle.
            message_pos.X = (1280 - Fonts.MenuFont.MeasureString(message).X) / 2;
            message_pos.Y = (720 - Fonts.MenuFont.MeasureString(message).Y * 2) / 2;
            address_pos.X = (1280 - Fonts.MenuFont.MeasureString(address).X) / 2;
            address_pos.Y = message_pos.Y + Fonts.MenuFont.MeasureString(address).Y;

            msgbox_options[0] = "Okay";
            msgbox_options[1] = "Quit";
        }

        public void Enter() { }
        public void Exit() { }

        public void Update(GameTime gameTime)
        {
            if (Controls.pressed_once(Buttons.A))
            {
                // Profiles that cannot buy get a warning box instead of the marketplace. The box
                // is asynchronous, and its choice arrives in complete_no_purchase.
                if (Controls.controlling_player.can_buy_game())
                {
                    Guide.ShowMarketplace(Controls.controlling_player);
                }
                else
                {

                    result = Guide.BeginShowMessageBox("Attention",
                                  "Your profile is unable to purchase this game.",
                                  msgbox_options,
                                  0,
                                  MessageBoxIcon.Warning,
                                  complete_no_purchase,
                                  null);
                }
            }

            // Checked every frame, so once trial mode ends the game moves to the loading state.
            if (!Guide.IsTrialMode)
            {
                Game1.current_state = Game1.loading_state;
                return;
            }
        }

        public void Draw(GameTime gameTime)
        {
            spriteBatch.DrawString(Fonts.MenuFont, message, message_pos, Color.White);
            spriteBatch.DrawString(Fonts.MenuFont, address, address_pos, Color.White);
        }

        void complete_no_purchase(IAsyncResult result)
        {
            // Index 0 is "Okay" and 1 is "Quit". A null result matches neither and does nothing.
            int? selected = Guide.EndShowMessageBox(result);

            if (selected == 0)
            {
                //"Okay"
            }
            else if (selected == 1)
            {
                //"Quit"
                game1.Exit();
            }
        }
    }
}
