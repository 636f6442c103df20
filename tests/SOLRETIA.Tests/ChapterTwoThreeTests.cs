using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.ChapterOneTests;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    /// <summary>
    /// Behind the trial: each test's own call turns it off.
    /// </summary>
    public class ChapterTwoThreeTests
    {
        /// <summary>The menu's n-th offered item (from 0), chosen and its scene played.</summary>
        static void choose(int n)
        {
            Assert.Same(Game1.chat_state, Game1.current_state);
            for (int i = 0; i < n; i++)
                press(DOWN);
            press(ENTER);
            play_scene();
        }

        /// <summary>From the militia man, past the trial, into the UN's bar.</summary>
        static void chapter_two(TestGame game)
        {
            fresh();
            Guide.SimulateTrialMode = false;
            game.define_gaddafi_libya();
            Globals.current_room = Game1.militia_man_room;
            talk(640, 200);
            choose(0);                                   // "Gaddafish"
            choose(1);                                   // "What do?"
            Assert.Same(Game1.loading_state, Game1.current_state);
            frame();
            Assert.Same(Game1.cutscene_state, Game1.current_state);
            play_scene();
            Assert.Same(Game1.bar, Globals.current_room);
        }

        [Fact]
        public void allying_with_the_us_plays_the_ending_and_credits_into_game_over()
        {
            run(game =>
            {
                chapter_two(game);
                click(200, 300);                         // the war room
                Assert.Same(Game1.warroom, Globals.current_room);
                talk(470, 220);
                choose(0);                               // "What Do?"
                choose(1);                               // "Power"
                choose(2);                               // "Ally"
                choose(0);                               // "Yes"
                Assert.Same(Game1.game_over_state, Game1.current_state);
            });
        }

        [Fact]
        public void allying_with_australia_leads_through_chapter_three_to_game_over()
        {
            run(game =>
            {
                chapter_two(game);
                talk(620, 200);                          // the Australian president
                choose(0);
                choose(1);
                choose(2);
                choose(3);                               // "Ally"
                choose(0);                               // "Yes": saved, chapter three loads
                Assert.Same(Game1.loading_state, Game1.current_state);
                frame();
                play_scene();
                Assert.Same(Game1.wilson_bedroom, Globals.current_room);
                Assert.Equal(SaveGameData.Level.WilsonLibya, Globals.current_room.level);

                click(450, 320);                         // the makeup set
                click(640, 650);                         // living room
                talk(870, 300);                          // Moussa Koussa
                choose(0);
                choose(1);
                choose(2);
                choose(3);                               // "What do?": the palace door opens
                click(1150, 400);                        // bathroom
                click(580, 300);                         // the wig
                click(180, 300);                         // living room
                click(640, 300);                         // out of the palace
                Assert.Same(Game1.tripoli_day, Globals.current_room);
                click(290, 520);                         // the rock
                click(820, 380);                         // the newspaper
                talk(780, 150);                          // the ad
                Assert.True(Globals.placed_ad);

                press(I);                                // craft the costume and put it on
                for (int i = 0; i < 3; i++)
                {
                    x = 160;
                    y = 160;
                    frame();
                    frame(RCLICK);
                    frame();
                }
                Assert.True(Globals.inventory.contains(Item.Type.hotgirl_custume));
                click(160, 160);
                play_scene();
                Assert.True(Globals.dressed_as_woman);

                click(640, 650);                         // tripoli, then the palace
                click(640, 650);
                Assert.Same(Game1.wilson_livingroom, Globals.current_room);
                talk(590, 280);                          // Jon Tree
                choose(0);                               // "Palace"
                choose(1);                               // "Bar"
                Assert.Same(Game1.libyan_bar, Globals.current_room);
                talk(590, 280);
                Assert.Same(Game1.jk_house, Globals.current_room);
                click(400, 400);                         // locked
                Assert.Same(Game1.jk_house, Globals.current_room);
                talk(1000, 250);                         // Moussa busts the door
                click(400, 400);
                Assert.Same(Game1.jk_livingroom, Globals.current_room);
                click(210, 400);                         // the key
                take_item(0);
                talk(400, 200);                          // Josh Koen: the ending and the credits
                Assert.Same(Game1.game_over_state, Game1.current_state);

                using (var answer = answer_box("Return"))    // "Yes"
                {
                    pad_press(Buttons.A);
                    answer.WaitForExit();
                }
                Assert.True(exiting());
                not_exiting();
            });
        }
    }
}
