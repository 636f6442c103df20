/*
 * Builds the cutscenes for the palace scenes with the colonel and the NATO phone call, plus the
 * methods that move characters, hotspots and flags around those scenes. Each Gaddafi scene builder
 * queues a RoomContents and a FaceAnimation straight onto the CutScene. The FaceAnimation gets its
 * face images from AddGaddafiFaces and its frame order from runs of (face id, frame count). Spoken
 * lines then go through one reused GroupCue, where each block of Sound and Text cues ends with
 * CloseUp(cs) and a final block holds an EndCue. The 2003 scene and the three warning scenes also
 * fade out and call a removal method; the appear methods set the same objects the other way.
 * DefineNATOCutScenes wires the NATO call scene and its dialogue option, and NATOHello_Post moves
 * the player into the NATO room.
 */
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Builds the refusal scene: two spoken blocks and an end block, with no fade and no call
        /// to a removal method, so the colonel, his hotspot and the palace door flag stay as they
        /// were, unlike in Gaddafi2003.
        /// </summary>
        private void GaddafiKillNo(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            // One GroupCue serves every block in this scene; each CloseUp(cs) below closes the
            // cues added since the previous CloseUp.
            GroupCue gc = new GroupCue();

            // The FaceAnimation is built with the same arguments in all six Gaddafi builders. It
            // is added to cs directly, not to gc, so it sits beside the dialogue blocks rather
            // than inside one of them.
            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            // Registers face ids 1 to 9 before any run below refers to them; every id used in the
            // runs falls in that range.
            AddGaddafiFaces(fa);

            // Each call appends count frames of one face id, in the order called. Changing any
            // single count shifts every later frame against the sound clips queued below. This
            // first row adds 28 + 2 + 3 + 2 = 35 frames.
            fa.add_graphic_frames(7, 28); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(8, 3); fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(7, 11); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(9, 2); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(9, 3); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(6, 1); fa.add_graphic_frames(1, 3); fa.add_graphic_frames(3, 3); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(9, 2); fa.add_graphic_frames(8, 1); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(1, 3); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(8, 2); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(7, 16); fa.add_graphic_frames(9, 1); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(6, 2); fa.add_graphic_frames(1, 3); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(3, 4); fa.add_graphic_frames(9, 3); fa.add_graphic_frames(7, 7);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(8, 1); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(9, 2); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(5, 1); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 6); fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(8, 3); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 4); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(7, 15); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(6, 2); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(8, 1); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 1); fa.add_graphic_frames(9, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(4, 1); fa.add_graphic_frames(6, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 3); fa.add_graphic_frames(3, 3); fa.add_graphic_frames(2, 5); fa.add_graphic_frames(7, 1);
            // Added only after all of its runs are appended, and after the RoomContents cue.
            cs.add_cue(fa);

            // Block one: the clip and its single subtitle both start at 0, and the subtitle ends
            // at 1000.
            gc.add_cue(new Sound(0, "gaddafi_killno_a"));
            gc.add_cue(new Text(0, 1000, "No."));
            gc.CloseUp(cs);

            // Each Text starts where the previous one ends, 0 to 900 to 1800 and so on up to
            // 10400, so no subtitle gap appears inside this clip.
            gc.add_cue(new Sound(0, "gaddafi_killno_b"));
            gc.add_cue(new Text(  0, 900, "No?"));
            gc.add_cue(new Text(900, 1800, "Have you no spine?"));
            gc.add_cue(new Text(1800, 3200, "No ambitions?"));
            gc.add_cue(new Text(3200, 4700, "What kind of a man are you?"));
            gc.add_cue(new Text(4700, 7100, "Don't you want this glorious nation?"));
            gc.add_cue(new Text(7100, 8900, "I cannot let an unpatriotic dog like"));
            gc.add_cue(new Text(8900, 10400, "yourself out of my confines."));
            gc.CloseUp(cs);

            // The EndCue gets a block of its own, closed after both spoken blocks.
            gc.add_cue(new EndCue());
            gc.CloseUp(cs);
        }
        /// <summary>
        /// Builds the wrong-answer scene for the year 1969: two spoken blocks and an end block,
        /// with no fade and no state change afterward.
        /// </summary>
        private void Gaddafi1969(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
  
            // The animation opens with a single run of 119 frames of face 7 before any other face
            // appears.
            fa.add_graphic_frames(7, 119);
            fa.add_graphic_frames(3, 1);  fa.add_graphic_frames(9, 1);  fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(9, 3); fa.add_graphic_frames(5, 2); fa.add_graphic_frames(7, 8);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(8, 2); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(5, 1); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2); fa.add_graphic_frames(1, 4); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(6, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(5, 2); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(7, 18); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(5, 2); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 1); fa.add_graphic_frames(6, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(7, 6);
            cs.add_cue(fa);

            // Subtitle times restart at 0 in each block, so a block's times are written against
            // that block's own clip.
            gc.add_cue(new Sound(0, "gaddafi_1969_a"));
            gc.add_cue(new Text(   0, 1800, "1969."));
            gc.add_cue(new Text(1800, 4800, "The year you liberated this country from King Idris."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "gaddafi_1969_b"));
            gc.add_cue(new Text(  0, 900, "You fool!"));
            gc.add_cue(new Text(900, 3900, "Only a pig with limited intelligence would think that."));
            gc.add_cue(new Text(3900, 6000, "I cannot allow such a pig out of my sight."));
            gc.CloseUp(cs);

            gc.add_cue(new EndCue());
            gc.CloseUp(cs);
        }
        /// <summary>
        /// Builds the right-answer scene: two spoken blocks, a fade-out block and an end block.
        /// After queueing these cues it immediately calls Gaddafi_Remove_One.
        /// </summary>
        private void Gaddafi2003(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);

            // The animation opens with 86 frames of face 7; later runs of face 7 (19, 4, 8, 16 and
            // 2 frames) are spread through the rest.
            fa.add_graphic_frames(7, 86); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(9, 2); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(7, 19); fa.add_graphic_frames(9, 1); fa.add_graphic_frames(8, 5);
            fa.add_graphic_frames(9, 2); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(2, 3); fa.add_graphic_frames(6, 1); fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(6, 1); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(5, 2); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(6, 1); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(4, 1); fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 4); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(6, 1); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(4, 1); fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2); fa.add_graphic_frames(7, 4); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(4, 1); fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(3, 2); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(8, 2); fa.add_graphic_frames(9, 2); fa.add_graphic_frames(7, 8);
            fa.add_graphic_frames(5, 1); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(8, 2); fa.add_graphic_frames(5, 2); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(5, 2); fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 2); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2); fa.add_graphic_frames(6, 2); fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 3); fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(7, 16); fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 3); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2); fa.add_graphic_frames(8, 4); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(5, 1); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3); fa.add_graphic_frames(6, 2); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(8, 2); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 3); fa.add_graphic_frames(8, 1); fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(6, 1); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1); fa.add_graphic_frames(9, 2); fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 4); fa.add_graphic_frames(7, 2);
            cs.add_cue(fa);

            gc.add_cue(new Sound(0, "gaddafi_2003_a"));
            gc.add_cue(new Text(   0, 1500, "2003."));
            gc.add_cue(new Text(1500, 3500, "The year you bought your first yacht."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "gaddafi_2003_b"));
            gc.add_cue(new Text(   0, 1400, "Right you are."));
            // One sentence is split across two subtitles at 4100 so that each piece fits on one
            // line.
            gc.add_cue(new Text(1400, 4100, "Oh how the people celebrated my acquisition"));
            gc.add_cue(new Text(4100, 5700, "of that fine piece of machinery!"));
            gc.add_cue(new Text(5700, 7700, "If only I could buy another now."));
            gc.add_cue(new Text(7700, 10700, "This whole revolution could be put aside."));
            gc.add_cue(new Text(10700, 13200, "Venture forth and progress in your noble quest."));
            gc.CloseUp(cs);

            // StartFadeOut(0) sits in its own block between the last spoken block and the EndCue.
            // In this file only the scenes that call a removal method fade out.
            gc.add_cue(new StartFadeOut(0));
            gc.CloseUp(cs);

            gc.add_cue(new EndCue());
            gc.CloseUp(cs);

            // This is a direct call, so the living room, its hotspot, the palace door flag and
            // Globals.passed_gaddafi_test change as soon as this builder runs, not through a cue.
            Gaddafi_Remove_One();
        }
        /// <summary>
        /// First of three warning scenes. Each one queues a single threat block of its own and then
        /// hands the same GroupCue and CutScene to GaddafiWarn for the shared reply, fade, end and
        /// Gaddafi_Remove_Two.
        /// </summary>
        private void GaddafiExplodeHorse(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
            // Holds face 7 for 6800, the same value as the end time of the last subtitle in this
            // scene's threat block. The shared warning runs are appended after it, so retiming the
            // threat clip needs both numbers changed.
            fa.add_graphic(7, 6800);
            // Appends the runs shared by all three warning scenes after the hold on face 7.
            GaddafiWarnFaceAnimation(fa);
            cs.add_cue(fa);

            gc.add_cue(new Sound(0, "gaddafi_warn_a"));
            gc.add_cue(new Text(   0, 2400, "If you continue to support the rebels I will,"));
            // Starts at 2600, leaving 2400 to 2600 without a subtitle.
            gc.add_cue(new Text(2600, 5200, "explode all your horses."));
            gc.add_cue(new Text(5200, 6800, "And I mean all of them."));
            gc.CloseUp(cs);

            // Called after the threat block is closed, so the shared reply blocks follow it in
            // order.
            GaddafiWarn(gc, cs);
        }
        /// <summary>
        /// Second warning scene. Same layout as GaddafiExplodeHorse, with its own clip and a hold
        /// length of 5100.
        /// </summary>
        private void GaddafiPhotoshop(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
            // 5100 matches the end of the last subtitle in this scene's threat block below.
            fa.add_graphic(7, 5100);
            GaddafiWarnFaceAnimation(fa);
            cs.add_cue(fa);

            gc.add_cue(new Sound(0, "gaddafi_photoshop"));
            gc.add_cue(new Text(   0, 2700, "If you continue to support the rebels I will,"));
            gc.add_cue(new Text(2700, 5100, "photoshop naked pictures of your sisters."));
            gc.CloseUp(cs);

            GaddafiWarn(gc, cs);
        }
        /// <summary>
        /// Third warning scene. Same layout as the other two, with a hold length of 4900.
        /// </summary>
        private void GaddafiNeverWrite(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
            // 4900 matches the end of the last subtitle in this scene's threat block below.
            fa.add_graphic(7, 4900);
            GaddafiWarnFaceAnimation(fa);
            cs.add_cue(fa);

            gc.add_cue(new Sound(0, "gaddafi_boycott"));
            gc.add_cue(new Text(   0, 2800, "If you continue to support the rebels I will,"));
            gc.add_cue(new Text(2800, 4900, "never write to you again."));
            gc.CloseUp(cs);

            GaddafiWarn(gc, cs);
        }
        /// <summary>
        /// Appends only frame runs and registers no faces, so callers run AddGaddafiFaces and their
        /// own add_graphic hold first. All three warning scenes call it, so editing a run here
        /// changes the animation in every one of them. It includes one run of 88 frames of face 7.
        /// </summary>
        private void GaddafiWarnFaceAnimation(FaceAnimation fa)
        {
            fa.add_graphic_frames(4, 2); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(1, 7);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(3, 4); fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 5); fa.add_graphic_frames(3, 6); fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(7, 11); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(9, 3); fa.add_graphic_frames(8, 1); fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 2); fa.add_graphic_frames(2, 4); fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 2); fa.add_graphic_frames(4, 3); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 4); fa.add_graphic_frames(2, 5); fa.add_graphic_frames(7, 88);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(1, 2); fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2); fa.add_graphic_frames(2, 3); fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 2); fa.add_graphic_frames(7, 10); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(3, 1); fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(5, 1); fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(6, 1); fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 1); fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(2, 2); fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 1); fa.add_graphic_frames(4, 2); fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1); fa.add_graphic_frames(7, 4);
        }
        /// <summary>
        /// Adds the three-block exchange shared by the warning scenes, then a fade-out block and an
        /// end block, then calls Gaddafi_Remove_Two directly. It expects the caller's own threat
        /// block to be closed already, because its first cues go into a fresh block.
        /// </summary>
        private void GaddafiWarn(GroupCue gc, CutScene cs)
        {
            gc.add_cue(new Sound(0, "gaddafi_warn_b"));
            gc.add_cue(new Text(   0, 1900, "Very nice."));
            gc.add_cue(new Text(1900, 3800, "You are quite the fish."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "gaddafi_warn_c"));
            gc.add_cue(new Text(   0, 1500, "You must hide Colonel,"));
            gc.add_cue(new Text(1500, 3400, "the Rebels are going to raid your palace."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "gaddafi_warn_d"));
            gc.add_cue(new Text(   0, 1100, "Understood."));
            gc.add_cue(new Text(1100, 2500, "I will be behind the sofa."));
            gc.CloseUp(cs);

            // As in Gaddafi2003, the fade-out has its own block before the EndCue.
            gc.add_cue(new StartFadeOut(0));
            gc.CloseUp(cs);

            gc.add_cue(new EndCue());
            gc.CloseUp(cs);

            // Runs when this method runs, so the rebel leader is placed and the hiding image is
            // added while the scene is being built.
            Gaddafi_Remove_Two();
        }
        
        /// <summary>
        /// Puts the colonel and his dialogue hotspot in the living room and points the hotspot at
        /// gaddafi_hello2. It also takes the same hotspot out of the bathroom and marks it active.
        /// </summary>
        private void Gaddafi_Appear_One()
        {
            gaddafi_dhs.active = true;
            gaddafi_dhs.scene = gaddafi_hello2;
            gaddafi_livingroom.add_gameobject(gaddafi);
            gaddafi_livingroom.add_hotspot(gaddafi_dhs);
            palace_door_chs.active = false;//palace door is guarded
            gaddafi_bathroom.remove_hotspot(gaddafi_dhs);
        }
        /// <summary>
        /// Reverses the living-room part of Gaddafi_Appear_One and sets
        /// Globals.passed_gaddafi_test. It leaves gaddafi_dhs.active and its scene unchanged, so
        /// Gaddafi_Appear_Two sets both again.
        /// </summary>
        private void Gaddafi_Remove_One()
        {
            // The cast to GameObject selects the remove_gameobject overload that takes a
            // GameObject.
            gaddafi_livingroom.remove_gameobject((GameObject)gaddafi);
            gaddafi_livingroom.remove_hotspot(gaddafi_dhs);
            palace_door_chs.active = true;//palace door is open
            Globals.passed_gaddafi_test = true;//rebel raid is possible
        }
        /// <summary>
        /// Puts the colonel and his hotspot in the bedroom, now pointing at gaddafi_hello3. The
        /// palace door flag is left as Gaddafi_Remove_One set it.
        /// </summary>
        private void Gaddafi_Appear_Two()
        {
            gaddafi_dhs.active = true;
            gaddafi_dhs.scene = gaddafi_hello3;
            gaddafi_bedroom.add_gameobject(gaddafi);
            gaddafi_bedroom.add_hotspot(gaddafi_dhs);
            toggle_monitor_hs.active = false;//just to stop dubious screen changes
        }
        /// <summary>
        /// Clears the bedroom scene and sets up the living room for the raid: the rebel leader, his
        /// hotspot and a full-screen hiding image. It undoes the monitor lock from
        /// Gaddafi_Appear_Two and closes the palace door again.
        /// </summary>
        private void Gaddafi_Remove_Two()
        {
            // Marks the hotspot inactive and removes the colonel from the bedroom.
            gaddafi_dhs.active = false;             gaddafi_bedroom.remove_gameobject((GameObject)gaddafi);
            // Places the rebel leader at (272, 0) and gives his hotspot a 282 by 342 region
            // starting at (746, 104) before both go into the living room.
            rebel_leader.set_position(new Vector2(272, 0));
            rebel_hs.region = new Rectangle(746, 104, 282, 342);
            gaddafi_livingroom.add_gameobject(rebel_leader);
            gaddafi_livingroom.add_hotspot(rebel_hs);
            // The hiding image is a new GameObject covering 1280 by 720 from the origin; a new one
            // is created each time this method runs.
            gaddafi_livingroom.add_gameobject(new GameObject("Characters//gaddafi_hiding", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 1.0f));
            toggle_monitor_hs.active = true;
            palace_door_chs.active = false;//palace door is closed again
        }
        /// <summary>
        /// Shows the living-room scene only once both Globals.got_tape and Globals.got_uniform are
        /// true. If either is false it does nothing, so it can be called after each of the two
        /// pickups.
        /// </summary>
        private void TryMakeGaddafiAppearOne()
        {
            if (Globals.got_tape && Globals.got_uniform)
            {
                Gaddafi_Appear_One();
            }
        }
        /// <summary>
        /// Maps face ids 1 to 9 to the content paths for the colonel's face images. Every Gaddafi
        /// scene in this file calls it before adding runs.
        /// </summary>
        private void AddGaddafiFaces(FaceAnimation fa)
        {            
            fa.add_frame(1, "Faces//GaddafiFaces//a");      fa.add_frame(2, "Faces//GaddafiFaces//b");      fa.add_frame(3, "Faces//GaddafiFaces//c");
            fa.add_frame(4, "Faces//GaddafiFaces//d");      fa.add_frame(5, "Faces//GaddafiFaces//e");      fa.add_frame(6, "Faces//GaddafiFaces//f");
            fa.add_frame(7, "Faces//GaddafiFaces//g");      fa.add_frame(8, "Faces//GaddafiFaces//h");      fa.add_frame(9, "Faces//GaddafiFaces//i");
        }
        /// <summary>
        /// Creates the NATO dialogue options and two cutscenes, then links them through a dialogue
        /// item labelled Problem.
        /// </summary>
        private void DefineNATOCutScenes()
        {
            nato_chat = new DialogueOptions();
            // The hello scene uses chat_state, carries nato_chat as its options and runs
            // NATOHello_Post afterward.
            nato_hello = new CutScene(chat_state, NATOHello, nato_chat, NATOHello_Post);
            // The problem scene uses gameplay_state and has no dialogue options attached.
            nato_problem = new CutScene(gameplay_state, NATOProblem, NATOProblem_Post);

            // nato_hello is created above this line, so nato_chat already belongs to it when the
            // item is added.
            nato_chat.add_dialogue_item(new DialogueItem("Problem", nato_problem, true));
        }
        /// <summary>
        /// Builds the NATO call. It keeps the current room until 900, shows nato_room from 1000,
        /// and fades out at 0 and back in at 1000. The dial tones, then an exchange of lines,
        /// follow, and the face animations for both speakers are added after the last block.
        /// </summary>
        private void NATOHello(CutScene cs)
        {
            // Globals.current_room is read when this runs, so the room shown before the switch is
            // wherever the player was.
            cs.add_cue(new RoomContents(0, 900, Globals.current_room) );
            cs.add_cue(new RoomContents(1000, 20000000, nato_room));
            // The fade-out starts at 0 with a rate argument of 0.04f, and the fade-in at 1000
            // lines up with the second RoomContents.
            cs.add_cue(new StartFadeOut(0, 0.04f));
            cs.add_cue(new StartFadeIn(1000));

            GroupCue gc = new GroupCue();
            // This first block is shifted by 1000 so the call sound, the music stop and the
            // subtitles begin together with the fade-in. The subtitles then run without a gap up
            // to 6600.
            gc.add_cue(new Sound(1000, "call_nato"));
            gc.add_cue(new StopMusic(1000));
            gc.add_cue(new Text(1000, 1900, "[DIAL TONE]"));
            gc.add_cue(new Text(1900, 3500, "[NUMBER INPUT]"));
            gc.add_cue(new Text(3500, 6600, "[CONNECTING TONE]"));
            gc.CloseUp(cs);

            // Reads gc.fire_at after the first CloseUp, so the commander is shown from the start
            // of the next block until 100000000.
            cs.add_cue(new CharWrapper(gc.fire_at, 100000000, nato_commander));
            gc.add_cue(new Sound(0, "nato_hello_a"));
            gc.add_cue(new Text(0, 2700, "NATO Deparment of Real Politik."));
            gc.add_cue(new Text(2700, 3900, "Commander Jeff speaking."));
            gc.CloseUp(cs);

            // Wilson is wrapped the same way, starting from the block after the commander's first
            // line.
            cs.add_cue(new CharWrapper(gc.fire_at, 100000000, wilson_nato));
            gc.add_cue(new Sound(0, "nato_hello_b"));
            gc.add_cue(new Text(0, 800, "Hi Jeff."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "nato_hello_c"));
            gc.add_cue(new Text(0, 700, "Hi."));
            gc.add_cue(new Text(700, 2000, "Who am I speaking to?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "nato_hello_d"));
            gc.add_cue(new Text(0, 900, "Wilson Cooper"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "nato_hello_e"));
            gc.add_cue(new Text(0, 1700, "Who is Wilson Cooper?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "nato_hello_f"));
            gc.add_cue(new Text(0, 3100, "Colonel Wilson Cooper of the rebel alliance."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "nato_hello_g"));
            gc.add_cue(new Text(0, 2300, "Oh! The fish man."));
            gc.add_cue(new Text(2300, 4000, "I saw you on the internet."));
            gc.CloseUp(cs);
            // The EndCue is closed as its own final block, after the last spoken line.
            gc.add_cue(new EndCue());
            gc.CloseUp(cs);

            // Both face methods are called after every dialogue block has been closed, so their
            // cues go onto cs after the EndCue block.
            WilsonHelloFaces(cs);
            NATOHelloFaces(cs);
        }
        /// <summary>
        /// Makes nato_room the current room, which matches the room the scene switched to at 1000.
        /// It also adds the same two character objects that the scene wrapped in CharWrapper cues.
        /// </summary>
        private void NATOHello_Post()
        {
            Globals.current_room = nato_room;
            nato_room.add_gameobject(nato_commander);
            nato_room.add_gameobject(wilson_nato);
        }
    }
}
