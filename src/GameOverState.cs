/*
 * Shows two centred lines of text and, on A or Start, asks through the Guide message box whether
 * to quit; a Yes closes the game. Text positions are computed once in the constructor since the
 * strings never change, and Enter and Exit do nothing. The message box is asynchronous: Update
 * starts it and msgbox_complete runs later with the player's answer.
 */
using System;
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
    public class GameOverState : BaseState, IState
    {
        SpriteBatch spriteBatch;

        string message;
        string address;

        Vector2 message_pos;
        Vector2 address_pos;

        Game1 game1;

        IAsyncResult result;
        string[] msgbox_options = new string[2];

        public GameOverState(Game1 game1, SpriteBatch spriteBatch)
        {
            this.game1 = game1;
            this.spriteBatch = spriteBatch;

            message = "ALL HAIL WILSON COOPER";
            address = "STUDIO.EXAMPLE";

            message_pos.X = (1280 - Fonts.MenuFont.MeasureString(message).X) / 2;
            // Twice the line height is subtracted so the pair of lines is centred together; with a
            // 40-pixel line, Y=(720-80)/2=320.
            message_pos.Y = (720 - Fonts.MenuFont.MeasureString(message).Y * 2) / 2;
            
            address_pos.X = (1280 - Fonts.MenuFont.MeasureString(address).X) / 2;
            // The second line sits one line height below the first, at 360 in the example above.
            address_pos.Y = message_pos.Y + Fonts.MenuFont.MeasureString(address).Y;

            // Index 0 is Yes, which is what msgbox_complete tests for.
            msgbox_options[0] = "Yes";
            msgbox_options[1] = "No";
        }

        public void Enter()
        {

        }

        public void Exit()
        {

        }

        public void Update(GameTime gameTime)
        {
            if (Controls.pressed_once(Buttons.A) || Controls.pressed_once(Buttons.Start))//Show exit msgbox if press A or start
            {
                // The default button is index 0, so Yes is preselected.
                result = Guide.BeginShowMessageBox("Attention", "Are you sure you want to quit?", msgbox_options, 0, MessageBoxIcon.Warning, msgbox_complete, null);
            }
        }

        public void Draw(GameTime gameTime)
        {
            spriteBatch.DrawString(Fonts.MenuFont, message, message_pos, Color.White);
            spriteBatch.DrawString(Fonts.MenuFont, address, address_pos, Color.White);
        }

        private void msgbox_complete(IAsyncResult result)
        {
            // EndShowMessageBox returns the chosen index as a nullable int, null when the box is
            // cancelled, so only an explicit first-button choice exits.
            if (Guide.EndShowMessageBox(result) == 0)//User pressed yes
            {
                game1.Exit();
            }
        }
    }
}
