/*
 * Assembles the timed cue lists for several cutscenes and wires some of them to dialogue choices.
 * Each builder method takes a CutScene and appends cues to it, either directly or by filling a
 * reused SoundAndText or GroupCue and handing it to the scene. The lip-synced scenes first
 * register eight face images on a FaceAnimation, then add a long run of add_graphic_frames calls
 * whose first arguments all fall among those eight ids. MahmoudYes and JoshSylanoHello pass their
 * GroupCue on to an ending method and then to Credits, which appends one group per credit card and
 * a final EndCue. The two Define methods create CutScene objects with the builders passed as
 * delegates, and link dialogue items to follow-up scenes.
 */
using Microsoft.Xna.Framework;  //vectors (position and size types)
using Microsoft.Xna.Framework.Audio;    //sound
using Microsoft.Xna.Framework.Content;  //ContentManager
using Microsoft.Xna.Framework.GamerServices;    //GamePad
using Microsoft.Xna.Framework.Graphics; //2D stuff
using Microsoft.Xna.Framework.Input;    //input
using System.Collections.Generic;

namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Builds a four-clip exchange with RoomContents queued first, then the face animation,
        /// then one SoundAndText block per voice clip, and finally an EndCue. The face animation
        /// goes into cs as a single cue ahead of every dialogue block.
        /// </summary>
        private void MahmoudPower(CutScene cs)
        {
            //load room before we get scene control
            cs.add_cue(new RoomContents());

            // One SoundAndText instance serves every clip: after each cs.add_cue(st) the code
            // calls Clear and refills it with the next clip's sound and captions.
            SoundAndText st = new SoundAndText(0);

            // add_mahmoud_faces registers images under ids 1 to 8 on this animation, and every
            // add_graphic_frames call below passes one of those ids as its first argument.
            FaceAnimation mah_talk = new FaceAnimation(0, 100000000, 3, mahmoud_mouth);
            add_mahmoud_faces(mah_talk);
            mah_talk.add_graphic_frames(2, 42);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(2, 1);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(2, 4);
            mah_talk.add_graphic_frames(6, 2);
            mah_talk.add_graphic_frames(2, 7);
            mah_talk.add_graphic_frames(6, 3);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(3, 5);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(1, 5);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(4, 3);
            mah_talk.add_graphic_frames(8, 3);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(4, 5);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(7, 1);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(6, 3);
            mah_talk.add_graphic_frames(2, 10);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(2, 3);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(8, 4);
            mah_talk.add_graphic_frames(7, 1);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(6, 2);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(4, 4);
            mah_talk.add_graphic_frames(7, 4);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(2, 1);
            mah_talk.add_graphic_frames(6, 1);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(2, 11);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(6, 4);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(2, 9);
            mah_talk.add_graphic_frames(7, 1);
            mah_talk.add_graphic_frames(4, 6);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(4, 3);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 5);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(2, 4);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(5, 5);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 6);
            mah_talk.add_graphic_frames(2, 74);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(2, 1);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 6);
            mah_talk.add_graphic_frames(2, 7);

            

            // The animation is queued after RoomContents but before any dialogue block, so it
            // precedes all the sound cues in cs.
            cs.add_cue(mah_talk);




            // The first block fires at 0, and its only caption spans 0 to 1500.
            st.add_sound(new Sound(0, "mahmoud_power_a"));
            st.add_text(new Text(0, 1500, "How do I stay in power?"));

            cs.add_cue(st);
            st.Clear();

            // Each Sound's first argument equals the end time of the previous block's last
            // caption: 1500 here, then 13800 and 2400 below. Caption times restart at 0 in each
            // block, so changing a caption's end time means changing the next block's Sound time
            // to keep the same pattern.
            st.add_sound(new Sound(1500, "mahmoud_power_b"));
            st.add_text(new Text(0, 1700, "Suppress your people,"));
            // Captions within a block tile without gaps, each starting where the previous one
            // ends: 1700, 4800, 7100, 9300, 10400, then 13800.
            st.add_text(new Text(1700, 4800, "limit them in every way possible."));
            st.add_text(new Text(4800, 7100, "Imagine you are the operating system,"));
            st.add_text(new Text(7100, 9300, "and they are the applications."));
            st.add_text(new Text(9300, 10400, "Control them,"));
            st.add_text(new Text(10400, 13800, "restrict their freedom for greater performance."));

            cs.add_cue(st);
            st.Clear();

            // 13800 is the end of the previous block's last caption, and it matches the range of
            // the line above.
            st.add_sound(new Sound(13800, "mahmoud_power_c"));
            st.add_text(new Text(0, 2400, "That seems like a mean thing to do."));
            cs.add_cue(st);
            st.Clear();

            // 2400 is the end of the single caption in the previous block.
            st.add_sound(new Sound(2400, "mahmoud_power_d"));
            st.add_text(new Text(0, 1700, "It is for the best."));
            cs.add_cue(st);
            st.Clear();



            // st.fire_at is read after the final Clear, and 1700 is the end of the last caption in
            // the final block; MahmoudNo builds its EndCue the same way with 5800.
            cs.add_cue(new EndCue(st.fire_at + 1700));

        }

        /// <summary>
        /// Unlike MahmoudPower and MahmoudNo, this branch turns off skippable and stop_sfx_after
        /// and queues its dialogue through a GroupCue. It then passes that same GroupCue and scene
        /// to IranianEnding and Credits, so the scene's cues continue past the conversation into
        /// the ending and the credit roll.
        /// </summary>
        private void MahmoudYes(CutScene cs)
        {
            // Both flags are set before any cue is added, just as in JoshSylanoHello.
            cs.skippable = false;
            cs.stop_sfx_after = false;
            //load room first
            cs.add_cue(new RoomContents());

            // gc holds one exchange at a time and is handed to cs by each CloseUp call. The same
            // instance is later passed to IranianEnding and Credits.
            GroupCue gc = new GroupCue();

            // This animation is added straight to cs, not to gc, so it sits outside the grouped
            // dialogue.
            FaceAnimation mah_talk = new FaceAnimation(0,100000000,3, mahmoud_mouth);
            add_mahmoud_faces(mah_talk);
            mah_talk.add_graphic_frames(2, 133);
            mah_talk.add_graphic_frames(7, 4);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 9);
            mah_talk.add_graphic_frames(2, 11);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(4, 1);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 5);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(8, 3);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(6, 1);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(2, 4);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(5, 3);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(3, 10);
            mah_talk.add_graphic_frames(2, 3);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(6, 2);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(3, 4);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(2, 2);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(3, 1);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(2, 8);

            // The animation is queued after RoomContents and before the first CloseUp, so it comes
            // ahead of every dialogue group.
            cs.add_cue(mah_talk);

            

            // Inside a group, timing restarts at 0: the sound starts at 0 and the captions tile
            // 0-900, 900-3100 and 3100-5400.
            gc.add_cue(new Sound(0, "mahmoud_yes_a"));
            gc.add_cue(new Text(0, 900, "Alright Mahmoud."));
            gc.add_cue(new Text(900, 3100, "Let's ally up and be the only two remaining"));
            gc.add_cue(new Text(3100, 5400, "countries in the world in two years time."));

            // CloseUp hands this exchange to cs, and the next add_cue calls start a new exchange
            // on the same gc.
            gc.CloseUp(cs);

            // The second clip's captions run 0-1300, 1300-4700 and 4700-8400.
            gc.add_cue(new Sound(0, "mahmoud_yes_b"));
            gc.add_cue(new Text(0, 1300, "Hazaa!"));
            gc.add_cue(new Text(1300, 4700, "May the rest of the world pray to turn into fish,"));
            gc.add_cue(new Text(4700, 8400, "so they may learn to swim when their nations are underwater!"));

            // ClearAll and StopMusic both fire at 8400, the end of the last caption, inside this
            // same group rather than in a later one.
            gc.add_cue(new ClearAll(8400));
            gc.add_cue(new StopMusic(8400));
            //what happens next
            gc.CloseUp(cs);

            // IranianEnding receives the same gc and cs. Credits is called after it, so the credit
            // groups are appended after whatever the ending adds.
            IranianEnding(gc, cs);

            Credits(gc,cs);
            

        }

        /// <summary>
        /// Uses the same layout as MahmoudPower: RoomContents, face animation, two SoundAndText
        /// blocks, then an EndCue. It leaves skippable and stop_sfx_after untouched.
        /// </summary>
        private void MahmoudNo(CutScene cs)
        {
            //load room first
            cs.add_cue(new RoomContents());
            // Constructed at 0 and reused for both blocks, with Clear called after each
            // cs.add_cue.
            SoundAndText st = new SoundAndText(0);

            // add_mahmoud_faces must run on this animation before the frame run below, as it does
            // in the other two builders.
            FaceAnimation mah_talk = new FaceAnimation(0,100000000,3, mahmoud_mouth);
            add_mahmoud_faces(mah_talk);
            mah_talk.add_graphic_frames(2, 57);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(1, 1);
            mah_talk.add_graphic_frames(6, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(2, 3);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(3, 8);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(4, 1);
            mah_talk.add_graphic_frames(7, 1);
            mah_talk.add_graphic_frames(8, 2);
            mah_talk.add_graphic_frames(3, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(3, 5);
            mah_talk.add_graphic_frames(2, 1);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(3, 3);
            mah_talk.add_graphic_frames(4, 2);
            mah_talk.add_graphic_frames(3, 5);
            mah_talk.add_graphic_frames(7, 1);
            mah_talk.add_graphic_frames(8, 1);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(5, 2);
            mah_talk.add_graphic_frames(1, 5);
            mah_talk.add_graphic_frames(3, 7);
            mah_talk.add_graphic_frames(2, 9);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(1, 2);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(1, 3);
            mah_talk.add_graphic_frames(7, 2);
            mah_talk.add_graphic_frames(4, 3);
            mah_talk.add_graphic_frames(1, 4);
            mah_talk.add_graphic_frames(7, 3);
            mah_talk.add_graphic_frames(2, 14);

            cs.add_cue(mah_talk);
                

            // The first clip fires at 0, and its caption ends at 2200.
            st.add_sound(new Sound(0,"mahmoud_no_a"));
            st.add_text(new Text(0,2200,"I'm not sure about allying with you."));
            cs.add_cue(st);
            st.Clear();

            // This clip fires at 2200, the end of the previous caption. Its own captions run
            // 0-4000 and 4000-5800, and the EndCue below reuses 5800.
            st.add_sound(new Sound(2200, "mahmoud_no_b"));
            st.add_text(new Text(0,4000,"Well I hope for your sake you turn back into a fish."));
            st.add_text(new Text(4000,5800,"[Dictator Laugh]"));
            cs.add_cue(st);
            st.Clear();

            cs.add_cue(new EndCue(st.fire_at + 5800));

        }

        /// <summary>
        /// Registers images under ids 1 to 8 on the given animation. Each of the three builders
        /// above calls it right after constructing its FaceAnimation and before any
        /// add_graphic_frames call.
        /// </summary>
        private void add_mahmoud_faces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//MahmoudFaces//a");
            fa.add_frame(2, "Faces//MahmoudFaces//b");
            fa.add_frame(3, "Faces//MahmoudFaces//c");
            fa.add_frame(4, "Faces//MahmoudFaces//d");
            fa.add_frame(5, "Faces//MahmoudFaces//e");
            fa.add_frame(6, "Faces//MahmoudFaces//f");
            fa.add_frame(7, "Faces//MahmoudFaces//g");
            fa.add_frame(8, "Faces//MahmoudFaces//h");
        }
        #region Australian Cutscene Definitions



        /// <summary>
        /// Wires only joshkoen_hello. JoshSylanoHello is passed as a method group and converted to
        /// a delegate, so none of its cues are built here.
        /// </summary>
        private void DefineJoshKoenCutScenes()
        {

            // Uses game_over_state as the first argument, unlike the Gaddafi scenes, which use
            // gameplay_state or chat_state.
            joshkoen_hello = new CutScene(game_over_state, JoshSylanoHello);


        }

        /// <summary>
        /// Plays twelve voice clips, suffixed a to l, each as one GroupCue holding a sound at 0,
        /// one or more captions and a CharWrapper for the speaking character. It then continues
        /// into AustralianEnding and Credits with the same gc and cs.
        /// </summary>
        private void JoshSylanoHello(CutScene cs)
        {
            #region cutscene
            // Reused for every exchange below and afterwards handed to AustralianEnding and
            // Credits.
            GroupCue gc = new GroupCue();

            //wait... you cant skip!...

            cs.skippable = false;
            // Both flags are set before the first cue, as in MahmoudYes.
            cs.stop_sfx_after = false;

            //stop whatever song is playing
            cs.add_cue(new StopMusic(100));


            

            gc.add_cue(new Sound(0, "joshkoen_hello_a"));
            gc.add_cue(new Text(0, 1200, "Hi Jed Marlow."));
            // The CharWrapper spans 0 to 1200, the same range as the caption. Every later block
            // keeps the wrapper's end equal to its last caption's end, for example 3800, 2000,
            // 4900 and 5900 in the next four blocks.
            gc.add_cue(new CharWrapper(0, 1200, wilson));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_b"));
            gc.add_cue(new Text(0, 1000, "You!"));
            gc.add_cue(new Text(1000, 2100, "Wilson!"));
            gc.add_cue(new Text(2100, 3800, "I don't like you!"));
            // Two captions precede this wrapper, and the wrapper covers all of them, from 0
            // through 3800.
            gc.add_cue(new CharWrapper(0, 3800, josh_koen));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_c"));
            gc.add_cue(new Text(0, 2000, "Well that's too bad."));
            gc.add_cue(new CharWrapper(0, 2000, wilson));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_d"));
            gc.add_cue(new Text(0, 1600, "Stop rock farming, "));
            gc.add_cue(new Text(1600, 4900, "it is seriously stupid."));
            gc.add_cue(new CharWrapper(0, 4900, josh_koen));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_e"));
            gc.add_cue(new Text(0, 2400, "I will never stop rock farming!"));
            gc.add_cue(new Text(2400, 4900, "Why don't you stop hippopotamus hoarding."));
            gc.add_cue(new Text(4900, 5900, "It's illegal."));
            gc.add_cue(new CharWrapper(0, 5900, wilson));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_f"));
            gc.add_cue(new Text(0, 2600, "No it's not."));
            gc.add_cue(new CharWrapper(0, 2600, josh_koen));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_g"));
            gc.add_cue(new Text(0, 1300, "Is it Moussa?"));
            gc.add_cue(new CharWrapper(0, 1300, wilson));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_h"));
            gc.add_cue(new Text(0, 700, "No."));
            // The speaker switches to moussa_small here, and the remaining blocks alternate
            // between it and wilson.
            gc.add_cue(new CharWrapper(0, 700, moussa_small));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_i"));
            gc.add_cue(new Text(0, 1600, "Arrest him anyway!"));
            gc.add_cue(new CharWrapper(0, 1600, wilson));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_j"));
            gc.add_cue(new Text(0, 1700, "But he hasn't committed a crime."));
            gc.add_cue(new CharWrapper(0, 1700, moussa_small));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_k"));
            gc.add_cue(new Text(0, 800, "I don't care."));
            gc.add_cue(new Text(800, 2800, "I'm the supreme leader God damn it!"));
            gc.add_cue(new CharWrapper(0, 2800, wilson));

            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "joshkoen_hello_l"));
            gc.add_cue(new Text(0, 1600, "Yes sir!"));
            gc.add_cue(new CharWrapper(0, 1600, moussa_small));

            gc.CloseUp(cs);
            #endregion
            // AustralianEnding appends to the same gc and cs before Credits, in the same order
            // MahmoudYes uses with IranianEnding.
            AustralianEnding(gc, cs);

            Credits(gc, cs);
        }

        //true ending generalization
        private void Credits(GroupCue gc, CutScene cs)
        {
            //put us in credit land

            //a place to store the credits to go.
            List<string> credits = new List<string>(5);

            //we begin with the ANIMAL!
            credits.Clear();
            // Each card is built the same way: clear the one list, add a heading and then one name
            // per line, wrap the list in a CreditText starting at 0 with a duration, and hand the
            // group to cs with CloseUp. The animation and lip-sync cards carry two names, so a
            // card can have three lines.
            credits.Add("Lead Hot Shot Programmer");
            credits.Add("ALEX MORROW");

            // The animal sound is added only to this first card's group, at 0, alongside its text.
            gc.add_cue(new Sound(0, "animal")); //animal tolls
            // Counting the cards in this method: ten last 5000 ms, the first Special Thanks lasts
            // 10000 ms and nine cast cards last 3000 ms, for a total of 87000 ms.
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //writer
            credits.Clear();
            credits.Add("Written By");
            credits.Add("ALEX MORROW");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //menu design
            credits.Clear();
            credits.Add("Menu Design");
            credits.Add("PAT REYNE");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //drawing
            credits.Clear();
            credits.Add("Backgrounds By");
            credits.Add("PAT REYNE");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //drawing
            credits.Clear();
            credits.Add("Characters By");
            credits.Add("PAT REYNE");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //animation
            credits.Clear();
            credits.Add("Animation By");
            credits.Add("SAM DELANO");
            credits.Add("LEE HARTT");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //syncing
            credits.Clear();
            credits.Add("Lip Syncing");
            credits.Add("CHRIS PALOMA");
            credits.Add("JORDAN VESK");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //comic
            credits.Clear();
            credits.Add("Comics By");
            credits.Add("DREW ALTON");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //thanks

            credits.Clear();
            credits.Add("Special Thanks");
            credits.Add("ALEX MORROW");
            // This card gets 10000 ms, twice as long as the other crew cards. A second Special
            // Thanks card at 5000 ms closes the roll.
            gc.add_cue(new CreditText(0, 10000, credits));

            gc.CloseUp(cs);

            //voice actors
            credits.Clear();
            credits.Add("VOICE ACTORS");
            credits.Add("");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            credits.Clear();
            credits.Add("US President and Iranian President");
            credits.Add("TERRY WAVERLY");
            // From here on, each cast card pairs a role line with a name line and lasts 3000 ms,
            // shorter than the 5000 ms crew cards.
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            credits.Clear();
            credits.Add("Ben Seib");
            credits.Add("ROBIN FALE");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            //Gaddafi
            credits.Clear();
            credits.Add("Rebel Leader and Moussa Koussa");
            credits.Add("CASEY BRIND");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            //australian presmid
            credits.Clear();
            credits.Add("Australian Prime Minister");
            credits.Add("JAMIE LORNE");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            //germany
            credits.Clear();
            credits.Add("Adickle Face and NATO Commander");
            credits.Add("ELI STRAND");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            //narrator
            credits.Clear();
            credits.Add("Narrator and Militia Man");
            credits.Add("MORGAN TULL");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            credits.Clear();
            credits.Add("Jed Marlow");
            credits.Add("JED MARLOW");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            //tree
            credits.Clear();
            credits.Add("Jonathan Tree");
            credits.Add("UNKNOWN");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);

            //wilson
            credits.Clear();
            credits.Add("Wilson Cooper");
            credits.Add("ALEX MORROW");
            gc.add_cue(new CreditText(0, 3000, credits));

            gc.CloseUp(cs);


            

            credits.Clear();
            credits.Add("Special Thanks");
            credits.Add("ALEX MORROW");
            gc.add_cue(new CreditText(0, 5000, credits));

            gc.CloseUp(cs);

            //end
            gc.add_cue(new EndCue(0));

            // EndCue(0) gets its own group after the last card. Both callers invoke Credits as
            // their final step, so this is the last group they append to cs.
            gc.CloseUp(cs);
        }


        #endregion

        #region Gaddafi CutScene Definitions

        /// <summary>
        /// Construction runs in three passes. The DialogueOptions come first because three CutScene
        /// constructors take one as an argument. The CutScenes come next. The dialogue items come
        /// last because each one holds a CutScene field, which must already be assigned. Reordering
        /// the passes would hand those constructors the fields' earlier values, which are null if
        /// never set.
        /// </summary>
        private void DefineGaddafiCutScenes()
        {
            #region Gaddafi's options
            gaddafi_chat1 = new DialogueOptions();
            gaddafi_chat2 = new DialogueOptions();
            gaddafi_chat3 = new DialogueOptions();

            #endregion

            #region Gaddafi's cutscenes

            gaddafi_hello1 = new CutScene(gameplay_state, GaddafiHello1);
            // Every scene built with chat_state here also receives a DialogueOptions, and every
            // scene built with gameplay_state receives none.
            gaddafi_hello2 = new CutScene(chat_state, GaddafiHello2, gaddafi_chat1);
            gaddafi_hello3 = new CutScene(chat_state, GaddafiHello3, gaddafi_chat3);

            // gaddafi_killyes carries gaddafi_chat2, so choosing Yes on chat1 leads to a second
            // choice: hello2, then chat1, then killyes, then chat2, then 1969 or 2003.
            gaddafi_killyes = new CutScene(chat_state, GaddafiKillYes, gaddafi_chat2);
            gaddafi_killno = new CutScene(gameplay_state, GaddafiKillNo);
            gaddafi_1969 = new CutScene(gameplay_state, Gaddafi1969);
            gaddafi_2003 = new CutScene(gameplay_state, Gaddafi2003);

            // The Boycott item leads to this field, whose builder is GaddafiNeverWrite; the field
            // name and the method name differ.
            gaddafi_boycott = new CutScene(gameplay_state, GaddafiNeverWrite);
            gaddafi_photoshop = new CutScene(gameplay_state, GaddafiPhotoshop);
            gaddafi_explode = new CutScene(gameplay_state, GaddafiExplodeHorse);
            #endregion

            // Each item pairs a label with the CutScene it leads to, and every item here passes
            // true as its third argument.
            gaddafi_chat1.add_dialogue_item(new DialogueItem("Yes", gaddafi_killyes, true));
            gaddafi_chat1.add_dialogue_item(new DialogueItem("No", gaddafi_killno, true));

            gaddafi_chat2.add_dialogue_item(new DialogueItem("1969", gaddafi_1969, true));
            gaddafi_chat2.add_dialogue_item(new DialogueItem("2003", gaddafi_2003, true));

            // chat3 is the option set passed to gaddafi_hello3. Its three items lead to the
            // explode, photoshop and boycott scenes.
            gaddafi_chat3.add_dialogue_item(new DialogueItem("Horses", gaddafi_explode, true));
            gaddafi_chat3.add_dialogue_item(new DialogueItem("Photoshop", gaddafi_photoshop, true));
            gaddafi_chat3.add_dialogue_item(new DialogueItem("Boycott", gaddafi_boycott, true));


            
        }

        #endregion
    }
}
