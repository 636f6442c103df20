using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.GamerServices;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class MenuTests
    {
        [Fact]
        public void main_menu_opens_controls_shows_the_purchase_box_in_the_trial_and_exits()
        {
            run(game =>
            {
                fresh();
                Game1.current_state = Game1.menu_state;
                frame();
                // With no save and in the trial, Resume is hidden, so one DOWN reaches Controls.
                press(DOWN);                                    // Controls (Resume is hidden)
                press(ENTER);
                Assert.Same(Game1.control_state, Game1.current_state);
                // Escape from controls returns to the menu it was opened from.
                press(ESCAPE);
                Assert.Same(Game1.menu_state, Game1.current_state);
                press(DOWN);
                press(DOWN);                                    // Buy
                using (var answer = answer_box("Return"))
                {
                    // In the trial, Buy brings up a purchase box, answered with Return. The menu
                    // stays and the game does not exit.
                    press(ENTER);
                    answer.WaitForExit();
                }
                Assert.Same(Game1.menu_state, Game1.current_state);
                Assert.False(exiting());
                press(DOWN);                                    // Exit
                press(ENTER);
                Assert.True(exiting());
                not_exiting();
            });
        }

        [Fact]
        public void pause_opens_over_play_and_returns_to_it_and_to_itself_from_controls()
        {
            run(game =>
            {
                fresh();
                game.define_gaddafi_libya();
                Globals.current_room = Game1.gaddafi_bathroom;
                frame();
                press(ESCAPE);
                Assert.Same(Game1.pause_state, Game1.current_state);
                press(DOWN);                                    // Controls
                press(ENTER);
                Assert.Same(Game1.control_state, Game1.current_state);
                // Opened from pause, controls returns to pause on Escape, not to the main menu.
                press(ESCAPE);
                Assert.Same(Game1.pause_state, Game1.current_state);
                press(UP);                                      // Resume
                press(ENTER);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void a_saved_chapter_is_offered_as_resume_outside_the_trial_and_loads()
        {
            run(game =>
            {
                fresh();
                game.define_UN();
                Globals.current_room = Game1.bar;
                game.do_save_game();
                Assert.True(IsolatedStorageFile.GetUserStoreForApplication().FileExists("savegame.xml"));

                Game1.current_state = Game1.menu_state;
                frame();
                // In the trial, Enter gives New game even when a save exists.
                press(ENTER);                                   // in the trial: New game
                Assert.Same(Game1.gaddafi_bathroom, Globals.current_room);

                // Out of the trial, Resume is the first item.
                Guide.SimulateTrialMode = false;
                // Set back to the bathroom so that reaching the bar shows the save was loaded.
                Globals.current_room = Game1.gaddafi_bathroom;
                Game1.current_state = Game1.menu_state;
                frame();
                press(ENTER);                                   // Resume
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                play_scene();
                Assert.Same(Game1.bar, Globals.current_room);
            });
        }
    }
}
