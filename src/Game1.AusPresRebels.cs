/*
 * Builds the rebel cut-scenes for Game1 and binds a set of numbered face frames.
 * DefineRebelCutScenes creates three CutScene objects and one DialogueOptions menu, handing
 * RebelHello and RebelJoin to the constructors as the methods that fill a scene with cues, and
 * RebelJoin_Post as an extra method for the join scene. RebelHello and RebelJoin share one layout:
 * a RoomContents cue, then a FaceAnimation whose frame sequence is appended call by call, then
 * blocks of Sound and Text cues, with one GroupCue reused and CloseUp(cs) called after each block.
 * The static chat_state and gameplay_state must already hold their states when
 * DefineRebelCutScenes runs, because their current values are what the constructors receive.
 * RebelJoin_Post switches the current room to tripoli_night, points leave_hotel_hs at it and then
 * calls Gaddafi_Appear_Two.
 */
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
        /// Binds the numbers 1 to 9 of the given FaceAnimation to content paths, one add_frame call
        /// per number. These are the same numbers that add_graphic_frames calls take as their first
        /// argument, so a sequence that uses a number not bound here has no path behind it.
        /// </summary>
        private void DefineAusPresFaces(FaceAnimation fa)
        {
            // The paths are regular string literals, so each "//" stays as two slash characters in
            // the path handed to add_frame.
            fa.add_frame(1, "Faces//AusPM//a");
            fa.add_frame(2, "Faces//AusPM//b");
            fa.add_frame(3, "Faces//AusPM//c");
            fa.add_frame(4, "Faces//AusPM//d");
            fa.add_frame(5, "Faces//AusPM//e");
            fa.add_frame(6, "Faces//AusPM//f");
            fa.add_frame(7, "Faces//AusPM//g");
            fa.add_frame(8, "Faces//AusPM//h");
            fa.add_frame(9, "Faces//AusPM//i");
        }

        //----------REBEL CUTSCENES----------
        public static Room tripoli_night;

        /// <summary>
        /// Read by DefineRebelCutScenes for rebel_join and rebel_no_gaddafi. If it is still null at
        /// that moment, null is what those constructors receive, and assigning it later does not
        /// change the argument already passed.
        /// </summary>
        public static GamePlayState gameplay_state;
        /// <summary>
        /// Passed only to rebel_hello. The same timing rule as gameplay_state applies: it must be
        /// set before DefineRebelCutScenes runs.
        /// </summary>
        public static ChatState chat_state;

        /// <summary>
        /// RebelJoin_Post sets leads_to on this field. It must be assigned before that method runs,
        /// or the member access throws a NullReferenceException.
        /// </summary>
        ExitHS leave_hotel_hs;

        /// <summary>
        /// The order of the statements matters. rebel_chat must exist before rebel_hello is built,
        /// because the reference is passed into that constructor. rebel_join must exist before the
        /// "Explain" item is created, or the item would be given null.
        /// </summary>
        void DefineRebelCutScenes()
        {
            // A fresh menu is made on every call, so calling this method again replaces the menu
            // and all three scenes instead of adding to them.
            rebel_chat = new DialogueOptions();

            // This is the constructor shape that takes a state, a filler method and a
            // DialogueOptions. It is the only scene here built on chat_state and given the menu.
            rebel_hello = new CutScene(chat_state, RebelHello, rebel_chat);

            // This shape takes a state, a filler method and a parameterless method. RebelJoin_Post
            // is passed as a method group, so it is not called here.
            rebel_join = new CutScene(gameplay_state, RebelJoin, RebelJoin_Post);

            // This is the two-argument shape, with no menu and no extra method. RebelNoGaddafi is
            // passed as the filler.
            rebel_no_gaddafi = new CutScene(gameplay_state, RebelNoGaddafi);

            // Links the menu entry labelled "Explain" to rebel_join. The entry holds whatever
            // rebel_join references at this line, which is why rebel_join is assigned first.
            rebel_chat.add_dialogue_item(new DialogueItem("Explain", rebel_join, true));
        }

        /// <summary>
        /// Built in DefineRebelCutScenes on chat_state and paired with the rebel_chat menu.
        /// </summary>
        CutScene rebel_hello;

        /// <summary>
        /// Takes the CutScene it was registered with and appends its cues in order. The order is
        /// RoomContents, then the speaker face, then three blocks closed by CloseUp: the first
        /// spoken line, the reply and the EndCue.
        /// </summary>
        void RebelHello(CutScene cs)
        {
            // Added before the face and every dialogue block, so it is the first cue in the
            // scene's list.
            cs.add_cue(new RoomContents());
            
            GroupCue group = new GroupCue();

            // RebelJoin builds its speaker with exactly these arguments (0, 1000000, 100 and
            // position 567,264). Changing the values in one scene and not the other makes the two
            // scenes differ.
            FaceAnimation speaker = new FaceAnimation(0, 1000000, 100, new Vector2(567, 264));

            // Runs on the speaker before any frame sequence is appended. DefineAusPresFaces shows
            // the shape of such a step, which ties the numbers 1 to 9 to content paths.
            DefineRebelFaces(speaker);

            // The calls from here down are appended one after another, so their order is the
            // sequence order. This scene makes 48 calls whose first arguments all lie in 1 to 9
            // and whose second arguments sum to 125, for example 2+1+2 = 5 after the first three
            // calls.
            speaker.add_graphic_frames(2, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 2);
            speaker.add_graphic_frames(2, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(2, 5);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 3);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(2, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(2, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(6, 1);
            speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 8);
	        // The closing run of 43 on number 2 is the largest count in this scene. Shortening or
	        // lengthening it changes the total of 125.
	        speaker.add_graphic_frames(2, 43);

            // The speaker is added to the scene directly, not through the GroupCue. It sits in the
            // cue list ahead of the dialogue blocks.
            cs.add_cue(speaker);

            // The Sound and the first Text both start at 0 within this block. The three captions
            // run end to end, each ending where the next begins: 0–600, 600–1700 and 1700–4000.
            group.add_cue(new Sound(0, "rebel_hello_a"));
            group.add_cue(new Text(0, 600, "You there!"));
            group.add_cue(new Text(600, 1700, "Stop what you are doing"));
            group.add_cue(new Text(1700, 4000, "and surrender to the Rebel Forces."));

            // After CloseUp the same GroupCue object is filled again. The cues added between two
            // CloseUp calls form one block, which here is the first line's sound and its three
            // captions.
            group.CloseUp(cs);

            // The times start again at 0 after the previous CloseUp, so this block's Sound and
            // caption are timed within the block, running 0–1200.
            group.add_cue(new Sound(0, "rebel_hello_b"));
            group.add_cue(new Text(0, 1200, "Fuck."));

            group.CloseUp(cs);

            // EndCue sits in its own block after the last spoken block, so it follows every
            // caption. A block left without a CloseUp after it would not be handed to cs.
            group.add_cue(new EndCue(0));

            group.CloseUp(cs);
        }

        /// <summary>
        /// Follows the same layout as RebelHello but with a much longer face sequence. It has
        /// fourteen spoken blocks, each starting a sound named rebel_join_a to rebel_join_n, then a
        /// fade block and an end block.
        /// </summary>
        void RebelJoin(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue group = new GroupCue();

            // Uses the same constructor arguments as RebelHello's speaker, so the face appears in
            // the same configuration in both scenes.
            FaceAnimation speaker = new FaceAnimation(0, 1000000, 100, new Vector2(567, 264));

            // As in RebelHello, this step must come before the add_graphic_frames calls that
            // follow.
            DefineRebelFaces(speaker);

            // The sequence opens with 36 of number 2. Number 2 carries the longest runs throughout
            // this scene: 41, 43, 45, 70, 40, 34 and a closing 23.
            speaker.add_graphic_frames(2, 36);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(5, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(2, 3);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(6, 2);
            // One of the long number-2 runs that split the sequence into stretches. Inserting or
            // removing calls before such a run shifts everything after it.
            speaker.add_graphic_frames(2, 41);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 2);
            speaker.add_graphic_frames(2, 43);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(8, 3);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(5, 4);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 5);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
            speaker.add_graphic_frames(2, 45);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(4, 6);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(4, 2);
            speaker.add_graphic_frames(2, 10);
	        speaker.add_graphic_frames(8, 3);
	        speaker.add_graphic_frames(9, 5);
            speaker.add_graphic_frames(2, 10);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 3);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(1, 3);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
            speaker.add_graphic_frames(2, 12);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 5);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(5, 4);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(6, 2);
	        // Unlike most of the number-2 runs, this one is indented like its neighbours. The call
	        // itself is the same as the others.
	        speaker.add_graphic_frames(2, 34);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(5, 1);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
            speaker.add_graphic_frames(2, 12);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(5, 1);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(5, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(8, 3);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(3, 6);
	        speaker.add_graphic_frames(2, 3);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(3, 5);
	        speaker.add_graphic_frames(2, 5);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
            speaker.add_graphic_frames(2, 14);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 3);
            speaker.add_graphic_frames(2, 8);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(4, 8);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(2, 40);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 8);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(5, 4);
	        speaker.add_graphic_frames(1, 3);
	        speaker.add_graphic_frames(3, 14);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(7, 5);
	        speaker.add_graphic_frames(1, 4);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(1, 4);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 5);
            speaker.add_graphic_frames(2, 3);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(7, 3);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 2);
            speaker.add_graphic_frames(2, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(8, 3);
	        speaker.add_graphic_frames(3, 2);
            speaker.add_graphic_frames(2, 6);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(4, 4);
	        speaker.add_graphic_frames(7, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(6, 3);
	        speaker.add_graphic_frames(7, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 7);
            // At 70, this is the longest single run in either scene.
            speaker.add_graphic_frames(2, 70);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 3);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 6);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 3);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(8, 1);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 1);
	        speaker.add_graphic_frames(3, 5);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(3, 3);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(5, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 18);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(5, 3);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(4, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(6, 6);
            speaker.add_graphic_frames(2, 4);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(9, 2);
	        speaker.add_graphic_frames(1, 3);
	        speaker.add_graphic_frames(3, 5);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(6, 3);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 7);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(6, 1);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 1);
	        speaker.add_graphic_frames(8, 2);
	        speaker.add_graphic_frames(5, 1);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 4);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 4);
	        speaker.add_graphic_frames(1, 1);
	        speaker.add_graphic_frames(6, 2);
	        speaker.add_graphic_frames(1, 2);
	        speaker.add_graphic_frames(3, 2);
	        speaker.add_graphic_frames(4, 2);
	        speaker.add_graphic_frames(3, 2);
            // The last call of the sequence. Anything appended after it would play after this run
            // of 23.
            speaker.add_graphic_frames(2, 23);
            
            // The speaker is added only after the full sequence is appended, and ahead of all
            // dialogue blocks, matching RebelHello.
            cs.add_cue(speaker);

            // The first block, with one caption over 0–1500 alongside sound rebel_join_a.
            group.add_cue(new Sound(0, "rebel_join_a"));
            group.add_cue(new Text(0, 1500, "Just so you know."));

            group.CloseUp(cs);

            // The captions chain end to end within the block, 0–900, 900–1200, 1200–3600 and
            // 3600–4700, so the block's last caption ends at 4700.
            group.add_cue(new Sound(0, "rebel_join_b"));
            group.add_cue(new Text(0, 900, "Never mind that."));
            group.add_cue(new Text(900, 1200, "Tell me,"));
            group.add_cue(new Text(1200, 3600, "you transformed into a human in Gaddafi's bathroom."));
            group.add_cue(new Text(3600, 4700, "Did you not?"));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_c"));
            group.add_cue(new Text(0, 1000, "Yes."));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_d"));
            group.add_cue(new Text(0, 1900, "Who was handling the camera?"));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_e"));
            // Bracketed text goes into a Text cue like any other caption string.
            group.add_cue(new Text(0, 1100, "[WILSON THINKING]"));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_f"));
            group.add_cue(new Text(0, 3200, "Did you use your fish powers to handle the camera?"));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_g"));
            group.add_cue(new Text(0, 1300, "Yeah that's what I did."));

            group.CloseUp(cs);

            // The four captions run from 0 to 7100 in steps of 1200, 800, 3300 and 1800.
            group.add_cue(new Sound(0, "rebel_join_h"));
            group.add_cue(new Text(0, 1200, "Incredible!"));
            group.add_cue(new Text(1200, 2000, "You know,"));
            group.add_cue(new Text(2000, 5300, "in those clothes you remind me of a high ranking army officer."));
            group.add_cue(new Text(5300, 7100, "Like some sort of Colonel."));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_i"));
            group.add_cue(new Text(0, 900, "Thanks."));

            group.CloseUp(cs);

            // This is the longest spoken block here, with six chained captions ending at 11300.
            group.add_cue(new Sound(0, "rebel_join_j"));
            group.add_cue(new Text(0, 1300, "I have an idea."));
            group.add_cue(new Text(1300, 4400, "You have wonderful powers and you have wonderful clothes."));
            group.add_cue(new Text(4400, 5400, "You will join us,"));
            group.add_cue(new Text(5400, 7900, "join the revolution Wilson Cooper."));
            group.add_cue(new Text(7900, 9600, "Here take this badge."));
            group.add_cue(new Text(9600, 11300, "Place it on your lapel."));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_k"));
            group.add_cue(new Text(0, 900, "Nice."));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_l"));
            // Four chained captions run from 0 to 7500 alongside sound rebel_join_l.
            group.add_cue(new Text(0, 1500, "Now my fish."));
            group.add_cue(new Text(1500, 3500, "Swim into Gaddafi's palace,"));
            group.add_cue(new Text(3500, 5600, "gather up vital information,"));
            group.add_cue(new Text(5600, 7500, "and report back."));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_m"));
            group.add_cue(new Text(0, 1200, "What!"));
            group.add_cue(new Text(1200, 2100, "Why me?"));

            group.CloseUp(cs);

            group.add_cue(new Sound(0, "rebel_join_n"));
            // The final spoken block ends at 9200, after which the fade block follows.
            group.add_cue(new Text(0, 4200, "Surely a man fish such as yourself is not afraid."));
            group.add_cue(new Text(4200, 5100, "After all,"));
            group.add_cue(new Text(5100, 9200, "you are now the third highest ranking officer in the resistance."));

            group.CloseUp(cs);

            // StartFadeOut gets its own block between the last spoken block and the EndCue.
            // RebelHello has no such block and goes straight to its EndCue.
            group.add_cue(new StartFadeOut(0));

            group.CloseUp(cs);

            // EndCue is in its own final block, so it comes after the fade block in the scene's
            // cue list.
            group.add_cue(new EndCue(0));

            group.CloseUp(cs);
        }

        /// <summary>
        /// Passed as the third argument to the rebel_join constructor. It changes game state when
        /// invoked and has no effect on the cue list.
        /// </summary>
        void RebelJoin_Post()
        {
            // The room is read at call time, so tripoli_night must already be assigned. If it is
            // null, current_room becomes null.
            Globals.current_room = tripoli_night;

            // The same room is written to the exit's leads_to, so after this method both the
            // current room and that exit's destination are tripoli_night.
            leave_hotel_hs.leads_to = tripoli_night;

            // Called last, after both assignments, so it runs with the room already switched.
            Gaddafi_Appear_Two();
        }

        /// <summary>
        /// Built on gameplay_state with RebelJoin as its filler and RebelJoin_Post as its extra
        /// method. It is also the target of the "Explain" menu entry.
        /// </summary>
        CutScene rebel_join;

        /// <summary>
        /// Built on gameplay_state with only a filler method, RebelNoGaddafi.
        /// </summary>
        CutScene rebel_no_gaddafi;

        /// <summary>
        /// Created in DefineRebelCutScenes before rebel_hello and handed to it. It holds one item,
        /// "Explain", pointing at rebel_join.
        /// </summary>
        DialogueOptions rebel_chat;
    }
}
