/*
 * Builds the cue lists for several scripted cutscenes and links the chat scenes into a dialogue
 * menu. The longer scene methods each add a RoomContents cue to the CutScene they receive, then a
 * FaceAnimation. Each FaceAnimation pairs nine numbered face textures with a long ordered list of
 * (key, count) steps, followed by timed sound and subtitle cues and an EndCue. MoussaBust and
 * MoussaArrest queue each spoken line through one GroupCue that is refilled after every
 * CloseUp(cs). MahmoudHello and MahmoudWhatDo reuse one SoundAndText whose sound delays chain from
 * the end of the block before. MoussaBust also writes shared state directly: it swaps the door
 * object in jk_house, sets Globals.door_smashed and repoints moussa_bust_hs, while
 * DefineMahmoudCutScenes creates the CutScene and DialogueOptions objects that the chat menu links
 * together.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace SOLRETIA
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Fills cs with the door scene: background, animated faces, eight voiced line groups, the
        /// door-smash group and an end group. After queuing the cues it changes the room and the
        /// globals itself, so those changes happen whenever this method runs, not at a point on the
        /// cue timeline.
        /// </summary>
        void MoussaBust(CutScene cs)
        {
            // One GroupCue is reused for every line: cues are added, CloseUp(cs) is called, and
            // the same object is filled again for the next line.
            GroupCue gc = new GroupCue();

            // RoomContents goes first, ahead of the faces and the dialogue.
            cs.add_cue(new RoomContents());

            // The removed path is the same texture that AddMoussaArmyFaces registers as key 2, the
            // key used for the longest runs in the steps below.
            cs.remove_graphic("Faces//MoussaArmyFaces//b");

            // Same arguments and screen position (914, 333) as the FaceAnimation in MoussaArrest,
            // so both scenes place their faces at the same spot.
            FaceAnimation fa = new FaceAnimation(0, 1000000, 100, new Vector2(914, 333));
            // Must run before any add_graphic_frames call so that keys 1 to 9 are already
            // registered when the steps name them.
            AddMoussaArmyFaces(fa);
            // Each call names one of the keys 1 to 9 registered by AddMoussaArmyFaces, with a
            // positive count; the calls run in source order, so the list reads as one ordered
            // script, and a key outside 1 to 9 would match no face added by AddMoussaArmyFaces.
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(8, 3);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 9);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(8, 4);
            fa.add_graphic_frames(9, 6);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(5, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(4, 4);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(7, 6);
            // Key 2 here, and again at 134 and 57 further down, gives by far the largest counts in
            // this script.
            fa.add_graphic_frames(2, 103);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(6, 4);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(7, 22);
            fa.add_graphic_frames(2, 134);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(1, 5);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 4);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 4);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 20);
            fa.add_graphic_frames(2, 57);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(2, 7);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(8, 5);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(2, 20);
            // The animation is added to cs directly rather than through gc, so it is not part of
            // any line group.
            cs.add_cue(fa);


            // Each group holds one voice clip starting at 0 plus its subtitles. The subtitle spans
            // are laid end to end, here 0–1200, 1200–2900 and 2900–5400.
            gc.add_cue(new Sound(0, "moussa_bust_a"));
            gc.add_cue(new Text(0, 1200, "Alright we're here,"));
            gc.add_cue(new Text(1200, 2900, "why don't we just arrest him for now,"));
            gc.add_cue(new Text(2900, 5400, "if you don't like it, we can unarrest him."));
            // After CloseUp receives cs, gc is refilled at once, and the next group's offsets
            // again start from 0 instead of continuing from 5400.
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_b"));
            // A one-subtitle group: the single span 0–3500 covers the whole line.
            gc.add_cue(new Text(0, 3500, "No, just get these guys to bust open the door."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_c"));
            gc.add_cue(new Text(0, 1200, "Then arrest him?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_d"));
            gc.add_cue(new Text(0, 1100, "No!"));
            // Again the spans abut: 0–1100, then 1100–3700, then 3700–5600.
            gc.add_cue(new Text(1100, 3700, "We can't just arrest people for no reason,"));
            gc.add_cue(new Text(3700, 5600, "they have to commit crimes first."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_e"));
            gc.add_cue(new Text(0, 1500, "Why are we here then?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_f"));
            gc.add_cue(new Text(0, 2200, "To see if he has committed a crime."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_g"));
            gc.add_cue(new Text(0, 600, "Whatever."));
            // The second subtitle starts at 600, exactly where "Whatever." ends.
            gc.add_cue(new Text(600, 2700, "Men, bust open the door!"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_bust_h"));
            gc.add_cue(new Text(0, 1000, "Yes Sir!"));
            gc.CloseUp(cs);

            // In the door group, every cue fires at 0: the sound, removal of the closed door, the
            // smashed-door graphic and the caption. The graphic and the caption share the same
            // 0–1500 span.
            gc.add_cue(new Sound(0, "door_smash"));
            gc.add_cue(new RemoveGraphic(0, "jk_closed_door"));
            // Position (301, 351) and the value 3 match the GameObject added to jk_house below, so
            // the graphic shown during the scene and the object left in the room line up.
            gc.add_cue(new Graphic(0, 1500, "GameObjects//jk_door_smashed", 3, new Vector2(301, 351)));
            gc.add_cue(new Text(0, 1500, "[LOUD NOISE]"));
            gc.CloseUp(cs);

            // The EndCue is closed up as its own group, queued after the door group, with an
            // offset of 0 within that group.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);

            // These room edits bypass the cue list. The closed door object is taken out of
            // jk_house and a smashed one with a 183 by 248 rectangle at (301, 351) is put in, so
            // the room keeps the smashed door after the scene.
            jk_house.remove_gameobject("GameObjects//jk_closed_door");
            jk_house.add_gameobject(new GameObject("GameObjects//jk_door_smashed", new Rectangle(0, 0, 183, 248), new Point(301, 351), 3));

            // A shared flag that other code can read to know this scene's room change has
            // happened.
            Globals.door_smashed = true;
            // From now on moussa_bust_hs holds moussa_arrest as its scene, so anything that later
            // plays that object's scene gets moussa_arrest instead of the one built here.
            moussa_bust_hs.scene = moussa_arrest;
        }


        /// <summary>
        /// Builds a shorter four-line scene with the same structure as MoussaBust: RoomContents,
        /// the face texture removal, a FaceAnimation, GroupCue line groups and an end group. It
        /// changes no room object or global.
        /// </summary>
        public void MoussaArrest(CutScene cs)
        {
            GroupCue gc = new GroupCue();

            cs.add_cue(new RoomContents());

            // Removes the same key-2 texture path as MoussaBust does before its animation.
            cs.remove_graphic("Faces//MoussaArmyFaces//b");

            FaceAnimation fa = new FaceAnimation(0, 1000000, 100, new Vector2(914, 333));
            AddMoussaArmyFaces(fa);
            // The script opens with a run of 34 on key 2, repeats a 34 run midway and ends with 25
            // on key 2.
            fa.add_graphic_frames(2, 34);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(2, 34);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 4);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(8, 3);
            fa.add_graphic_frames(4, 6);
            fa.add_graphic_frames(2, 25);            
            // As in MoussaBust, the animation is added straight to cs and not grouped with any
            // line.
            cs.add_cue(fa);

            // Each line group again starts its sound and first subtitle at 0.
            gc.add_cue(new Sound(0, "moussa_arrest_a"));
            gc.add_cue(new Text(0, 1300, "Hi Moussa."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_arrest_b"));
            gc.add_cue(new Text(0, 600, "Hi."));
            // The second subtitle picks up at 600, where "Hi." ends.
            gc.add_cue(new Text(600, 2200, "Want me to arrest Dale Brenner?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_arrest_c"));
            gc.add_cue(new Text(0, 700, "No."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "moussa_arrest_d"));
            gc.add_cue(new Text(0, 1800, "[ANGRY HENCHMAN NOISE]"));
            gc.CloseUp(cs);

            // Closing group, built the same way as the last group of MoussaBust.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
        }

        /// <summary>
        /// Registers keys 1 to 9 against textures a to i of one face set. Both callers run this
        /// right after building the FaceAnimation and before adding steps, so every key their
        /// scripts use exists.
        /// </summary>
        void AddMoussaArmyFaces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//MoussaArmyFaces//a");
            fa.add_frame(2, "Faces//MoussaArmyFaces//b");
            fa.add_frame(3, "Faces//MoussaArmyFaces//c");
            fa.add_frame(4, "Faces//MoussaArmyFaces//d");
            fa.add_frame(5, "Faces//MoussaArmyFaces//e");
            fa.add_frame(6, "Faces//MoussaArmyFaces//f");
            fa.add_frame(7, "Faces//MoussaArmyFaces//g");
            fa.add_frame(8, "Faces//MoussaArmyFaces//h");
            fa.add_frame(9, "Faces//MoussaArmyFaces//i");
        }

        /// <summary>
        /// Registers the same keys 1 to 9 against a second face set. A FaceAnimation filled by this
        /// method would pair an identical key script with these textures instead.
        /// </summary>
        void AddMoussaSuitFaces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//MoussaSuit//a");
            fa.add_frame(2, "Faces//MoussaSuit//b");
            fa.add_frame(3, "Faces//MoussaSuit//c");
            fa.add_frame(4, "Faces//MoussaSuit//d");
            fa.add_frame(5, "Faces//MoussaSuit//e");
            fa.add_frame(6, "Faces//MoussaSuit//f");
            fa.add_frame(7, "Faces//MoussaSuit//g");
            fa.add_frame(8, "Faces//MoussaSuit//h");
            fa.add_frame(9, "Faces//MoussaSuit//i");
        }

        /// <summary>
        /// Creates the chat cutscenes and their two menus. Choosing "Ally?" in the first menu plays
        /// TransitionScene and then offers the second menu, whose "Yes" and "No" scenes carry
        /// game_over_state and gameplay_state respectively.
        /// </summary>
        void DefineMahmoudCutScenes()
        {
            // The menus are created first because the CutScene constructors below take them as
            // arguments. Items are added only afterwards because each item references a CutScene,
            // and the two kinds of object point at each other.
            mahmoud_chat1 = new DialogueOptions();
            mahmoud_chat2 = new DialogueOptions();

            // All three chat scenes use chat_state and pass mahmoud_chat1, including
            // mahmoud_hello, which is itself not an item in either menu.
            mahmoud_hello = new CutScene(chat_state, MahmoudHello, mahmoud_chat1);
            mahmoud_what_do = new CutScene(chat_state, MahmoudWhatDo, mahmoud_chat1);
            mahmoud_power = new CutScene(chat_state, MahmoudPower, mahmoud_chat1);

            // These two take no DialogueOptions and use game_over_state and gameplay_state instead
            // of chat_state.
            mahmoud_yes = new CutScene(game_over_state, MahmoudYes);
            mahmoud_no = new CutScene(gameplay_state, MahmoudNo);
            // Uses TransitionScene rather than its own script, and is the only scene given
            // mahmoud_chat2.
            mahmoud_ally = new CutScene(chat_state, TransitionScene, mahmoud_chat2);

            // The third DialogueItem argument is true for "What do?" and false for "Power" and
            // "Ally?".
            mahmoud_chat1.add_dialogue_item(new DialogueItem("What do?", mahmoud_what_do, true));
            mahmoud_chat1.add_dialogue_item(new DialogueItem("Power", mahmoud_power, false));
            mahmoud_chat1.add_dialogue_item(new DialogueItem("Ally?", mahmoud_ally, false));

            // Both items in the second menu pass true as the third argument.
            mahmoud_chat2.add_dialogue_item(new DialogueItem("Yes", mahmoud_yes, true));
            mahmoud_chat2.add_dialogue_item(new DialogueItem("No", mahmoud_no, true));
        }

        /// <summary>
        /// A scene with no faces, sound or subtitles: it shows the room and ends with an
        /// EndCue(100).
        /// </summary>
        void TransitionScene(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            cs.add_cue(new EndCue(100));
        }

        /// <summary>
        /// Builds a three-line scene whose timing comes from a chained SoundAndText instead of a
        /// GroupCue.
        /// </summary>
        void MahmoudHello(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            // One SoundAndText is reused block by block: a sound and its subtitles are added, st
            // goes to cs, Clear is called, and the next block refills it.
            SoundAndText st = new SoundAndText(0);
            // Unlike the Moussa scenes, this uses 100000000 and 3 as the middle arguments, and its
            // position comes from the mahmoud_mouth member rather than a literal vector.
            FaceAnimation fa = new FaceAnimation(0, 100000000, 3, mahmoud_mouth);
            add_mahmoud_faces(fa);
            // The key script opens with a run of 48 and closes with a run of 56, both on key 2.
            fa.add_graphic_frames(2, 48);
            fa.add_graphic_frames(4, 9);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 7);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 12);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(2, 56);
            // The animation is added as its own cue before any SoundAndText block.
            cs.add_cue(fa);

            // Only the first block's sound has delay 0. Each later block's delay equals the end of
            // the previous block's last subtitle.
            st.add_sound(new Sound(0, "mahmoud_hello_a"));
            st.add_text(new Text(0, 1800, "Hi there Mahmoud!"));
            cs.add_cue(st);
            st.Clear();

            // The delay 1800 is the end of "Hi there Mahmoud!" (0–1800). Subtitle spans inside
            // this block restart at 0 and abut at 1400 and 2600.
            st.add_sound(new Sound(1800, "mahmoud_hello_b"));
            st.add_text(new Text(0, 1400, "Shhh Wilson,"));
            st.add_text(new Text(1400, 2600, "keep it down."));
            st.add_text(new Text(2600, 4600, "I don't want the others to hear."));
            cs.add_cue(st);
            st.Clear();

            // The delay 4600 is where the previous block's last subtitle (2600–4600) ends.
            st.add_sound(new Sound(4600, "mahmoud_hello_c"));
            st.add_text(new Text(0, 1600, "Okay."));
            cs.add_cue(st);
            st.Clear();

            // The EndCue adds 1600, the end of the final subtitle "Okay.", to st.fire_at.
            // Lengthening that line means changing both the Text end and this addend.
            cs.add_cue(new EndCue(st.fire_at + 1600));
        }

        /// <summary>
        /// Builds an eight-block scene (clips a to h) with the same SoundAndText chaining and
        /// closing EndCue as MahmoudHello, plus a much longer face script.
        /// </summary>
        void MahmoudWhatDo(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            // Each block's sound delay copies the previous block's last subtitle end: 1500, 3200,
            // 2700, 8600, 2600, 8600 and 1100 in turn.
            SoundAndText st = new SoundAndText(0);
            FaceAnimation fa = new FaceAnimation(0, 100000000, 3, mahmoud_mouth);
            add_mahmoud_faces(fa);
            // Key 2 carries the long runs in this script (42, 83, 69 and 45), between denser
            // stretches of short steps.
            fa.add_graphic_frames(2, 42);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 83);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(7, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(5, 6);
            fa.add_graphic_frames(8, 4);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(7, 3);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(1, 5);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 7);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(7, 3);
            fa.add_graphic_frames(8, 4);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(8, 4);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(7, 3);
            fa.add_graphic_frames(3, 7);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(8, 4);
            fa.add_graphic_frames(2, 69);
            fa.add_graphic_frames(1, 14);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 5);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(2, 16);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(4, 10);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 5);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(5, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(7, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 7);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(7, 4);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 4);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);

            // The blank lines here only split the step list into chunks; the calls still run as
            // one continuous sequence.
            fa.add_graphic_frames(2, 45);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 2);

            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(4, 4);

            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(4, 5);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(2, 10);
            // The animation is added before the first SoundAndText block, as in MahmoudHello.
            cs.add_cue(fa);

            st.add_sound(new Sound(0, "mahmoud_what_do_a"));
            st.add_text(new Text(0, 1500, "What do?"));
            cs.add_cue(st);
            st.Clear();

            // 1500 is the end of "What do?"; in this block the single subtitle runs 0–3200, and
            // that 3200 becomes the next delay.
            st.add_sound(new Sound(1500, "mahmoud_what_do_b"));
            st.add_text(new Text(0, 3200, "Follow the example of the great nation of Iran."));
            cs.add_cue(st);
            st.Clear();

            st.add_sound(new Sound(3200, "mahmoud_what_do_c"));
            st.add_text(new Text(0, 2700, "Things don't seem that great in Iran, Mahmoud."));
            cs.add_cue(st);
            st.Clear();

            // This block's two subtitles span 0–4700 and 4700–8600, so the next sound waits 8600.
            st.add_sound(new Sound(2700, "mahmoud_what_do_d"));
            st.add_text(new Text(0, 4700, "It would be foolish to judge Iran on its current state."));
            st.add_text(new Text(4700, 8600, "You should judge Iran on how it's doing two years from now."));
            cs.add_cue(st);
            st.Clear();

            st.add_sound(new Sound(8600, "mahmoud_what_do_e"));
            st.add_text(new Text(0, 1100, "How would I do that?"));
            st.add_text(new Text(1100, 2600, "I can't see the future."));
            cs.add_cue(st);
            st.Clear();

            // The four subtitles abut at 800, 3000 and 5000 and end at 8600, which the next block
            // uses as its delay.
            st.add_sound(new Sound(2600, "mahmoud_what_do_f"));
            st.add_text(new Text(0, 800, "Ah!"));
            st.add_text(new Text(800, 3000, "There lies your folly."));
            st.add_text(new Text(3000, 5000, "I can see the future,"));
            st.add_text(new Text(5000, 8600, "and trust me things are looking up for Iran."));
            cs.add_cue(st);
            st.Clear();

            st.add_sound(new Sound(8600, "mahmoud_what_do_g"));
            st.add_text(new Text(0, 1100, "Really?"));
            cs.add_cue(st);
            st.Clear();

            // 1100 is the end of the one-word block before; this final block ends at 5200.
            st.add_sound(new Sound(1100, "mahmoud_what_do_h"));
            st.add_text(new Text(0, 1000, "Yes,"));
            st.add_text(new Text(1000, 2500, "in fact in two years,"));
            st.add_text(new Text(2500, 5200, "it will be the only country in this world."));
            cs.add_cue(st);
            st.Clear();

            // Adds 5200, the end of the last subtitle, to st.fire_at, following the same rule as
            // the EndCue in MahmoudHello.
            cs.add_cue(new EndCue(st.fire_at + 5200));
        }
    }
}
