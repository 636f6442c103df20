using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.ChapterOneTests;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class PlayTests
    {
        static void chapter_one(TestGame game)
        {
            fresh();
            game.define_gaddafi_libya();
            Globals.current_room = Game1.gaddafi_bathroom;
        }

        static T field<T>(TestGame game, string name)
        {
            // A renamed or removed field makes GetField return null, and the test fails with a
            // NullReferenceException.
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        [Fact]
        public void the_cursor_follows_the_hotspot_under_it_and_a_click_acts_on_it()
        {
            run(game =>
            {
                chapter_one(game);
                // Each frame moves the cursor to x, y, and the hotspot under it sets the cursor
                // type.
                x = 100; y = 500; frame();
                Assert.Equal(Cursor.Type.look, Controls.cursor.cursor_type);     // the basin
                x = 640; y = 250; frame();
                Assert.Equal(Cursor.Type.talk, Controls.cursor.cursor_type);     // Gaddafi
                x = 300; y = 680; frame();
                Assert.Equal(Cursor.Type.grab, Controls.cursor.cursor_type);
                talk(640, 250);
                click(180, 300);
                Assert.Same(Game1.gaddafi_livingroom, Globals.current_room);
                x = 100; y = 400; frame();
                Assert.Equal(Cursor.Type.go, Controls.cursor.cursor_type);

                // A click acts on the hotspot under the cursor's point, not on one its picture
                // overlaps.
                bool fired = false;
                Room room = new Room(Room.ID.gaddafi_toilet);
                room.add_hotspot(new CustomHS(new Rectangle(700, 0, 100, 720), hs => fired = true, Cursor.Type.talk));
                room.add_hotspot(new TextHS(new Rectangle(0, 0, 700, 720), "A wall."));
                Globals.current_room = room;
                // 690 is inside the wall, 10 pixels short of the custom hotspot at 700.
                click(690, 300);
                Assert.Equal(Cursor.Type.look, Controls.cursor.cursor_type);
                Assert.False(fired);
            });
        }

        [Fact]
        public void the_palace_door_stays_locked_before_gaddafis_test()
        {
            run(game =>
            {
                chapter_one(game);
                Globals.current_room = Game1.gaddafi_livingroom;
                // Before Gaddafi's test, the door neither moves the player nor starts a scene.
                click(640, 300);
                Assert.Same(Game1.gaddafi_livingroom, Globals.current_room);
                Assert.False(Globals.seen_fighter_jets);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void the_telephone_calls_nato_only_with_an_envelope_on_the_cursor()
        {
            run(game =>
            {
                chapter_one(game);
                Globals.current_room = Game1.gaddafi_bedroom;
                // With no item on the cursor, the telephone starts no scene.
                click(905, 330);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Globals.inventory.add_item(new Item(Item.Type.video_tape));
                take_item(0);
                click(590, 265);                                  // the tape on the monitor
                Assert.False(Globals.screen_on);
                // A tape on the cursor does not call NATO either.
                click(905, 330);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Globals.inventory.add_item(new Item(Item.Type.envelope));
                // The tape still fills cell 0, so the envelope is in cell 1.
                take_item(1);
                click(905, 330);
                Assert.Same(Game1.cutscene_state, Game1.current_state);
            });
        }

        [Fact]
        public void an_item_goes_onto_the_cursor_and_right_click_drops_back_to_grab()
        {
            run(game =>
            {
                chapter_one(game);
                Globals.inventory.add_item(new Item(Item.Type.key));
                take_item(0);
                Assert.Equal(Cursor.Type.item, Controls.cursor.cursor_type);
                // RCLICK then a plain frame is one press and release, so the next RCLICK is a new
                // press. Each press toggles between grab and the item.
                frame(RCLICK);
                frame();
                Assert.Equal(Cursor.Type.grab, Controls.cursor.cursor_type);
                frame(RCLICK);
                frame();
                Assert.Equal(Cursor.Type.item, Controls.cursor.cursor_type);
            });
        }

        [Fact]
        public void the_costume_is_made_only_from_makeup_rock_and_wig_together()
        {
            run(game =>
            {
                chapter_one(game);
                Item key = new Item(Item.Type.key);
                foreach (Item item in new[] { new Item(Item.Type.makeup_set), new Item(Item.Type.rock), key, new Item(Item.Type.wig) })
                    Globals.inventory.add_item(item);
                press(I);
                // Moves the cursor, then presses and releases, so each call is exactly one new
                // right click.
                void right_click(int at_x, int at_y) { x = at_x; y = at_y; frame(); frame(RCLICK); frame(); }
                // Cell 0 each time, because the next item fills it once the last one goes to
                // crafting.
                for (int i = 0; i < 3; i++)
                    right_click(160, 160);                        // makeup, rock, key
                // Makeup, rock and key together make nothing.
                Assert.False(Globals.inventory.contains(Item.Type.hotgirl_custume));
                // The crafting row sits at y 510, and the key is its third slot, at x 360.
                right_click(360, 510);                            // the key back out
                right_click(160, 160);                            // the wig in
                Assert.True(Globals.inventory.contains(Item.Type.hotgirl_custume));
                right_click(160, 160);                            // the key in, before the costume
                x = 160; y = 510;
                // X skips the hit test and acts on the selection under the cursor at (160, 510).
                pad_press(Buttons.X);                             // and out again with the pad
                // Back among the regular items, the key sits at y 150.
                Assert.Equal(150, key.position.Y);
                press(ESCAPE);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void a_hidden_menu_item_is_offered_once_the_one_before_it_is_chosen_and_b_leaves_only_through_an_exit()
        {
            run(game =>
            {
                chapter_one(game);
                DialogueOptions militia = field<DialogueOptions>(game, "militia_chat");
                DialogueOptions gaddafi = field<DialogueOptions>(game, "gaddafi_chat1");
                Game1.chat_state.dialogue_options = new DialogueOptions();
                CutScene first = new CutScene(Game1.chat_state, cs => { });
                CutScene second = new CutScene(Game1.chat_state, cs => { });
                DialogueOptions menu = new DialogueOptions();
                menu.add_dialogue_item(new DialogueItem("First", first, true));
                menu.add_dialogue_item(new DialogueItem("Second", second, false));
                menu.point_to_first();
                menu.move_down();
                Assert.Same(first, menu.get_highlighted_scene());
                menu.move_down();
                Assert.Same(second, menu.get_highlighted_scene());

                Game1.chat_state.dialogue_options = militia;          // no item leads back to play
                Game1.current_state = Game1.chat_state;
                pad_press(Buttons.B);
                // With no exit item, B leaves the chat open.
                Assert.Same(Game1.chat_state, Game1.current_state);
                Game1.chat_state.dialogue_options = gaddafi;          // "No" leads back to play
                Game1.current_state = Game1.chat_state;
                pad_press(Buttons.B);
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                play_scene();
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void textures_held_from_start_up_survive_a_chapter_unload_while_chapter_textures_reload()
        {
            run(game =>
            {
                // Unloaded first so the cellar texture below is a fresh load.
                Globals.tm.unload_textures();
                Texture2D chapter = Globals.tm.find_texture("Backgrounds//cellar");
                Globals.tm.unload_textures();
                // A chapter texture is disposed on unload.
                Assert.True(chapter.IsDisposed);
                // Start-up textures, such as the cursor's and white_dot, are kept.
                Assert.False(Controls.cursor.go.IsDisposed);
                Assert.False(Globals.tm.find_texture("white_dot").IsDisposed);
                // Looking the name up again after unload gives a texture that is not disposed.
                Assert.False(Globals.tm.find_texture("Backgrounds//cellar").IsDisposed);
                // An unknown name throws rather than returning null.
                Assert.Throws<ContentLoadException>(() => Globals.tm.find_texture("Backgrounds//no_such_room"));
            });
        }
    }
}
