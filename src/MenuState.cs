/*
 * Runs the main menu: looping music, smoke, a column graphic, the option list and a selector image
 * beside the chosen option. Enter shows Resume only when a save file exists in isolated storage
 * and the game is not a trial, then selects the first option. Update also hides Resume in trial
 * mode and toggles Buy each frame. It moves the selection and acts on a confirmed choice:
 * switching Game1.current_state, loading the saved room, opening the marketplace or a message box,
 * or exiting. Exit pauses the music, so the next Update after returning resumes it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace SOLRETIA
{
    public class MenuState : BaseState, IState
    {
        private MenuData main_menu_data;
        private SpriteBatch spriteBatch;
        private Game1 game;
        private Vector2 selector = new Vector2();
        private Texture2D selector_image;
        IAsyncResult result;
        ContentManager Content;
        Microsoft.Xna.Framework.Audio.Cue menu_music;

        GameObject column;
        MenuSmoke smoke;

        /// <summary>
        /// Labels for the one-button message box shown when buying is not allowed; index 0 is
        /// passed as its default button.
        /// </summary>
        string[] msgbox_options = new string[1];

        public MenuState(ContentManager Content, SpriteBatch spriteBatch, Game1 game)
        {
            // A separate ContentManager sharing the game's services, so the textures loaded below
            // belong to this menu's own manager.
            this.Content = new ContentManager(Content.ServiceProvider);
            this.Content.RootDirectory = "Content";

            column = new GameObject("MelnerixMenu//menu_bar", 
                                new Rectangle(0, 0, 206, 720), 
                                new Point(828, 0), 
                                0);

            smoke = new MenuSmoke();
            selector_image = this.Content.Load<Texture2D>("MelnerixMenu//menu_selector");
            
            msgbox_options[0] = "Okay";

            main_menu_data = new MenuData();
            this.spriteBatch = spriteBatch;
            this.game = game;
            set_selector_pos();

            // The cue is only fetched here; the first Update finds it not playing and starts it.
            menu_music = Globals.soundBank.GetCue("menu_music");
        }

        public void Update(GameTime gameTime)
        {

            // Any exception from these audio calls is swallowed, so a failing cue leaves the menu
            // running without music.
            try
            {
                // Resume the cue that Exit paused, otherwise play a new one once it stops (a stopped
                // cue cannot play again), so the music repeats while the menu is shown.
                if (menu_music.IsPaused) menu_music.Resume();
                else if (!menu_music.IsPlaying)
                {
                    menu_music = Globals.soundBank.GetCue("menu_music");
                    menu_music.Play();
                }
            
            
            }
            catch
            {
 
            }

            // Checked every frame, so Buy appears or disappears as soon as the licence state
            // changes while the menu is open.
            if (Guide.IsTrialMode)
            {
                main_menu_data.make_visible(MenuOption.Type.buy_game);
                // Resume stays hidden in trial mode even if Enter had made it visible.
                main_menu_data.make_invisible(MenuOption.Type.resume);
            }
            else
            {
                main_menu_data.make_invisible(MenuOption.Type.buy_game);
            }

            smoke.Update();

            // Up and down are exclusive in one frame. The selector is repositioned after each
            // move, because the moved-to option may be hidden.
            if (Controls.down_once())
            {
                main_menu_data.move_down();
                set_selector_pos();
            }

            else if (Controls.up_once())
            {
                main_menu_data.move_up();
                set_selector_pos();
            }

            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                switch (main_menu_data.selected.type)
                {
                    case (MenuOption.Type.resume):
                        // If no save exists, do_load_game returns without touching
                        // Globals.current_room, and loading still starts with whatever room was
                        // already set.
                        do_load_game();
                        Game1.current_state = Game1.loading_state;
                        break;
                    
                    case (MenuOption.Type.new_game):
                        Globals.current_room = Game1.gaddafi_bathroom;
                        Game1.current_state = Game1.loading_state;
                        break;

                    case (MenuOption.Type.controls):
                        Game1.current_state = Game1.control_state;
                        break;

                    case (MenuOption.Type.buy_game):
                        // Uses the pad chosen on the start prompt, so the purchase check and
                        // marketplace apply to that player's profile.
                        if (Controls.controlling_player.can_buy_game())
                        {
                            Guide.ShowMarketplace(Controls.controlling_player);
                        }
                        else
                        {
                            // The box opens asynchronously; complete_no_purchase closes it out
                            // when the player dismisses it.
                            result = Guide.BeginShowMessageBox("Attention",
                                                               "Your profile is unable to purchase this game.",
                                                               msgbox_options,
                                                               0,
                                                               MessageBoxIcon.Warning,
                                                               complete_no_purchase,
                                                               null);
                        
                        }
                        break;

                    case (MenuOption.Type.exit):
                        game.Exit();
                        break;
                }
            }

        }

        public void Draw(GameTime gameTime)
        {
            smoke.Draw(spriteBatch);
            column.Draw(spriteBatch);
            main_menu_data.Draw(spriteBatch);
            spriteBatch.Draw(selector_image, selector, Color.White);
        }

        public void Enter()
        {
            // The store is disposed when the following if/else, the using's only statement,
            // completes.
            using (IsolatedStorageFile isolated_file = IsolatedStorageFile.GetUserStoreForApplication())
            if (isolated_file.FileExists("savegame.xml") && !Guide.IsTrialMode)
            {
                main_menu_data.make_visible(MenuOption.Type.resume);
            }
            else
            {
                main_menu_data.make_invisible(MenuOption.Type.resume);
            }

            // Each time the menu is entered, the selection resets to the first visible option.
            main_menu_data.choose_first();
            set_selector_pos();
        }

        public void Exit() {
            menu_music.Pause();
        }

        /// <summary>
        /// A hidden selected option falls back to the first one, and choose_first also changes the
        /// selection. The offset puts the image left of and above the text; an option at (900, 300)
        /// gives a selector at (875, 295).
        /// </summary>
        private void set_selector_pos()
        {
            if (main_menu_data.selected.visible)
            {
                selector = main_menu_data.selected.position;
            }
            else
            {
                selector = main_menu_data.choose_first().position;
            }

            selector.X -= 25;
            selector.Y -= 5;
        }

        /// <summary>
        /// Completes the asynchronous message box started in Update; the player's choice is not
        /// used.
        /// </summary>
        private void complete_no_purchase(IAsyncResult result)
        {
            Guide.EndShowMessageBox(result);
        }

        /// <summary>
        /// Deletes the save from isolated storage when it exists; a missing file is a no-op.
        /// </summary>
        void do_delete_game()
        {
            IsolatedStorageFile isolated_file = IsolatedStorageFile.GetUserStoreForApplication();
            if (isolated_file.FileExists("savegame.xml"))
                isolated_file.DeleteFile("savegame.xml");
        }

        /// <summary>
        /// Checks for the save in the working directory on disk rather than in isolated storage.
        /// </summary>
        void display_resume()
        {
            string path = Path.Combine(Environment.CurrentDirectory, "savegame.xml");
            if (File.Exists(path))
            {
                main_menu_data.make_visible(MenuOption.Type.resume);
            }
            else
            {
                main_menu_data.make_invisible(MenuOption.Type.resume);
            }
        }

        /// <summary>
        /// Reads the saved SaveGameData and sets Globals.current_room to the first room of the
        /// saved level. A missing file, or a level outside the three cases, leaves the room
        /// unchanged.
        /// </summary>
        void do_load_game()
        {
            IsolatedStorageFile isolated_file = IsolatedStorageFile.GetUserStoreForApplication();
            string path = "savegame.xml";

            if (!isolated_file.FileExists(path)) return;

            Stream isolated_file_stream = isolated_file.OpenFile(path, FileMode.Open);

            try
            {

                XmlSerializer x = new XmlSerializer(typeof(SaveGameData));
                // A malformed file makes Deserialize throw. The finally still closes the stream,
                // and the exception then propagates to Update.
                SaveGameData game_data = (SaveGameData)x.Deserialize(isolated_file_stream);


                switch (game_data.level)
                {
                    case (SaveGameData.Level.GaddafiLibya):
                        Globals.current_room = Game1.gaddafi_bathroom;
                        break;
                    case (SaveGameData.Level.UnitedNations):
                        Globals.current_room = Game1.bar;
                        break;
                    case (SaveGameData.Level.WilsonLibya):
                        Globals.current_room = Game1.wilson_bedroom;
                        break;
                }
            }
            finally
            {
                if (isolated_file_stream != null)
                    isolated_file_stream.Dispose();
            }
        }
    }
}
