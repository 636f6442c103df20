/*
 * Shows "Loading" for one frame, then does the slow level setup on the next Update: it unloads
 * textures, saves, defines the level of the current room and enters that level's opening cutscene.
 * The drawn_once flag makes the text reach the screen before the blocking work starts. Enter
 * clears the flag so each visit draws again first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    public class LoadingState : BaseState, IState
    {
        SpriteBatch spriteBatch;
        string text;
        Vector2 pos;

        Game1 game1;

        bool drawn_once = false;

        public LoadingState(SpriteBatch spriteBatch, Game1 game1)
        {
            this.spriteBatch = spriteBatch;
            this.game1 = game1;
            text = "Loading";
            pos = new Vector2();
            // Centred on a 1280x720 screen with the same font that Draw uses.
            pos.X = (1280 - Fonts.DialogueItemFont.MeasureString(text).X) / 2;
            pos.Y = (720 - Fonts.DialogueItemFont.MeasureString(text).Y) / 2;
        }

        public void Enter()
        {
            drawn_once = false;
        }

        public void Exit()
        {

        }

        public void Update(GameTime gameTime)
        {
            // XNA calls Update before Draw each frame, so the first Update after Enter sees false,
            // Draw sets it, and the following Update does the work.
            if (drawn_once)//Has to draw once before doing code
            {
                // Old textures are released before the define_ call for the new level.
                Globals.tm.unload_textures();

                game1.do_save_game();

                // The level comes from Globals.current_room; a level not listed here does nothing.
                switch (Globals.current_room.level)
                {
                    case SaveGameData.Level.GaddafiLibya:
                        game1.define_gaddafi_libya();
                        Game1.cutscene_state.Enter(Game1.opening_comic);
                        break;

                    case SaveGameData.Level.UnitedNations:
                        game1.define_UN();
                        Game1.cutscene_state.Enter(Game1.captured_gaddafi);
                        break;

                    case SaveGameData.Level.WilsonLibya:
                        game1.define_wilson_libya();
                        Game1.cutscene_state.Enter(Game1.australian_advice);
                        break;

                }

            }
        }

        public void Draw(GameTime gameTime)
        {
            drawn_once = true;
            spriteBatch.DrawString(Fonts.DialogueItemFont, text, pos, Color.White);
        }
    }
}
