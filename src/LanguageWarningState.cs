/*
 * Acts as a startup state that shows a Yes/No content warning through the Guide message box. A Yes
 * answer switches Game1.current_state to the menu state, and a No answer exits the game. Update
 * tries to open the box on every frame while the Guide is hidden and no Yes has been recorded. The
 * answer is handled in the asynchronous callback, not in Update.
 */
using System;
using Microsoft.Xna.Framework.GamerServices;
namespace SOLRETIA
{
    public class LanguageWarningState : BaseState, IState
    {
        
        private IAsyncResult result = null;
        private Game1 game = null;
        private bool shown_messagebox = false;

        public LanguageWarningState(Game1 game)
        {
            this.game = game;
        }
        #region IState Members

        public void Enter()
        {
        }

        public void Exit()
        {
            
        }
       
        public void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            // Any exception from the Guide call is swallowed, so a failed attempt is simply
            // retried on a later frame.
            try
            {
                // The IsVisible check stops a second box from opening while one is showing.
                // Because shown_messagebox is set only on Yes, a dismissed box opens again on the
                // next frame.
                if (!Guide.IsVisible && shown_messagebox==false)
                {
                    result = Guide.BeginShowMessageBox("Attention",
                                                       "This game contains heavy swearing and drug references. Do you wish to continue?",
                                                       new string[] { "Yes", "No" },
                                                       0,
                                                       MessageBoxIcon.Warning,
                                                       new AsyncCallback(complete_language_warning),
                                                       null);

                }
            }
            catch
            {
                
            }
        }

       

        public void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {

        }

        #endregion

        /// <summary>
        /// Runs when the box closes. Button index 0 is Yes and 1 is No. A null result, as on
        /// cancel, matches neither branch and leaves the state unchanged.
        /// </summary>
        private void complete_language_warning( IAsyncResult result ) 
        {
            int? i = Guide.EndShowMessageBox(result);
            if (i == 0) //yes
            {
                shown_messagebox = true;
                Game1.current_state = Game1.menu_state;
            }
            if (i == 1) //no
                game.Exit();
        }

    
    }
}
