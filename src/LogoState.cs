/*
 * Shows a splash logo on black, then fades the screen to black as frames pass. Enter loads
 * textures into a ContentManager made for this state alone, so Exit unloads only these. After
 * leave_state frames, or on Enter or A, Update switches Game1.current_state to the start prompt
 * state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Content;

namespace SOLRETIA
{
    public class LogoState : BaseState, IState
    {
        const int start_fade_out = 150;
        const int complete_fade_out = 210;
        const int leave_state = 240;

        ContentManager Content;
        SpriteBatch spriteBatch;
        Texture2D logo;
        Texture2D white_dot;
        Rectangle position;

        int count;
        float alpha_val;

        public LogoState( ContentManager Content, SpriteBatch spriteBatch )
        {
            this.Content = new ContentManager( Content.ServiceProvider );
            this.Content.RootDirectory = "Content";
            this.spriteBatch = spriteBatch;
            position = new Rectangle();
        }

        public void Enter()
        {
            logo = Content.Load<Texture2D>( "logo" );
            white_dot = Content.Load<Texture2D>( "white_dot" );

            // The logo is scaled to 80%, centred on a 1280x720 screen and moved 50 pixels down.
            position.Width = ( int )( logo.Width * 0.8f );
            position.Height = ( int )( logo.Height * 0.8f );
            position.X = ( 1280 - position.Width ) / 2;
            position.Y = ( 720 - position.Height ) / 2;
            position.Y += 50;


            count = 0;
            alpha_val = 0;
        }

        public void Exit()
        {
            Content.Unload();
        }

        public void Update( GameTime gameTime )
        {
            count++;
            if ( count > start_fade_out )
                alpha_val = MathHelper.Lerp( 0f, 1f, ( count - start_fade_out ) / ( 60f ) );

            if ( Controls.pressed_once( Microsoft.Xna.Framework.Input.Keys.Enter ) ||
                Controls.pressed_once( Microsoft.Xna.Framework.Input.Buttons.A ) || count > leave_state )
            {
                Game1.current_state = Game1.start_prompt_state;
            }
        }

        public void Draw( GameTime gameTime )
        {
            spriteBatch.Draw( white_dot, new Rectangle( 0, 0, 1280, 720 ), Color.Black );

            spriteBatch.Draw( logo, position, Color.White );

            // This black overlay at alpha_val, drawn over the logo, produces the fade.
            spriteBatch.Draw( white_dot, new Rectangle( 0, 0, 1280, 720 ), Color.Black * alpha_val );
        }
     }
}
