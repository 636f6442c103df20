using Microsoft.Xna.Framework.Input;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class ChapterOneTests
    {
        /// <summary>A click on a character, then its scene played to its end.</summary>
        public static void talk(int at_x, int at_y)
        {
            // Checks that the click started a scene, so a missed hotspot fails here rather than
            // later.
            click(at_x, at_y);
            Assert.Same(Game1.cutscene_state, Game1.current_state);
            play_scene();
        }

        /// <summary>Opens the inventory and takes the item in the given grid cell onto the cursor.</summary>
        public static void take_item(int index)
        {
            press(I);
            Assert.Same(Game1.inventory_state, Game1.current_state);
            // Nine cells to a row, 100 pixels apart, starting at (160, 160): index 10 is clicked
            // at (260, 260).
            click(160 + index % 9 * 100, 160 + index / 9 * 100);
            // A plain item goes onto the cursor and play resumes. An item with a cut scene fails
            // this check.
            Assert.Same(Game1.gameplay_state, Game1.current_state);
        }

        public static void new_game()
        {
            fresh();
            Game1.current_state = Game1.menu_state;
            frame();
            // Starting a new game passes through the loading state, which the test below checks
            // frame by frame.
            press(ENTER);
            Assert.Same(Game1.cutscene_state, Game1.current_state);
            play_scene();
        }

        [Fact]
        public void new_game_draws_loading_once_then_builds_chapter_one_and_plays_the_opening_comic()
        {
            run(game =>
            {
                fresh();
                Game1.current_state = Game1.menu_state;
                frame();
                // Enter shows the loading screen for one frame. The next frame builds the chapter
                // and starts the comic.
                frame(ENTER);
                Assert.Same(Game1.loading_state, Game1.current_state);
                frame();
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                // Starting a new game writes no save.
                Assert.False(System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication().FileExists("savegame.xml"));
                play_scene();
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Assert.Same(Game1.gaddafi_bathroom, Globals.current_room);
            });
        }

        [Fact]
        public void chapter_one_from_the_bathroom_to_the_militia_man_ends_in_demo_over_in_the_trial()
        {
            run(game =>
            {
                new_game();
                talk(640, 260);                                  // Gaddafi: GaddafiHello1
                click(350, 550);                                 // the tape
                Assert.True(Globals.got_tape);
                click(180, 300);                                 // bathroom door
                Assert.Same(Game1.gaddafi_livingroom, Globals.current_room);
                click(100, 400);                                 // bedroom door
                Assert.Same(Game1.gaddafi_bedroom, Globals.current_room);
                click(150, 300);                                 // open the closet
                click(150, 300);                                 // take the uniform
                Assert.True(Globals.got_uniform);
                click(640, 650);                                 // back to the living room
                click(640, 300);                                 // the palace door, shut while Gaddafi waits
                Assert.Same(Game1.gaddafi_livingroom, Globals.current_room);
                talk(460, 150);                                  // Gaddafi: GaddafiHello2
                Assert.Same(Game1.chat_state, Game1.current_state);
                press(ENTER);                                    // "Yes"
                play_scene();
                // After "Yes", the chat comes back for the second question.
                Assert.Same(Game1.chat_state, Game1.current_state);
                // Moves to the second option.
                press(DOWN);
                press(ENTER);                                    // "2003"
                play_scene();
                Assert.True(Globals.passed_gaddafi_test);
                talk(640, 300);                                  // palace door: the fighter jets
                Assert.True(Globals.seen_fighter_jets);
                Assert.Same(Game1.tripoli_night, Globals.current_room);
                talk(500, 150);                                  // Ben Seib
                click(300, 380);                                 // into the hotel
                Assert.Same(Game1.hotel, Globals.current_room);
                take_item(0);                                    // the tape
                Assert.Equal(Item.Type.video_tape, Controls.cursor.item.type);
                click(1000, 470);                                // the laptops: upload
                // Uploading takes the tape out of the inventory.
                Assert.False(Globals.inventory.contains(Item.Type.video_tape));
                click(640, 650);                                 // out of the hotel, to the rebels
                Assert.Same(Game1.rebel_leader_room, Globals.current_room);
                talk(600, 250);                                  // RebelHello
                press(ENTER);                                    // "Explain"
                play_scene();
                Assert.Same(Game1.tripoli_night, Globals.current_room);
                click(640, 650);                                 // home
                click(100, 400);                                 // bedroom
                talk(640, 150);                                  // Gaddafi: GaddafiHello3
                press(ENTER);                                    // "Horses"
                play_scene();
                click(640, 650);                                 // living room: the rebel leader
                talk(880, 250);                                  // RebelNoGaddafi: two envelopes
                Assert.True(Globals.inventory.contains(Item.Type.envelope));
                click(100, 400);                                 // bedroom
                // The telephone calls NATO only with an envelope on the cursor, so cell 0 must
                // hold one here.
                take_item(0);
                talk(880, 310);                                  // the telephone: NATO
                press(ENTER);                                    // "Problem"
                play_scene();
                Assert.True(Globals.called_nato);
                click(1100, 420);                                // the bed
                play_scene();
                Assert.Same(Game1.militia_man_room, Globals.current_room);
                // In the trial, the militia man ends the demo.
                talk(640, 200);                                  // the militia man, in the trial
                Assert.Same(Game1.demo_over_state, Game1.current_state);
                // Pad A on the demo-over screen brings up a box, which is answered with Return.
                // The game neither leaves that screen nor exits.
                using (var answer = answer_box("Return"))                // "Okay"
                {
                    pad_press(Buttons.A);
                    answer.WaitForExit();
                }
                Assert.Same(Game1.demo_over_state, Game1.current_state);
                Assert.False(exiting());
            });
        }
    }
}
