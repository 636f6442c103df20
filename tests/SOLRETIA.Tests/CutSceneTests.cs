using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class CutSceneTests
    {
        /// <summary>
        /// Texts come in display order, and the assertions compare that order exactly.
        /// </summary>
        static string[] texts(CutScene cs)
        {
            return cs.currently_displayed.OfType<Text>().Select(t => t.text).ToArray();
        }

        /// <summary>Plays 100 ms frames until the scene's clock reaches the given time.</summary>
        static void until(long milliseconds)
        {
            // Stops once the scene has handed over, so a time past the scene's end cannot loop
            // forever. The checks run at the first 100 ms step at or past the given time.
            while (Game1.cutscene_state.milliseconds < milliseconds && Game1.current_state == Game1.cutscene_state)
                frame(0, 100);
        }

        [Fact]
        public void cues_fire_and_end_at_their_times_in_group_blocks_and_sound_and_text_chains()
        {
            run(game =>
            {
                fresh();
                Globals.current_room = Game1.gaddafi_bathroom;
                CutScene scene = new CutScene(Game1.gameplay_state, cs =>
                {
                    // Runs from 0 to 10000, so only the ClearAll can take it away by 1000.
                    cs.add_cue(new Text(0, 10000, "under"));
                    GroupCue gc = new GroupCue();
                    gc.add_cue(new Sound(0, "yeah"));
                    gc.add_cue(new Text(0, 1000, "first"));
                    // Closes the first block. "second" and the ClearAll go in the next block,
                    // which has begun by 1000 per the assertion below.
                    gc.CloseUp(cs);
                    gc.add_cue(new Text(0, 500, "second"));
                    gc.add_cue(new ClearAll(0));
                    gc.CloseUp(cs);
                    // The chain starts where the group blocks left gc.fire_at, and "third" is up
                    // by 2000.
                    SoundAndText saT = new SoundAndText(gc.fire_at);
                    saT.add_sound(new Sound(0, "yeah"));
                    saT.add_text(new Text(0, 700, "third"));
                    cs.add_cue(saT);
                    saT.Clear();
                    // The 700 ms sound delay starts "fourth" when "third" goes, at 2700. The end
                    // cue then falls at 3000.
                    saT.add_sound(new Sound(700, "yeah"));
                    saT.add_text(new Text(0, 300, "fourth"));
                    cs.add_cue(saT);
                    cs.add_cue(new EndCue(saT.fire_at + 300));
                });
                Game1.cutscene_state.Enter(scene);
                Assert.Equal(new[] { "under", "first" }, texts(scene));
                until(1000);
                Assert.Equal(new[] { "second" }, texts(scene));
                until(2000);
                Assert.Equal(new[] { "third" }, texts(scene));
                until(2700);
                Assert.Equal(new[] { "fourth" }, texts(scene));
                until(3000);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void room_contents_brings_the_room_in_and_remove_graphic_takes_the_still_face_out()
        {
            run(game =>
            {
                fresh();
                game.define_UN();
                Globals.current_room = Game1.warroom;
                CutScene scene = new CutScene(Game1.gameplay_state, cs =>
                {
                    cs.add_cue(new RoomContents());
                    // The name given has no "Faces//" prefix, yet the full texture name is missing
                    // from the display below.
                    cs.remove_graphic("USPresFaces//a");
                    cs.add_cue(new EndCue(1000));
                });
                Game1.cutscene_state.Enter(scene);
                string[] graphics = scene.currently_displayed.OfType<Graphic>().Select(g => g.texture_name).ToArray();
                Assert.Contains("Backgrounds//warroom", graphics);
                Assert.Contains("Characters//uspres_base", graphics);
                Assert.DoesNotContain("Faces//USPresFaces//a", graphics);
                // The room brings in its animation too.
                Assert.Contains(scene.currently_displayed, c => c is Animation);

                // A RemoveGraphic cue stays on for a second, but takes only one graphic away.
                CutScene twice = new CutScene(Game1.gameplay_state, cs =>
                {
                    cs.add_cue(new Graphic(0, 0, "Faces//USPresFaces//a", 1, Vector2.Zero));
                    cs.add_cue(new Graphic(0, 0, "Faces//USPresFaces//a", 1, new Vector2(200, 0)));
                    cs.add_cue(new RemoveGraphic(0, "USPresFaces//a"));
                    cs.add_cue(new EndCue(5000));
                });
                Game1.cutscene_state.Enter(twice);
                // Enough frames for the remove cue to fire while both graphics are up.
                frames(3);
                Assert.Single(twice.currently_displayed.OfType<Graphic>());
            });
        }

        [Fact]
        public void a_face_counts_each_run_of_vowels_and_a_sheet_draws_its_own_frames()
        {
            run(game =>
            {
                FaceAnimation face = new FaceAnimation(0, 0, 1, Vector2.Zero, 10);
                // Each run of vowels is one syllable: "Banana" has three single-"a" runs.
                Assert.Equal(new[] { "a", "a", "a" }, face.get_syllables("Banana"));

                AnimationSheet sheet = new AnimationSheet(0, 0, new Rectangle(0, 0, 100, 100), 24, Point.Zero, "Animations//Menu//tripoli_burning", 0);
                sheet.Update(0);
                SpriteBatch batch = new SpriteBatch(game.GraphicsDevice);
                batch.Begin();
                // Only checks that drawing after one update does not throw. No pixels are checked.
                Assert.Null(Record.Exception(() => sheet.Draw(batch)));
                batch.End();
            });
        }

        [Fact]
        public void the_end_hands_over_to_the_return_state_with_the_menu_and_runs_the_post_action()
        {
            run(game =>
            {
                fresh();
                Globals.current_room = Game1.gaddafi_bathroom;
                DialogueOptions menu = new DialogueOptions();
                CutScene next = new CutScene(Game1.gameplay_state, cs => cs.add_cue(new EndCue(100)));
                menu.add_dialogue_item(new DialogueItem("Next", next, true));
                bool posted = false;
                CutScene scene = new CutScene(Game1.chat_state, cs => cs.add_cue(new EndCue(500)), menu, () => posted = true);
                Game1.cutscene_state.Enter(scene);
                // At 400 the 500 ms end cue has not fired, so the post action has not run yet.
                until(400);
                Assert.False(posted);
                play_scene();
                Assert.True(posted);
                // At the end, the return state receives the scene's menu.
                Assert.Same(Game1.chat_state, Game1.current_state);
                Assert.Same(menu, Game1.chat_state.dialogue_options);
            });
        }

        [Fact]
        public void a_skippable_scene_ends_on_enter_and_an_unskippable_one_does_not()
        {
            run(game =>
            {
                fresh();
                Globals.current_room = Game1.gaddafi_bathroom;
                CutScene scene = new CutScene(Game1.gameplay_state, cs => cs.add_cue(new EndCue(60000)));
                Game1.cutscene_state.Enter(scene);
                press(ENTER);
                Assert.Same(Game1.gameplay_state, Game1.current_state);

                // Not skippable, so Enter leaves it playing.
                CutScene locked = new CutScene(Game1.gameplay_state, cs => { cs.skippable = false; cs.add_cue(new EndCue(60000)); });
                Game1.cutscene_state.Enter(locked);
                press(ENTER);
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                // Starting the first scene again gives it back its own settings.
                Game1.cutscene_state.Enter(scene);
                Assert.True(scene.skippable);
                press(ENTER);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
            });
        }

        [Fact]
        public void add_transitions_pans_from_each_panel_to_the_next()
        {
            run(game =>
            {
                Rectangle a = new Rectangle(0, 0, 100, 100), b = new Rectangle(200, 0, 100, 100), c = new Rectangle(200, 400, 300, 100);
                CutScene scene = new CutScene(Game1.gameplay_state, cs =>
                {
                    cs.add_cue(new ViewPanel(0, 1000, a));
                    cs.add_cue(new ViewPanel(1000, 2000, b));
                    cs.add_cue(new ViewPanel(3000, 4000, c));
                    cs.add_transitions();
                    cs.add_cue(new EndCue(4000));
                });
                // build fills still_to_come without Enter, so the cues can be inspected before any
                // plays.
                scene.build();
                Transition[] pans = scene.still_to_come.OfType<Transition>().OrderBy(t => t.fire_at).ToArray();
                Assert.Equal(2, pans.Length);
                // The a-to-b pan spans 1000 to 2000, over b's own time. The b-to-c pan fills the
                // gap before c starts at 3000.
                Assert.Equal((1000UL, 2000UL, a, b), (pans[0].fire_at, pans[0].remove_at, pans[0].from, pans[0].to));
                Assert.Equal((2000UL, 3000UL, b, c), (pans[1].fire_at, pans[1].remove_at, pans[1].from, pans[1].to));
                // With false the pan is linear: halfway through 1000–2000, x is (0 + 200) / 2 =
                // 100.
                Assert.Equal(new Rectangle(100, 0, 100, 100), pans[0].region(1500, false));
                // A quarter of the way into b to c: y is 0 + 400 / 4 = 100 and width is 100 + 200
                // / 4 = 150.
                Assert.Equal(new Rectangle(200, 100, 150, 100), pans[1].region(2250, false));
                // With true, the pan lags the straight line at the quarter mark.
                Assert.True(pans[1].region(2250, true).Y < 100);
            });
        }
    }
}
