/*
 * Builds the Gaddafi dialogue cutscenes. Each method fills the CutScene passed in by the caller in
 * the same order: a RoomContents cue, then one FaceAnimation whose frame list is set up call by
 * call, then a series of dialogue blocks. A block is a set of Sound and Text cues added to a
 * single reused GroupCue and ended by gc.CloseUp(cs). Blocks are closed in source order, and every
 * method ends with a block that holds only an EndCue. GaddafiHello1 is the only method that also
 * changes game state, turning hotspots on or off and removing the character's object from the
 * bathroom room.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SOLRETIA
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Builds the first meeting: three voiced blocks (clips _a, _b, _c), a fade-out block and
        /// an end block, then changes game state before returning. The state changes are plain
        /// statements, not cues. They run as soon as this method is called, while the cue list is
        /// still being built, so they do not wait for the scene to play.
        /// </summary>
        void GaddafiHello1(CutScene cs)
        {
            // Added first, ahead of the face animation and the dialogue blocks. All four methods
            // keep this order.
            cs.add_cue(new RoomContents());
            // This one GroupCue is used for every block in the method. The add_cue calls between
            // two gc.CloseUp(cs) calls make up one block.
            GroupCue gc = new GroupCue();

            // All four methods build the face with these same arguments, including the Vector2
            // (584, 254) and 24f. A change to the portrait has to be repeated in each method.
            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            // Runs on fa before any add_graphic_frames call. The same order is used in every
            // method.
            AddGaddafiFaces(fa);
            // The add_graphic_frames calls are made in source order. In this file each call has a
            // graphic number from 1 to 9 and a count from 1 to 49. In every method the sequence
            // starts and ends with graphic 7, and graphic 7 also has the longest runs, such as (7,
            // 12) and (7, 49) below.
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(7, 12);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(7, 6);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(7, 9);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 49);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(7, 11);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(7, 7);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 2);
            // fa goes into cs as a single cue, after RoomContents and before any dialogue block is
            // closed. Nothing in this code ties its frame runs to the Sound or Text timings, so if
            // a voice clip changes length, the runs above have to be retimed by hand to stay in
            // step.
            cs.add_cue(fa);


            // Start and end values inside a block are offsets from 0. The three captions run
            // 0–2000, 2000–5200 and 5200–7500, each starting where the previous one ends. No two
            // of them overlap, and together they span 7500.
            gc.add_cue(new Sound(0, "gaddafi_hello1_a"));
            gc.add_cue(new Text(0, 2000, "A most fortuitous day!"));
            gc.add_cue(new Text(2000, 5200, "A fish has appeared in my home and turned into a man!"));
            gc.add_cue(new Text(5200, 7500, "Good things are ahead for Colonel Gaddafi."));
            // Closes the first voiced block. Clip names end in _a, _b, _c in the order their
            // blocks are closed, so a new spoken line needs its own clip name and its own CloseUp.
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello1_b"));
            gc.add_cue(new Text(0, 1800, "That's right Colonel."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello1_c"));
            gc.add_cue(new Text(0, 1100, "Excellent!"));
            gc.add_cue(new Text(1100, 3000, "I will tell my supporters. Wait here."));
            gc.CloseUp(cs);
            // Only GaddafiHello1 has a StartFadeOut. It gets its own CloseUp, so it is a separate
            // block between the last spoken block and the end block.
            gc.add_cue(new StartFadeOut(0));
            gc.CloseUp(cs);
            // Every method finishes with a block that holds just an EndCue at offset 0.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
            // These flags are set when the method runs, not during playback. Afterwards
            // get_tape_hs and leave_bathroom_hs are active and gaddafi_dhs is not.
            get_tape_hs.active = true;
            leave_bathroom_hs.active = true;
            gaddafi_dhs.active = false;
            // Removes the entry keyed by gaddafi.texture_name from gaddafi_bathroom. This happens
            // at build time, together with the flag changes above.
            gaddafi_bathroom.remove_gameobject(gaddafi.texture_name);
        }

        /// <summary>
        /// Builds the second conversation: six voiced blocks, clips _a to _f, then an end block.
        /// Unlike GaddafiHello1, it has no fade-out block and sets no flags or room contents.
        /// </summary>
        void GaddafiHello2(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
            // Opens with a run of 22 on graphic 7. The longest run in this method is the later (7,
            // 47).
            fa.add_graphic_frames(7, 22);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 13);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 6);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(9, 4);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 4);
            fa.add_graphic_frames(6, 4);
            fa.add_graphic_frames(7, 47);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 14);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(7, 19);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(7, 8);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(7, 25);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(5, 4);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 3);
            // Added only after the last frame call, as in the other methods, so the whole frame
            // list is in place when fa is added.
            cs.add_cue(fa);


            // Each voiced block pairs one clip, starting at offset 0, with its captions. Clip _a
            // has a single caption spanning 0–900.
            gc.add_cue(new Sound(0, "gaddafi_hello2_a"));
            gc.add_cue(new Text(0, 900, "Hi Colonel."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello2_b"));
            // Clip _b carries two captions, 0–1900 and 1900–3500, shown back to back.
            gc.add_cue(new Text(0, 1900, "Hello my fishy friend."));
            gc.add_cue(new Text(1900, 3500, "Nice uniform."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello2_c"));
            gc.add_cue(new Text(0, 1800, "I would like to leave the palace."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello2_d"));
            // Clip _d carries five captions, each starting where the previous one ends: 0–1200,
            // 1200–2900, 2900–4200, 4200–5000 and 5000–6100. Their total span is 6100.
            gc.add_cue(new Text(0, 1200, "Oh really?"));
            gc.add_cue(new Text(1200, 2900, "For what purpose?"));
            gc.add_cue(new Text(2900, 4200, "Never mind the purpose!"));
            gc.add_cue(new Text(4200, 5000, "Let me interrogate you,"));
            gc.add_cue(new Text(5000, 6100, "to make sure I trust you."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello2_e"));
            gc.add_cue(new Text(0, 1000, "Alright."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello2_f"));
            // The last voiced block ends on a question. GaddafiKillYes, below, opens with the
            // reply "Absolutely." No flag is set here for either answer.
            gc.add_cue(new Text(0, 2100, "Do you wish to kill me and rule Libya?"));
            gc.CloseUp(cs);
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
        }


        /// <summary>
        /// Builds a four-block voiced exchange plus an end block. Its last voiced block shows a
        /// sentence for the player to complete. Like GaddafiHello2, it changes no flags or room
        /// contents.
        /// </summary>
        void GaddafiHello3(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 6);
            fa.add_graphic_frames(3, 5);
            // After a short opening mix of graphics, the face returns to graphic 7 for a run of
            // 10. Graphic 7 then gets this method's longest run, 33, a few lines later.
            fa.add_graphic_frames(7, 10);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(7, 33);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(7, 11);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 5);
            fa.add_graphic_frames(7, 4);
            // When fa is added, its counts total 232; for example, the opening five calls
            // contribute 2 + 1 + 6 + 5 + 10 = 24. The voiced blocks' caption spans add up to 2300
            // + 1200 + 3700 + 2800 = 10000 in Text time values.
            cs.add_cue(fa);


            gc.add_cue(new Sound(0, "gaddafi_hello3_a"));
            // A caption does not have to be a spoken line. The bracketed text is shown from 0 to
            // 1000, before the first spoken line at 1000–2300.
            gc.add_cue(new Text(0, 1000, "[MUAMMAR NOISE]"));
            gc.add_cue(new Text(1000, 2300, "You have returned fishy."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello3_b"));
            gc.add_cue(new Text(0, 1200, "Yes."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_hello3_c"));
            gc.add_cue(new Text(0, 800, "Quick!"));
            // Clip _c spreads one request over three captions, 0–800, 800–2500 and 2500–3700, so
            // each fits on screen on its own.
            gc.add_cue(new Text(800, 2500, "Use your English powers to finish this sentence"));
            gc.add_cue(new Text(2500, 3700, "for me in an aggressive way."));
            gc.CloseUp(cs);
            // Both the Sound and the Text in this block start at 400 instead of 0. This delays
            // clip _d and its caption by the same amount so they stay aligned, and the caption
            // then runs for 2400, ending at 2800.
            gc.add_cue(new Sound(400, "gaddafi_hello3_d"));
            gc.add_cue(new Text(400, 2800, "'If you continue to support the rebels I will...'"));
            gc.CloseUp(cs);
            // Ends directly after the prompt, with no fade-out block, the same as GaddafiHello2.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
        }

        /// <summary>
        /// Builds three voiced blocks, clips _a to _c, then an end block. It opens with the reply
        /// to the question that closes GaddafiHello2, ends on a new question, and changes no game
        /// state.
        /// </summary>
        void GaddafiKillYes(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();

            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(584, 254), 24f);
            AddGaddafiFaces(fa);
            // Opens with a run of 24 on graphic 7, the longest opening run of the four methods;
            // GaddafiHello2 opens with 22. Runs of 10 and 13 on graphic 7 follow further down.
            fa.add_graphic_frames(7, 24);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(7, 10);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(7, 13);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(7, 10);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 6);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 1);
            // Added after the last frame call, which like every other method's ends on graphic 7,
            // here (7, 1).
            cs.add_cue(fa);


            gc.add_cue(new Sound(0, "gaddafi_killyes_a"));
            // The one-word answer gets its own block and clip, _a, shown from 0 to 900.
            gc.add_cue(new Text(0, 900, "Absolutely."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_killyes_b"));
            gc.add_cue(new Text(0, 800, "Good."));
            gc.add_cue(new Text(800, 2400, "A real man you are."));
            // The _b block has four captions back to back: 0–800, 800–2400, 2400–5000 and
            // 5000–6400. The longest line gets the longest span, 2600, and the block ends at 6400.
            gc.add_cue(new Text(2400, 5000, "I too would gladly kill myself a hundred times over."));
            gc.add_cue(new Text(5000, 6400, "To rule this great nation."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "gaddafi_killyes_c"));
            gc.add_cue(new Text(0, 700, "Now,"));
            // "Now," holds 0–700, and the question follows from 700 until the block ends at 3600.
            gc.add_cue(new Text(700, 3600, "what was the most significant year for this fine country?"));
            gc.CloseUp(cs);
            // The end block follows immediately after the question. No answer is recorded by this
            // method.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
        }
    }
}
