/*
 * Runs a dialogue menu drawn over the current room, which keeps updating behind it. Up and down
 * move the highlight in dialogue_options. B jumps to the exit scene from find_exit, and a click, A
 * or Enter plays the highlighted scene through Game1.cutscene_state. A null scene from either
 * lookup leaves the menu open.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace SOLRETIA
{
    public class ChatState : BaseState, IState
    {
        public DialogueOptions dialogue_options;
        public SpriteBatch spriteBatch;

        public ChatState( SpriteBatch spriteBatch )
        {
            this.spriteBatch = spriteBatch;
        }

        /// <summary>
        /// dialogue_options must be assigned before Enter, which dereferences it to reset the
        /// highlight to the first option and then switches to the talk cursor.
        /// </summary>
        public void Enter()
        {
            dialogue_options.point_to_first();
            Controls.cursor.cursor_type = Cursor.Type.talk;
        }

        public void Exit() { }

        public void Update( GameTime gameTime )
        {
            Globals.current_room.Update();

            if ( Controls.down_once() )
            {
                dialogue_options.move_down();
            }

            if ( Controls.up_once() )
            {
                dialogue_options.move_up();
            }

            // The B check and the confirm check are separate ifs, so both can hand a scene to
            // cutscene_state in the same frame.
            if ( Controls.pressed_once( Microsoft.Xna.Framework.Input.Buttons.B ) || Controls.pressed_once( Microsoft.Xna.Framework.Input.Keys.B ) )
            {
                CutScene exit_scene = dialogue_options.find_exit();
                if ( exit_scene != null )
                    Game1.cutscene_state.Enter( exit_scene );
            }

            if ( Controls.clicked_once() || Controls.pressed_once( Microsoft.Xna.Framework.Input.Buttons.A ) || Controls.pressed_once( Microsoft.Xna.Framework.Input.Keys.Enter ) )
            {
                CutScene chosen_scene = dialogue_options.get_highlighted_scene();
                if ( chosen_scene != null )
                {
                    Game1.cutscene_state.Enter( chosen_scene );
                }
            }
        }

        public void Draw( GameTime gameTime )
        {
            Globals.current_room.Draw( spriteBatch );
            dialogue_options.Draw( spriteBatch );
        }

    }
}
