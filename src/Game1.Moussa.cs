/*
 * Builds four cutscenes for one speaker by adding cues to a CutScene that the caller passes in.
 * Each method first queues a RoomContents cue. It then queues one FaceAnimation, built from a long
 * ordered list of face numbers and repeat counts. The spoken lines follow as a series of steps:
 * one GroupCue is filled with a Sound and its Text captions, and CloseUp hands the step to the
 * scene before the same GroupCue is filled again. Every scene ends with a step that holds only an
 * EndCue. MoussaWhatDo also adds a StartFadeOut step, and afterwards changes the living room: it
 * removes moussa_koussa, clears the dialogue hotspots and activates leave_wilson_palace.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace SOLRETIA {
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game  {

        /// <summary>
        /// Fills cs with the "What bad?" exchange: four voice clips, moussa_what_bad_a to
        /// moussa_what_bad_d, each in its own step, then a step holding only the EndCue.
        /// </summary>
        void MoussaWhatBad(CutScene cs){

            // The room cue is queued first, ahead of the face and dialogue, in every scene.
            cs.add_cue (new RoomContents ());

            // gc receives nothing until the dialogue steps, after f has been added straight to cs,
            // so creating it here has no effect on the order of cues in the scene.
            GroupCue gc = new GroupCue ();
              
            // The face setup (position, timing arguments, suit faces) is identical across all four
            // scenes; changing one without the others would make the face jump between scenes.
            FaceAnimation f = new FaceAnimation(0, 1000000, 20, new Vector2(816, 334));
            // Faces must be registered before any add_graphic_frames call, since every call below
            // picks one of them by its first argument.
            AddMoussaSuitFaces (f);
            // The calls run in playback order, so inserting or removing one shifts every later
            // mouth shape out of step with the voice clips. The long runs of face 2 (32, 96, 15,
            // 15, 16) sit in the gaps between speaking passages.
            f.add_graphic_frames(2,32);
            // After the opening 32 entries of face 2, short runs, mostly of 1 to 4, cycle through
            // faces 1, 3, 4, 6, 7, 8 and 9; in this scene face 5 appears only once, as the (5,2)
            // entry near the end of the track.
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(2,2);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(8,4);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,6);
            f.add_graphic_frames(2,96);
            f.add_graphic_frames(1,9);
            f.add_graphic_frames(2,10);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(2,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(2,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(2,15);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(8,4);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(1,4);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(2,3);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(2,15);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(4,3);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(9,4);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(2,2);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,3);
            f.add_graphic_frames(2,16);
            // The face animation is added straight to the scene rather than to the group, so it is
            // queued once ahead of every dialogue step below instead of belonging to any single
            // line.
            cs.add_cue (f);
            


            // Each step follows one pattern: a voice clip and its subtitles go into gc with offset
            // 0, then CloseUp ends the step. The same gc is filled again for the next line, so a
            // cue added before a CloseUp belongs to the earlier line.
            gc.add_cue (new Sound (0, "moussa_what_bad_a"));
            // The Sound and this caption both take 0 as their first argument, so they start
            // together; the caption's window is 0 to 1300, and 1300 is the value to change if clip
            // a is re-recorded at a different length.
            gc.add_cue (new Text (0, 1300, "What bad?"));
            // Going by the pattern used throughout, leaving out this call would put clip b's Sound
            // and caption in the same group as clip a, with both clips starting at offset 0.
            gc.CloseUp (cs);

            // Clip b has a single caption whose window, 0 to 3500, is the longest single-caption
            // window in this scene.
            gc.add_cue (new Sound (0, "moussa_what_bad_b"));
            // The caption string is the only place this wording lives; editing the text does not
            // change the clip, so the words can drift from what is heard.
            gc.add_cue (new Text (0, 3500, "The people are not happy with your latest policies."));
            gc.CloseUp (cs);

            // Clip c carries two captions, a bracketed non-speech caption and then the spoken
            // reply; both belong to the one Sound that starts at offset 0.
            gc.add_cue (new Sound (0, "moussa_what_bad_c"));
            gc.add_cue (new Text (0, 1000, "[DISMISSIVE WILSON NOISE]"));
            // Subtitle windows within one clip share boundaries: this one starts at 1000, where
            // the noise caption ends. There is no gap, so the caption never blanks mid-clip.
            gc.add_cue(new Text(1000, 3200, "What do they know about running a country?")); 
            // Closes clip c with its two captions; the group now holds one Sound and two Text
            // cues, and the step ends at the caption that stops at 3200.
            gc.CloseUp (cs);

            // Clip d is the last voice clip of this scene, and with three captions ending at 8700
            // it is also its longest.
            gc.add_cue (new Sound (0, "moussa_what_bad_d"));
            // First of the three caption windows for clip d; its end at 2800 is also the start of
            // the next caption.
            gc.add_cue (new Text (0, 2800, "Well said supreme leader."));
            // Three captions split one 8700 ms span: 0–2800, 2800–5900, 5900–8700. If one end
            // value is moved, the next start must move with it.
            gc.add_cue (new Text (2800, 5900, "Two major political opponents have emerged,"));
            // Last caption of the final spoken line; nothing after it in this scene shows text.
            gc.add_cue (new Text (5900, 8700, "they are building up support to over throw you."));
            
            // The last spoken line is closed before EndCue gets its own step. This keeps the end
            // marker from sharing a step with the final clip.
            gc.CloseUp (cs);
            // EndCue takes 0 as its only argument, the same start value given to each Sound and to
            // the first caption of each step.
            gc.add_cue (new EndCue (0));
            // This final CloseUp is what passes the EndCue to cs in this pattern; no further cue
            // is added to the scene after it.
            gc.CloseUp (cs);



        }





        /// <summary>
        /// This scene has the same layout as MoussaWhatBad: room, face track, then one closed group
        /// per spoken line, then a lone EndCue.
        /// </summary>
        void MoussaFirst (CutScene cs){

            // RoomContents is again the very first cue added to cs, ahead of the face track and
            // every dialogue step.
            cs.add_cue (new RoomContents ());

            GroupCue gc = new GroupCue ();
              
            FaceAnimation f = new FaceAnimation(0, 1000000, 20, new Vector2(816, 334));
            AddMoussaSuitFaces (f);
            // This track opens on 37 entries of face 2, five more than the 32 that open
            // MoussaWhatBad, before the first mouth shape.
            f.add_graphic_frames(2,37);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,4);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(4,3);
            f.add_graphic_frames(3,4);
            // A 70-count run of face 2 follows nine short entries whose counts sum to 23
            // (2+4+2+3+2+2+1+3+4), so this rest begins at entry 61 of the track.
            f.add_graphic_frames(2,70);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,7);
            f.add_graphic_frames(3,5);
            f.add_graphic_frames(2,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(7,4);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,4);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(5,1);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(3,6);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(8,4);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(6,7);
            // This 153-count run of face 2 is the longest still stretch in the scene, covering the
            // lines between the first burst of speech and the closing one.
            f.add_graphic_frames(2,153);
            // After the 153-count rest, the runs grow longer than earlier in this track, mostly 4
            // to 10 per face, for example 10 of face 3 and 9 more of face 3 just before the end.
            f.add_graphic_frames(1,4);
            f.add_graphic_frames(5,5);
            f.add_graphic_frames(4,5);
            f.add_graphic_frames(3,10);
            f.add_graphic_frames(8,6);
            f.add_graphic_frames(6,5);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,5);
            f.add_graphic_frames(3,9);
            // The track ends on 17 entries of face 2; every scene in this file starts and ends its
            // face track on face 2.
            f.add_graphic_frames(2,17);
            cs.add_cue (f);

            // Six clips, moussa_first_a to moussa_first_f, play in letter order, each in its own
            // step closed by CloseUp.
            gc.add_cue (new Sound (0, "moussa_first_a"));
            gc.add_cue (new Text (0, 1500, "Who is the first opponent?"));
            gc.CloseUp (cs);

            // Clip b's caption window is 0 to 1600, longer than clip a's 1500 even though the text
            // is only two words.
            gc.add_cue (new Sound (0, "moussa_first_b"));
            gc.add_cue (new Text (0, 1600, "Dale Porter."));
            gc.CloseUp (cs);

            // Clip c has one caption, 0 to 2300, and closes the run of single-caption steps that
            // opens this scene.
            gc.add_cue (new Sound (0, "moussa_first_c"));
            gc.add_cue (new Text (0, 2300, "The name sounds familiar."));
            gc.CloseUp (cs);

            // Clip d is the first clip in this scene to carry more than one caption.
            gc.add_cue (new Sound (0, "moussa_first_d"));
            // This caption and the next split one clip at 3900. The second ends at 7600.
            gc.add_cue(new Text(0, 3900, "Yes he is a famous DJ who collaborated with Reed Calder")); 
            gc.add_cue(new Text(3900, 7600, "on a great video game called Let's Get Fiscal.")); 
            gc.CloseUp (cs);

            // Clip e has three captions, the most of any step in this scene; its first caption
            // ends at 1600.
            gc.add_cue (new Sound (0, "moussa_first_e"));
            gc.add_cue (new Text (0, 1600, "Ah yes.")); 
            // Three captions tile one clip: 0–1600, 1600–3600, 3600–5500.
            gc.add_cue (new Text (1600, 3600, "Reed Calder."));
            gc.add_cue(new Text(3600, 5500, "I've heard he is a cool guy.")); 
            gc.CloseUp (cs);

            // Clip f is the last step in this scene that carries a Sound; its single caption runs
            // 0 to 2800.
            gc.add_cue (new Sound (0, "moussa_first_f"));
            gc.add_cue(new Text(0, 2800, "A very cool guy.")); 
            gc.CloseUp (cs);

            // EndCue is closed in a step of its own after the last voice clip, as in the other
            // scenes.
            gc.add_cue (new EndCue (0));
            // Nothing is added to cs after this line, so this EndCue step is the last step of the
            // scene.
            gc.CloseUp (cs);



        }




        /// <summary>
        /// This scene has the same layout as the others. Its face track holds two long idle runs
        /// (178 and 159) around two short speaking bursts. The second arguments sum to 433 here.
        /// </summary>
        void MoussaSecond (CutScene cs){

            cs.add_cue (new RoomContents ());

            GroupCue gc = new GroupCue ();
              
            FaceAnimation f = new FaceAnimation(0, 1000000, 20, new Vector2(816, 334));
            AddMoussaSuitFaces (f);
            // This track opens on 35 entries of face 2, between the 32 and 37 used by the two
            // scenes above.
            f.add_graphic_frames(2,35);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,3);
            // The ten entries before this run sum to 18, and with the opening 35 that makes 53, so
            // this 178-count rest covers entries 54 to 231 of the track.
            f.add_graphic_frames(2,178);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(2,1);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,4);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(2,4);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(4,3);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,2);
            // The entries before this run reach 274 (231 plus 43 from the short runs between the
            // two rests), so this closing run takes the track to 433; it is the longest closing
            // run of face 2 of the four scenes, whose others end on 16, 17 and 65.
            f.add_graphic_frames(2,159);
            // f is queued after every add_graphic_frames call and before any dialogue step is
            // closed, the same placement as in the other scenes.
            cs.add_cue (f);

            // Clips a, b and d each get one caption, while c and e each get three.
            gc.add_cue (new Sound (0, "moussa_second_a"));
            gc.add_cue(new Text(0, 1300, "What about the other guy."));
            gc.CloseUp (cs);

            gc.add_cue (new Sound (0, "moussa_second_b"));
            // Clip b's single caption runs 0 to 1500.
            gc.add_cue (new Text (0, 1500, "Milo Brand."));
            gc.CloseUp (cs);

            // Clip c is the longest clip in this scene, with captions ending at 6600.
            gc.add_cue (new Sound (0, "moussa_second_c"));
            // The captions tile one clip at 1200 and 4300, ending at 6600.
            gc.add_cue(new Text(0, 1200, "Him! "));
            gc.add_cue (new Text (1200, 4300, "The famous DJ team mate of Dale Porter. ")); 
            gc.add_cue(new Text(4300, 6600, "Combined they are Brandboi&Porta.")); 
            gc.CloseUp (cs);



            // Clip d has a single caption, 0 to 2300.
            gc.add_cue (new Sound (0, "moussa_second_d"));
            gc.add_cue (new Text (0, 2300, "Your intel is very accurate."));
            gc.CloseUp (cs);

            // Clip e's captions chain 0 to 1600, 1600 to 3500 and 3500 to 6100, the same
            // end-to-start tiling as clip c.
            gc.add_cue (new Sound (0, "moussa_second_e"));
            gc.add_cue(new Text(0, 1600, "Yes it is.")); 
            gc.add_cue(new Text(1600, 3500, "Also I'd just like to repeat that")); 
            gc.add_cue (new Text (3500, 6100, "Reed Calder, he's a cool guy."));
            gc.CloseUp (cs);

            // The EndCue step follows clip e directly; like the first two scenes, this one adds no
            // StartFadeOut before it.
            gc.add_cue (new EndCue (0));
            gc.CloseUp (cs);



        }



        /// <summary>
        /// This is the final talk. Beyond the cue list, it also changes the room so the
        /// conversation cannot be started again and the way out opens.
        /// </summary>
        void MoussaWhatDo(CutScene cs){

            cs.add_cue (new RoomContents ());

            GroupCue gc = new GroupCue ();
              
            FaceAnimation f = new FaceAnimation(0, 1000000, 20, new Vector2(816, 334));
            AddMoussaSuitFaces (f);
            // This track opens on only 24 entries of face 2, the shortest lead-in of the four
            // scenes, which otherwise open on 32, 37 and 35.
            f.add_graphic_frames(2,24);
            f.add_graphic_frames(4,4);
            f.add_graphic_frames(3,10);
            f.add_graphic_frames(2,3);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,4);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(4,4);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(4,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(9,3);
            f.add_graphic_frames(8,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(8,6);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(7,3);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(4,3);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(4,5);
            f.add_graphic_frames(2,9);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,4);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,5);
            f.add_graphic_frames(4,1);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(7,3);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(6,4);
            // Long face-2 runs (94, 98, 41, 65) separate the speaking stretches of this longer
            // scene. Any retimed voice clip needs these counts adjusted to match.
            f.add_graphic_frames(2,94);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(4,3);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,3);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,10);
            // Second long rest of face 2, 98 entries, reached after a speaking stretch that ends
            // with 10 entries of face 3.
            f.add_graphic_frames(2,98);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(4,7);
            f.add_graphic_frames(1,4);
            f.add_graphic_frames(3,10);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(5,4);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(5,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(8,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,7);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(1,4);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(6,3);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,7);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,6);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(1,2);
            f.add_graphic_frames(3,3);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(8,5);
            f.add_graphic_frames(6,5);
            f.add_graphic_frames(2,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,5);
            // Third rest of face 2, 41 entries; the speaking stretch after it opens on 15 entries
            // of face 1, the longest face 1 run in the file.
            f.add_graphic_frames(2,41);
            f.add_graphic_frames(6,1);
            f.add_graphic_frames(1,15);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(8,10);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,3);
            f.add_graphic_frames(3,4);
            f.add_graphic_frames(8,3);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(6,6);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(6,4);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(6,2);
            f.add_graphic_frames(1,1);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(4,2);
            f.add_graphic_frames(7,2);
            f.add_graphic_frames(8,2);
            f.add_graphic_frames(9,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(5,1);
            f.add_graphic_frames(3,1);
            f.add_graphic_frames(8,1);
            f.add_graphic_frames(7,1);
            f.add_graphic_frames(3,2);
            f.add_graphic_frames(8,8);
            // The closing 65 entries of face 2 end the track; the entry before it, 8 of face 8, is
            // the last mouth shape.
            f.add_graphic_frames(2,65);
            cs.add_cue (f);

            // Nine clips, moussa_what_do_a to moussa_what_do_i, each get their own step, the most
            // of any scene here; the others have four, six and five.
            gc.add_cue (new Sound (0, "moussa_what_do_a"));
            gc.add_cue(new Text(0, 1000, "What do?"));
            gc.CloseUp (cs);

            // Clip b's first caption ends at 800, the shortest caption window in the file.
            gc.add_cue (new Sound (0, "moussa_what_do_b"));
            gc.add_cue(new Text(0, 800, "Easy.")); 
            // Four captions tile the clip: 0–800, 800–3400, 3400–5400, 5400–8000.
            gc.add_cue(new Text(800, 3400, "We'll send secret service over to their homes")); 
            gc.add_cue(new Text(3400, 5400, "and shoot them until they die.")); 
            gc.add_cue(new Text(5400, 8000, "Let's pencil it in for 8.00 PM tonight.")); 
            gc.CloseUp (cs);

            // Clip c has two captions that meet at 1200, with the second ending at 3400.
            gc.add_cue (new Sound (0, "moussa_what_do_c"));
            gc.add_cue (new Text (0, 1200, "No!"));
            gc.add_cue (new Text (1200, 3400, "That's not how this regime does things."));
            gc.CloseUp (cs);

            // Clip d carries one caption over 0 to 3000.
            gc.add_cue (new Sound (0, "moussa_what_do_d"));
            gc.add_cue(new Text(0, 3000, "Don't tell me you intend on running a democracy.")); 
            gc.CloseUp (cs);

            // Clip e has two captions that meet at 1800, with the second ending at 3600.
            gc.add_cue (new Sound (0, "moussa_what_do_e"));
            gc.add_cue (new Text (0, 1800, "Of course not! "));
            gc.add_cue (new Text (1800, 3600, "I just don't want to do it your way."));
            gc.CloseUp (cs);

            // Clip f has the longest captioned span in the file, with its last caption ending at
            // 9600.
            gc.add_cue (new Sound (0, "moussa_what_do_f"));
            gc.add_cue (new Text (0, 1600, "It'll be easy. "));
            // Caption bounds 0, 1600, 4100, 7800, 9600 chain end-to-start across one clip.
            gc.add_cue(new Text(1600, 4100, "If your unhappy about having their blood on your hands.")); 
            gc.add_cue(new Text(4100, 7800, "Just don't say anything in the next ten seconds and I'll carry it out.")); 
            gc.add_cue(new Text(7800, 9600, "You wont be accountable.")); 
            gc.CloseUp (cs);

            // Clip g has a single caption, 0 to 1000, a one-word reply between two longer lines.
            gc.add_cue (new Sound (0, "moussa_what_do_g"));
            gc.add_cue(new Text(0, 1000, "Anything!")); 
            gc.CloseUp (cs);

            // Clip h pairs a bracketed non-speech caption, 0 to 900, with the spoken question from
            // 900 to 4500.
            gc.add_cue (new Sound (0, "moussa_what_do_h"));
            gc.add_cue(new Text(0, 900, "[Sigh]")); 
            gc.add_cue(new Text(900, 4500, "So you're just going to let them take power from you?")); 
            gc.CloseUp (cs);


            // Clip i is the last voice clip; its single caption runs 0 to 2100.
            gc.add_cue (new Sound (0, "moussa_what_do_i"));
            gc.add_cue(new Text(0, 2100, "We can crush them some other way.")); 
            gc.CloseUp (cs);

            // The fade-out gets its own step before EndCue, so it starts only after the last
            // spoken line has been closed.
            gc.add_cue (new StartFadeOut (0));
            // Closing the fade-out on its own means it shares a step with neither clip i nor the
            // EndCue that follows.
            gc.CloseUp (cs);

            // EndCue goes in the last step, after the fade-out, the same end-of-scene pattern the
            // other three scenes use without a fade.
            gc.add_cue (new EndCue (0));
            // After this CloseUp the cue list is complete; the room changes that follow are plain
            // statements, so they run as part of this method call, right after the cues are added,
            // and are not cues in cs.
            gc.CloseUp (cs);

            // Removing the adviser, clearing the dialogue-type hotspots and enabling the exit go
            // together. If only some of them run, the room is left with no one to talk to or no
            // way out.
            wilson_livingroom.remove_gameobject (moussa_koussa);
            // Only dialogue hotspots are cleared; hotspots of other types in the room stay.
            wilson_livingroom.remove_all_hotspots (HotSpot.Type.dialogue);
            // Enabling the exit comes after the dialogue spots are cleared, matching the described
            // order: the adviser leaves, talk closes, then the exit opens.
            leave_wilson_palace.active = true;
        }
        
    }
}
