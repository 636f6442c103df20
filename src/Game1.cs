/*
 * Declares the game's shared fields and scripts the US President and newspaper conversations as
 * cutscenes. A Define method creates the DialogueOptions menus and the CutScene objects, pairing
 * each scene with a state, a method that takes that CutScene and fills it with cues, and sometimes
 * a menu; menu items link labels to further scenes, so a chosen topic plays a scene that leads
 * back to the same menu. Each cue method adds a RoomContents cue, a FaceAnimation that switches
 * between numbered face frames in time with the voice, and timed sound and caption groups, then
 * ends the scene with an EndCue. The Define methods read the current values of chat_state,
 * gameplay_state and game_over_state, so those fields must be assigned before the Define methods
 * are called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Resources;
using System.Xml.Serialization;

namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //***********************************
        //          Cue Declarations
        //***********************************
        //US President Test CutScenes.
        CutScene uspres_hello;
        CutScene uspres_what_do;
        CutScene uspres_power;
        CutScene uspres_yes;
        CutScene uspres_no;
        CutScene uspres_ally;
        /// <summary>
        /// Both menus are filled in DefineUSPresCutScenes: chat1 holds the What Do?, Power and Ally
        /// topics that the hello, what-do and power scenes return to, and chat2 holds the Yes and
        /// No answers reached through uspres_ally.
        /// </summary>
        DialogueOptions uspres_chat1;
        DialogueOptions uspres_chat2;

        //Newspaper Cutscenes.
        CutScene newspaper_hello;
        CutScene newspaper_hello2;

        //Militia Cutscenes.
        DialogueOptions militia_chat;
        CutScene militia_hello;
        CutScene militia_gaddafish;
        CutScene militia_what_do;

        //Wilson Cutscenes.
        CutScene wilson_sleep;

        //***********************************
        //     Member Declarations
        //***********************************

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        //Define our Rooms.
        public static Room bar;
        public static Room warroom;
        public static Room cellar;
        public static Room gaddafi_bathroom;
        public static Room gaddafi_bedroom;
        public static Room gaddafi_livingroom;
        public static Room tripoli_day;
        public static Room newspaper;
        public static Room hotel;
        public static Room jk_house;
        public static Room jk_livingroom;
        public static Room rebel_leader_room;
        public static Room nato_room;
        public static Room militia_man_room;
        public static Room wilson_bathroom;
        public static Room wilson_bedroom;
        public static Room wilson_livingroom;
        public static Room libyan_bar;

        //Define our Characters.
        Character gaddafi;
        Character us_president;
        Character aus_president;
        Character iran_president;
        Character rebel_leader;
        Character nato_commander;
        Character militia_man;
        Character moussa_koussa;
        Character newspaper_girl;
        Character josh_koen;
        Character jonathan_tree;
        Character ben_seib;
        Character wilson;
        Character moussa_small;
        Character wilson_nato;

        //Define our Animations.
        UpDownAGO hippo1;
        UpDownAGO hippo2;
        UpDownAGO hippo3;
        UpDownAGO hippo4;
        UpDownAGO hippo5;
        UpDownAGO soldier1;
        UpDownAGO soldier2;
        UpDownAGO soldier3;
        UpDownAGO soldier4;
        UpDownAGO soldier5;
        UpDownAGO soldier6;
        
        //Define our Hotspots.
        DialogueHS gaddafi_dhs;
        DialogueHS ben_seib_hs;
        DialogueHS rebel_hs;
        CustomHS palace_door_chs;
        CustomHS toggle_monitor_hs;
        CustomHS get_tape_hs;
        CustomHS get_wig_hs;
        RoomChangeHS leave_bathroom_hs;
        RoomChangeHS enter_hotel_hs;
        RoomChangeHS leave_wilson_palace;

        //Define our Sounds.
        WaveBank waveBank;

        //Define our Fonts.
        Fonts fonts;

        //A container for items to be saved and loaded.
        SaveGameData save_game;

        //Define our state.
        static IState _current_state;

        //Define our States.
        public static MenuState menu_state;
        /// <summary>
        /// These states are public static so any class can name the state to switch to; the
        /// CutScene constructors below take them directly as the state that follows a scene.
        /// </summary>
        public static AboutState about_state;
        public static CutSceneState cutscene_state;
        public static InventoryState inventory_state;
        public static StartPromptState start_prompt_state;
        public static ControlState control_state;
        public static LogoState logo_state;
        public static DemoOverState demo_over_state;
        public static GameOverState game_over_state;
        public static LanguageWarningState lang_warn_state;
        public static LoadingState loading_state;
        public static PauseState pause_state;

        //The thread used for loading resources.
        System.Threading.Thread thread;

        DialogueHS moussa_bust_hs;
        CutScene moussa_hello;
        CutScene moussa_what_bad;
        CutScene moussa_first;
        CutScene moussa_second;
        CutScene moussa_what_do;
        CutScene moussa_bust;
        CutScene moussa_arrest;
        DialogueOptions moussa_chat;
        CutScene mahmoud_hello;
        CutScene mahmoud_what_do;
        CutScene mahmoud_power;
        CutScene mahmoud_yes;
        CutScene mahmoud_no;
        CutScene mahmoud_ally;
        DialogueOptions mahmoud_chat1;
        DialogueOptions mahmoud_chat2;
        CutScene joshkoen_hello;
        CutScene gaddafi_hello1;
        CutScene gaddafi_hello2;
        CutScene gaddafi_hello3;
        CutScene gaddafi_killyes;
        CutScene gaddafi_killno;
        CutScene gaddafi_1969;
        CutScene gaddafi_2003;
        CutScene gaddafi_boycott;
        CutScene gaddafi_photoshop;
        CutScene gaddafi_explode;
        DialogueOptions gaddafi_chat1;
        DialogueOptions gaddafi_chat2;
        DialogueOptions gaddafi_chat3;
        /// <summary>
        /// Unlike the private scene fields around them, these scenes are public static and can be
        /// started from code outside this class.
        /// </summary>
        public static CutScene nato_hello;
        public static CutScene nato_problem;
        DialogueOptions nato_chat;
        public static CutScene australian_advice;
        public static CutScene opening_comic;
        public static CutScene fighter_jets;
        public static CutScene captured_gaddafi;
        public static CutScene wear_custume;
        CutScene ben_hello;
        CutScene auspres_hello;
        CutScene auspres_what_do;
        CutScene auspres_games;
        CutScene auspres_power;
        CutScene auspres_yes;
        CutScene auspres_no;
        CutScene auspres_ally;
        DialogueOptions auspres_chat1;
        DialogueOptions auspres_chat2;
        DialogueOptions jontree_chat;
        CutScene jontree_hello;
        CutScene jontree_palace;
        CutScene jontree_bar;
        CutScene jontree_bar_hello;

        //***********************************
        //     Methods
        //***********************************

        //**********************
        // US Presidents
        //**********************
        /// <summary>
        /// Defines the US President chats and cutscenes.
        /// </summary>
        private void DefineUSPresCutScenes()
        {
            // The menus are created before the scenes because uspres_hello, uspres_what_do,
            // uspres_power and uspres_ally receive them as constructor arguments; creating the
            // scenes first would pass null menus.
            uspres_chat1 = new DialogueOptions();
            uspres_chat2 = new DialogueOptions();
            // The constructor takes the state that follows the scene, the method that fills the
            // scene with cues, and an optional menu; these three chat scenes lead back to
            // chat_state with chat1, so the topic list reappears after each answer.
            uspres_hello = new CutScene(chat_state, USPresHello, uspres_chat1);
            uspres_what_do = new CutScene(chat_state, USPresWhatDo, uspres_chat1);
            uspres_power = new CutScene(chat_state, USPresPower, uspres_chat1);
            // Ally is the only topic that opens a second menu; it is built by the shared
            // TransitionScene method rather than a US President cue method, and it leads to the
            // Yes/No choice in chat2.
            uspres_ally = new CutScene(chat_state, TransitionScene, uspres_chat2);
            // The two answers branch the game: Yes leads to game_over_state after the ending cues,
            // while No returns to ordinary gameplay_state.
            uspres_yes = new CutScene(game_over_state, USPresYes);
            uspres_no = new CutScene(gameplay_state, USPresNo);
            // The third DialogueItem argument is true for What Do?, Yes and No and false for Power
            // and Ally, so the items in one menu are not all set up alike.
            uspres_chat1.add_dialogue_item(new DialogueItem("What Do?", uspres_what_do, true));
            uspres_chat1.add_dialogue_item(new DialogueItem("Power", uspres_power, false));
            uspres_chat1.add_dialogue_item(new DialogueItem("Ally", uspres_ally, false));
            uspres_chat2.add_dialogue_item(new DialogueItem("Yes", uspres_yes, true));
            uspres_chat2.add_dialogue_item(new DialogueItem("No", uspres_no, true));
        }

        /// <summary>
        /// Builds the greeting scene: a lip-sync face animation plus four voice lines with
        /// captions, followed by an EndCue.
        /// </summary>
        private void USPresHello(CutScene cs)
        {
            cs.add_cue(new RoomContents());
			// One SoundAndText object is reused for every line: it is filled, added with add_cue,
			// then emptied with Clear before the next line is built.
			SoundAndText saT = new SoundAndText(0);
            // Removes the graphic keyed "USPresFaces//a" from the scene before this scene's own
            // face animation is added.
            cs.remove_graphic("USPresFaces//a");
            // The face is drawn at (421, 214), the same position used in every US President scene.
            // Its arguments are 0, 100000000 and 3.
            FaceAnimation fa6 = new FaceAnimation(0, 100000000, 3, new Vector2(421, 214));
            // Registers face slots 1 to 8 before any runs are appended, so the slot numbers in the
            // calls below have images behind them.
            add_uspres_faces(fa6);
            // Each call appends a run: the first argument picks a registered face slot and the
            // second says how many steps it is held. The runs here total 178 steps, with long
            // holds of slot 1 (44 and 76 steps) between the spoken passages.
            fa6.add_graphic_frames(1, 44);
            fa6.add_graphic_frames(3, 3);
            fa6.add_graphic_frames(2, 6);
            fa6.add_graphic_frames(5, 3);
            fa6.add_graphic_frames(8, 2);
            fa6.add_graphic_frames(2, 3);
            fa6.add_graphic_frames(8, 3);
            fa6.add_graphic_frames(1, 76);
            fa6.add_graphic_frames(2, 4);
            fa6.add_graphic_frames(8, 4);
            fa6.add_graphic_frames(5, 3);
            fa6.add_graphic_frames(2, 3);
            fa6.add_graphic_frames(3, 3);
            fa6.add_graphic_frames(8, 3);
            fa6.add_graphic_frames(2, 3);
            fa6.add_graphic_frames(8, 3);
            fa6.add_graphic_frames(1, 12);
            
            // The animation is added as a cue only after all of its runs have been appended.
            cs.add_cue(fa6);
            // In the first group both the sound and the caption start at 0, and the caption ends
            // at 1700.
            saT.add_sound(new Sound(0, "uspres_hello_a"));
            saT.add_text(new Text(0, 1700, "What's up President?"));
			cs.add_cue(saT);
            saT.Clear();
            // From here on each sound's time equals the end time of the previous group's last
            // caption (1700, then 1200, then 2800), while caption times inside a group restart at
            // 0.
            saT.add_sound(new Sound(1700, "uspres_hello_b"));
            saT.add_text(new Text(0, 1200, "Hi Colonel."));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(1200, "uspres_hello_c"));
            saT.add_text(new Text(0, 1000, "Please,"));
            // A group can carry several captions for one sound; here 0–1000 and 1000–2800 split
            // one line, and the next sound then takes 2800.
            saT.add_text(new Text(1000, 2800, "just call me Gaddafish."));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(2800, "uspres_hello_d"));
            saT.add_text(new Text(0, 1700, "Alrighty then."));
            cs.add_cue(saT);
            saT.Clear();
            // The end time is saT.fire_at plus the last caption's end of 1700, so the scene closes
            // only after the final caption has run.
            cs.add_cue(new EndCue(saT.fire_at + 1700));
        }

        /// <summary>
        /// Builds the answer to "What do?": four voice lines, the last of which is split into five
        /// captions, with a long matching face animation.
        /// </summary>
        private void USPresWhatDo(CutScene cs)
        {
            cs.add_cue(new RoomContents());
			SoundAndText saT = new SoundAndText(0);
            cs.remove_graphic("USPresFaces//a");
            // Same position and arguments as the other US President faces; only the run list
            // differs, matching this scene's longer audio.
            FaceAnimation fa2 = new FaceAnimation(0, 100000000, 3, new Vector2(421, 214));
            add_uspres_faces(fa2);
            fa2.add_graphic_frames(1, 37);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(3, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(3, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(3, 1);
            fa2.add_graphic_frames(1, 39);
            fa2.add_graphic_frames(5, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(1, 17);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 4);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(1, 20);
            fa2.add_graphic_frames(5, 2);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(2, 2);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(3, 4);
            fa2.add_graphic_frames(8, 4);
            fa2.add_graphic_frames(2, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(2, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(3, 4);
            fa2.add_graphic_frames(8, 4);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 4);
            fa2.add_graphic_frames(8, 4);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(5, 5);
            fa2.add_graphic_frames(1, 8);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(1, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 2);
            fa2.add_graphic_frames(5, 2);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(3, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 5);
            fa2.add_graphic_frames(1, 9);
            // The face cue is added before the sound groups, as in the other scenes in this class.
            cs.add_cue(fa2);
            saT.add_sound(new Sound(0, "uspres_what_do_a"));
            saT.add_text(new Text(0, 1400, "What do?"));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(1400, "uspres_what_do_b"));
            saT.add_text(new Text(0, 2300, "You mean how should you run Libya?"));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(2300, "uspres_what_do_c"));
            saT.add_text(new Text(0, 1300, "Yeah."));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(1300, "uspres_what_do_d"));
            saT.add_text(new Text(0, 2300, "That's a tough one."));
            // Captions inside one group are back to back: each starts where the previous one ended
            // (2300, 6900, 10200, 14700), giving a running subtitle for a single sound.
            saT.add_text(new Text(2300, 6900, "I'd say you need to get your economy up and running again."));
            saT.add_text(new Text(6900, 10200, "The best way to do that is let some of our"));
            saT.add_text(new Text(10200, 14700, "top companies in to help you set up infrastructure and"));
            saT.add_text(new Text(14700, 18100, "export some of your natural resources."));
            cs.add_cue(saT);
            saT.Clear();
            // The last caption ends at 18100, so the EndCue is placed at saT.fire_at + 18100.
            cs.add_cue(new EndCue(saT.fire_at + 18100));
        }

        /// <summary>
        /// Builds the Power answer: two voice lines and a short face animation that holds slot 1
        /// for 38 steps before the reply.
        /// </summary>
        private void USPresPower(CutScene cs)
        {
            cs.add_cue(new RoomContents());
			SoundAndText saT = new SoundAndText(0);
            cs.remove_graphic("USPresFaces//a");
            FaceAnimation fa2 = new FaceAnimation(0, 100000000, 3, new Vector2(421, 214));
            add_uspres_faces(fa2);
            fa2.add_graphic_frames(1, 38);
            fa2.add_graphic_frames(8, 2);
            fa2.add_graphic_frames(5, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(5, 4);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(3, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(8, 3);
            fa2.add_graphic_frames(2, 3);
            fa2.add_graphic_frames(1, 7);
            cs.add_cue(fa2);
            saT.add_sound(new Sound(0, "uspres_power_a"));
            saT.add_text(new Text(0, 1400, "How do I stay in power?"));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(1400, "uspres_power_b"));
            saT.add_text(new Text(0, 2300, "Just don't fuck anything up."));
			cs.add_cue(saT);
            saT.Clear();
            // 2300 is the end of the reply's caption, which keeps the scene open until that
            // caption finishes.
            cs.add_cue(new EndCue(saT.fire_at + 2300));
        }

        /// <summary>
        /// Builds the Yes answer, which has no EndCue of its own and instead chains straight into
        /// the ending and the credits on the same GroupCue and CutScene.
        /// </summary>
        private void USPresYes(CutScene cs)
        {
			cs.add_cue(new RoomContents());
            // A GroupCue is used here instead of SoundAndText; each CloseUp(cs) call adds the cues
            // gathered so far to the scene as one group, and later calls keep using the same
            // GroupCue.
            GroupCue gc = new GroupCue();
            // This scene cannot be skipped and does not stop sound effects when it ends, so the
            // ending sequence added below plays through.
            cs.skippable = false;
			cs.stop_sfx_after = false;
            cs.remove_graphic("USPresFaces//a");
            FaceAnimation fa6 = new FaceAnimation(0, 100000000, 3, new Vector2(421, 214));
            add_uspres_faces(fa6);
            fa6.add_graphic_frames(1, 98);
            fa6.add_graphic_frames(2, 2);
            fa6.add_graphic_frames(5, 3);
            fa6.add_graphic_frames(8, 2);
            fa6.add_graphic_frames(2, 3);
            fa6.add_graphic_frames(5, 2);
            fa6.add_graphic_frames(5, 3);
            fa6.add_graphic_frames(5, 4);
            fa6.add_graphic_frames(1, 5);
            cs.add_cue(fa6);
            gc.add_cue(new Sound(0, "uspres_yes_a"));
            gc.add_cue(new Text(0, 1700, "Alright I'll do it!"));
            // Two captions share the one sound: 0–1700 and 1700–3900.
            gc.add_cue(new Text(1700, 3900, "Let's buddy up and work together."));
            gc.CloseUp(cs);
            gc.add_cue(new Sound(0, "uspres_yes_b"));
            gc.add_cue(new Text(0, 1200, "America!"));
            // ClearAll and StopMusic both fire at 1200, the end time of the "America!" caption, so
            // the screen and the music are cleared together before the ending begins.
            gc.add_cue(new ClearAll(1200));
            gc.add_cue(new StopMusic(1200));
            gc.CloseUp(cs);
            // Order matters: the ending is appended to gc and cs first, then the credits, so the
            // credits play after the ending.
            AmericanEnding(gc, cs);
            Credits(gc, cs);
        }

        /// <summary>
        /// Builds the No answer: two short voice lines, after which the scene's state returns play
        /// to gameplay.
        /// </summary>
        private void USPresNo(CutScene cs)
        {
            cs.add_cue(new RoomContents());
			SoundAndText saT = new SoundAndText(0);
            cs.remove_graphic("USPresFaces//a");
            FaceAnimation fa7 = new FaceAnimation(0, 100000000, 3, new Vector2(421, 214));
            add_uspres_faces(fa7);
            fa7.add_graphic_frames(1, 45);
            fa7.add_graphic_frames(2, 3);
            fa7.add_graphic_frames(5, 3);
            fa7.add_graphic_frames(3, 3);
            fa7.add_graphic_frames(2, 3);
            fa7.add_graphic_frames(3, 4);
            fa7.add_graphic_frames(2, 4);
            fa7.add_graphic_frames(1, 12);
            cs.add_cue(fa7);
            saT.add_sound(new Sound(0, "uspres_no_a"));
            saT.add_text(new Text(0, 1700, "Let me think about it."));
			cs.add_cue(saT);
            saT.Clear();
            saT.add_sound(new Sound(1700, "uspres_no_b"));
            saT.add_text(new Text(0, 1500, "America."));
			cs.add_cue(saT);
            saT.Clear();
            // 1500 is the end time of the final caption, "America.".
            cs.add_cue(new EndCue(saT.fire_at + 1500));
        }

        /// <summary>
        /// Maps face slots 1 to 8 to the US President face textures; the slot numbers given to
        /// add_graphic_frames in the US President scenes refer to these slots.
        /// </summary>
        private void add_uspres_faces(FaceAnimation fa)
        {
			// The texture paths here start with "Faces//", while remove_graphic in the scenes uses
			// "USPresFaces//a"; the two strings are not the same.
			fa.add_frame(1, "Faces//USPresFaces//a");
			fa.add_frame(2, "Faces//USPresFaces//b");
			fa.add_frame(3, "Faces//USPresFaces//c");
			fa.add_frame(4, "Faces//USPresFaces//d");
			fa.add_frame(5, "Faces//USPresFaces//e");
			fa.add_frame(6, "Faces//USPresFaces//f");
			fa.add_frame(7, "Faces//USPresFaces//g");
			fa.add_frame(8, "Faces//USPresFaces//h");
        }

        //**********************
        //     Newspaper
        //**********************
        private void DefineNewspaperCutScenes()
        {
			// Both newspaper scenes lead straight back to gameplay_state with no menu, so after
			// either one the player is returned to the room.
			newspaper_hello = new CutScene(gameplay_state, NewspaperHello);
			newspaper_hello2 = new CutScene(gameplay_state, NewspaperHello2);
		}

        /// <summary>
        /// Builds the second newspaper conversation, with three voice lines grouped through
        /// GroupCue and CloseUp and a final empty group that holds only the EndCue.
        /// </summary>
        private void NewspaperHello2(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue gc = new GroupCue();
            // This face uses different arguments from the US President ones (1000000 and 100) and
            // is drawn at (724, 160); its slots come from DefineNewspaperFaces, which must
            // register at least slots 1 to 9, since slot 9 is used below.
            FaceAnimation af = new FaceAnimation(0, 1000000, 100, new Vector2(724, 160));
			DefineNewspaperFaces(af);
			// The opening run holds slot 7 for 66 steps, and the animation ends on a 29-step hold
			// of slot 7.
			af.add_graphic_frames(7, 66);
			af.add_graphic_frames(3, 2);

			af.add_graphic_frames(9, 2);

			af.add_graphic_frames(8, 5);
			af.add_graphic_frames(1, 5);

			af.add_graphic_frames(3, 1);
			af.add_graphic_frames(1, 1);
			af.add_graphic_frames(5, 1);

			af.add_graphic_frames(3, 2);
			af.add_graphic_frames(1, 2);

			af.add_graphic_frames(3, 6);
            af.add_graphic_frames(7, 6);
			af.add_graphic_frames(3, 2);
			af.add_graphic_frames(6, 2);
			af.add_graphic_frames(4, 2);
			af.add_graphic_frames(3, 2);
			af.add_graphic_frames(9, 2);
			af.add_graphic_frames(8, 2);
			af.add_graphic_frames(1, 2);
			af.add_graphic_frames(9, 2);
			af.add_graphic_frames(1, 2);
			af.add_graphic_frames(3, 3);
			af.add_graphic_frames(9, 2);
			af.add_graphic_frames(8, 1);
			af.add_graphic_frames(3, 2);
			af.add_graphic_frames(1, 2);

			af.add_graphic_frames(3, 4);
			af.add_graphic_frames(7, 29);

            // The face animation is added before the sound groups, as in the US President scenes.
            cs.add_cue(af);
            gc.add_cue(new Sound(0, "newspaper_hello2_a"));
            gc.add_cue(new Text(0, 2500, "So, have you heard of DodA?"));
            // Each CloseUp(cs) adds the sound and captions gathered so far to the scene as one
            // group, so every voice line below is closed before the next one is added.
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "newspaper_hello2_b"));
            gc.add_cue(new Text(0, 1600, "No I have not."));
            // Two captions share this sound: 0–1600, then 1600–3200.
            gc.add_cue(new Text(1600, 3200, "Please go away Wilson."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "newspaper_hello2_c"));
            gc.add_cue(new Text(0, 1000, "Ok."));
            gc.CloseUp(cs);

            
			// The EndCue gets time 0 in a group of its own, closed after the last voice line.
			// Unlike the SoundAndText scenes, no caption length is added to its time.
			gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
        }
    }
}
