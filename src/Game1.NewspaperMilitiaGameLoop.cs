/*
 * Builds the newspaper and militia cut scenes and runs the game's XNA lifecycle. Each cut-scene
 * builder fills the CutScene it is given with timed cues: room contents, a FaceAnimation of face
 * images, and spoken lines. Dialogue lines are batched in a reusable GroupCue and appended with
 * CloseUp, and post actions move Globals.current_room once a scene is done. Initialize sets up
 * audio and shared Globals before base.Initialize triggers LoadContent. LoadContent creates every
 * state, defines the cut scenes against those states and creates the rooms. Update and Draw then
 * hand each frame to whichever IState current_state holds, with FadeManager running around it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Builds the newspaper scene for the first visit only. Once Globals.placed_ad is true, the
        /// whole scene comes from NewspaperHello2 and this method adds no cues of its own.
        /// </summary>
        void NewspaperHello(CutScene cs)
        {
      // The flag is set near the end of the else branch, so the first call takes the else branch
      // and any later call takes this one.
      if (Globals.placed_ad)
      {
        this.NewspaperHello2(cs);
      }
      else
      {


        // The parameterless RoomContents is the scene backdrop; WilsonSleep instead passes
        // explicit times and a room.
        cs.add_cue(new RoomContents());

        // ... animation

        FaceAnimation girl = new FaceAnimation(0, 1000000, 100, new Vector2(724, 160));

        // The nine face images must be registered before the sequence below refers to them by id.
        DefineNewspaperFaces(girl);
        // The first argument of each call is one of the ids 1 to 9 from DefineNewspaperFaces; the
        // calls are queued in the order written, forming one continuous lip-sync track for the
        // whole conversation.
        girl.add_graphic_frames(7, 59);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(4, 4);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(8, 2);
        girl.add_graphic_frames(7, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(7, 2);
        girl.add_graphic_frames(6, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 1);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(7, 4);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(8, 3);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(4, 4);
        // Long runs of image 7, such as 58 here and 336 further down, separate the bursts of
        // varied ids, which fall where this character is speaking.
        girl.add_graphic_frames(7, 58);

        girl.add_graphic_frames(8, 1);
        girl.add_graphic_frames(5, 4);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(9, 2);
        girl.add_graphic_frames(8, 1);
        girl.add_graphic_frames(3, 7);
        girl.add_graphic_frames(7, 4);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(9, 3);
        girl.add_graphic_frames(8, 1);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(8, 2);
        girl.add_graphic_frames(7, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(4, 3);
        girl.add_graphic_frames(7, 3);
        girl.add_graphic_frames(6, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 6);
        girl.add_graphic_frames(7, 336);

        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(6, 2);
        girl.add_graphic_frames(3, 4);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(8, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(7, 1);
        girl.add_graphic_frames(9, 2);
        girl.add_graphic_frames(1, 1);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(7, 3);
        girl.add_graphic_frames(4, 1);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(4, 1);
        girl.add_graphic_frames(5, 1);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(7, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(6, 3);
        girl.add_graphic_frames(7, 71);

        girl.add_graphic_frames(1, 3);
        girl.add_graphic_frames(8, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(9, 1);
        girl.add_graphic_frames(4, 4);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(1, 5);
        girl.add_graphic_frames(7, 2);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(6, 1);
        girl.add_graphic_frames(1, 5);
        girl.add_graphic_frames(7, 2);
        girl.add_graphic_frames(1, 1);
        girl.add_graphic_frames(7, 1);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(5, 3);
        girl.add_graphic_frames(8, 2);
        girl.add_graphic_frames(3, 5);
        girl.add_graphic_frames(1, 1);
        girl.add_graphic_frames(7, 3);
        girl.add_graphic_frames(3, 1);
        girl.add_graphic_frames(8, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 2);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(1, 2);
        girl.add_graphic_frames(6, 8);
        girl.add_graphic_frames(7, 150);

        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(4, 3);
        girl.add_graphic_frames(3, 4);
        girl.add_graphic_frames(9, 3);
        girl.add_graphic_frames(7, 1);
        girl.add_graphic_frames(4, 3);
        girl.add_graphic_frames(7, 3);
        girl.add_graphic_frames(6, 2);
        girl.add_graphic_frames(4, 3);
        girl.add_graphic_frames(3, 2);
        girl.add_graphic_frames(4, 1);
        girl.add_graphic_frames(3, 3);
        girl.add_graphic_frames(7, 78);

        // The animation is added as a single cue only after its whole frame list has been built.
        cs.add_cue(girl);


        // One GroupCue is reused for every line. Times inside each block start again at 0, so they
        // are offsets within that block rather than absolute times in the scene.
        GroupCue jt = new GroupCue();
        jt.add_cue(new Sound(0, "newspaper_hello_a"));
        jt.add_cue(new Text(0, 2300, "Hi there, I'd like you to place an ad for me."));
        // CloseUp appends the block to cs; the next add_cue calls begin a new block on the same
        // object.
        jt.CloseUp(cs);

        jt.add_cue(new Sound(0, "newspaper_hello_b"));
        jt.add_cue(new Text(0, 1600, "Yes supreme leader!"));
        // The second line starts at 1600, exactly where the first ends, so the two captions run
        // back to back over one sound clip.
        jt.add_cue(new Text(1600, 2600, "It is done."));
        jt.CloseUp(cs);

        jt.add_cue(new Sound(0, "newspaper_hello_c"));
        jt.add_cue(new Text(0, 2000, "Wait I haven't read it out to you yet."));
        jt.CloseUp(cs);
        
        jt.add_cue(new Sound(0, "newspaper_hello_d"));
        jt.add_cue(new Text(0, 1000, "Of course!"));
        jt.add_cue(new Text(1100, 2900, "Sorry supreme leader!"));
        jt.CloseUp(cs);
        
        jt.add_cue(new Sound(0, "newspaper_hello_e"));
        jt.add_cue(new Text(0, 2200, "It goes like this."));
        // The ad text is split into captions that hand over at 2200, 5800, 9500 and 13600 ms,
        // covering the single newspaper_hello_e clip with no gap.
        jt.add_cue(new Text(2200, 5800, "Female looking for Australian DJ from the outskirts"));
        jt.add_cue(new Text(5800, 9500, "of small rural town, e.g. Cowra."));
        jt.add_cue(new Text(9500, 13600, "Meet me at Colonel Wilson Gaddafish's palace if you meet these criteria.'"));
        jt.CloseUp(cs);

        jt.add_cue(new Sound(0, "newspaper_hello_f"));
        jt.add_cue(new Text(0, 2900, "Is this targeted to someone specific, colonel?"));
        jt.CloseUp(cs);
        
        jt.add_cue(new Sound(0, "newspaper_hello_g"));
        jt.add_cue(new Text(0, 1300, "Yes."));
        jt.add_cue(new Text(1300, 2400, "Jonathan Tree."));
        jt.CloseUp(cs);

        jt.add_cue(new Sound(0, "newspaper_hello_h"));
        jt.add_cue(new Text(0, 1400, "Should we kidnap him,"));
        jt.add_cue(new Text(1400, 3500, "tie him up and force him to read it?"));
        jt.CloseUp(cs);
        
        jt.add_cue(new Sound(0, "newspaper_hello_i"));
        jt.add_cue(new Text(0, 3700, "No! Damn, what is with everyone here."));
        jt.add_cue(new Text(3700, 5700, "Just leave a newspaper at his house."));
        jt.CloseUp(cs);
        
        jt.add_cue(new Sound(0, "newspaper_hello_j"));
        jt.add_cue(new Text(0, 1900, "Yes supreme leader!"));
        jt.CloseUp(cs);
        
        // The EndCue sits in a block of its own at offset 0, so it falls after the last spoken
        // line rather than at the start of the scene.
        jt.add_cue(new EndCue(0));
        jt.CloseUp(cs);

        // The flag is set while the scene is being built, not after it plays, which is what sends
        // any later call to NewspaperHello2.
        Globals.placed_ad = true;
        // Runs only on this first-visit path, after placed_ad has been set.
        this.TryMakeJTAppear();

      }
      
        }

        /// <summary>
        /// Maps ids 1 to 9 to the newspaper face images; NewspaperHello then refers only to these
        /// ids.
        /// </summary>
        void DefineNewspaperFaces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//NewspaperGirl//a");
            fa.add_frame(2, "Faces//NewspaperGirl//b");
            fa.add_frame(3, "Faces//NewspaperGirl//c");
            fa.add_frame(4, "Faces//NewspaperGirl//d");
            fa.add_frame(5, "Faces//NewspaperGirl//e");
            fa.add_frame(6, "Faces//NewspaperGirl//f");
            fa.add_frame(7, "Faces//NewspaperGirl//g");
            fa.add_frame(8, "Faces//NewspaperGirl//h");
            fa.add_frame(9, "Faces//NewspaperGirl//i");
        }

        #region Militia

        /// <summary>
        /// Creates the militia scenes and their dialogue menu. It must run after LoadContent has
        /// created gameplay_state, chat_state and loading_state, because each CutScene takes one of
        /// them as its first argument.
        /// </summary>
        void DefineMilitiaCutScenes()
        {
            // The menu is created first, because militia_hello and militia_gaddafish take it in
            // their constructors.
            militia_chat = new DialogueOptions();
            // After WilsonSleep plays, WilsonSleep_Post moves the player into militia_man_room.
            wilson_sleep = new CutScene(gameplay_state, new CutScene.LoadAction(WilsonSleep), new CutScene.PostAction(WilsonSleep_Post));

            // Both scenes hand militia_chat back, so the conversation returns to the same menu
            // after either one.
            militia_hello = new CutScene(chat_state, new CutScene.LoadAction(MilitiaHello), militia_chat);
            militia_gaddafish = new CutScene(chat_state, new CutScene.LoadAction(MilitiaGaddafish), militia_chat);
            // This is the only option here that leaves the chat: it goes to loading_state and runs
            // MilitiaWhatDo_Post.
            militia_what_do = new CutScene(loading_state, new CutScene.LoadAction(MilitiaWhatDo), new CutScene.PostAction(MilitiaWhatDo_Post));

            // Items are added after the scenes exist, since each item holds a scene reference.
            militia_chat.add_dialogue_item(new DialogueItem("Gaddafish", militia_gaddafish, true));
            militia_chat.add_dialogue_item(new DialogueItem("What do?", militia_what_do, false));
        }

        /// <summary>
        /// Builds the bedtime scene entirely from absolute times, since it uses no GroupCue: the
        /// room shows until 900 ms and the screen is black from 900 ms on. Captions run from 1000
        /// to 12500 ms, the fade-out starts at 12500 ms and the scene ends at 14500 ms.
        /// </summary>
        void WilsonSleep(CutScene cs)
        {
            // Cleared so the player cannot cut this scene short before its post action changes the
            // room.
            cs.skippable = false;

            cs.add_cue(new RoomContents(0, 900, Globals.current_room));
            cs.add_cue(new StartFadeOut(0, 0.04f));

            // The fade-in begins at 1000 ms together with the sound and the first caption, after
            // the black colour cue has started at 900 ms.
            cs.add_cue(new StartFadeIn(1000, 1f));
            cs.add_cue(new AColor(900, 400000, Color.Black));
            cs.add_cue(new Sound(1000, "post_sleeping"));

            // The six captions hand over at 2400, 4200, 6200, 7700 and 9600 ms, so each starts
            // exactly when the previous one ends.
            cs.add_cue(new Text(1000, 2400, "You go to sleep."));
            cs.add_cue(new Text(2400, 4200, "It's been a long day."));
            cs.add_cue(new Text(4200, 6200, "You started the day as the Vice Principal"));
            cs.add_cue(new Text(6200, 7700, "of a major board games company."));
            cs.add_cue(new Text(7700, 9600, "Now you are a double agent,"));
            cs.add_cue(new Text(9600, 12500, "sleeping in Muammar Gaddafi's bed."));

            cs.add_cue(new StartFadeOut(12500, 1f));

            // The scene ends 2000 ms after the fade-out starts at 12500 ms.
            cs.add_cue(new EndCue(14500));

        }

        /// <summary>
        /// Runs after WilsonSleep has played, so the room changes only once the scene is over.
        /// </summary>
        void WilsonSleep_Post()
        {
            Globals.current_room = militia_man_room;

        }

        /// <summary>
        /// Builds the first militia conversation, with an early exit for trial players. The outcome
        /// depends on the trial flag and can_buy_game: a trial player who can buy gets the
        /// marketplace and goes back to gameplay. A trial player who cannot buy is routed to
        /// demo_over_state. A full-game player goes on to the chat menu.
        /// </summary>
        void MilitiaHello(CutScene cs)
        {
            
            cs.add_cue(new RoomContents());

            // Guide.IsTrialMode is read through the gamer services that the constructor registers.
            bool offer_buy_game = Guide.IsTrialMode;

            if (offer_buy_game)
            {
                // The same variable is reused: it now holds whether the controlling player may
                // buy.
                offer_buy_game = Controls.controlling_player.can_buy_game();
                
                if (offer_buy_game)
                {
                    // Opens the XNA marketplace for the controlling player; the scene then ends
                    // after 200 ms and returns to gameplay_state.
                    Guide.ShowMarketplace(Controls.controlling_player);
                    cs.add_cue(new EndCue(200));
                    cs.return_state = gameplay_state;
                    // The early return skips the face animation and dialogue entirely on this
                    // path.
                    return;

                }
                else
                {
                    // Ends the scene after 200 ms and sets demo_over_state as the state that
                    // follows it.
                    cs.add_cue(new EndCue(200));
                    cs.return_state = demo_over_state;
                }

                
            }
            else
            {
                // Only the full-game path returns to chat_state, which shows the militia_chat
                // menu.
                cs.return_state = chat_state;
                
            }
          

            // ... animation

            FaceAnimation militia_face = new FaceAnimation(0, 1000000, 10, new Vector2(600, 215), 15.48f);
            // Registers the militia images as ids 1 to 9 before the frame sequence refers to them.
            AddMilitiaFaces(militia_face);

            // The 1300 passed here matches the 1300 ms "Oh shit!" caption, so image 2 is held
            // while that first line plays.
            militia_face.add_graphic(2, 1300);
            militia_face.add_graphic_frames(2, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(6, 1);
            militia_face.add_graphic_frames(9, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(6, 1);
            militia_face.add_graphic_frames(3, 3);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 5);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(5, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 3);
            militia_face.add_graphic_frames(2, 9);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(8, 3);
            militia_face.add_graphic_frames(3, 3);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 4);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(6, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(9, 1);
            militia_face.add_graphic_frames(7, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(2, 11);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(9, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 3);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(8, 1);
            militia_face.add_graphic_frames(9, 1);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(6, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(5, 2);
            militia_face.add_graphic_frames(6, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(2, 7);
            // This 1300 again matches the next 1300 ms caption, "Oh.", and the 2100 below matches
            // the 2100 ms "[Wilson Thinking Noise]" line.
            militia_face.add_graphic(2, 1300);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(2, 8);
            militia_face.add_graphic(2, 2100);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(2, 12);

            // The finished frame list is added as one cue before the dialogue blocks.
            cs.add_cue(militia_face);

            // As in NewspaperHello, each block's times are offsets from the start of that block,
            // and CloseUp appends the block to cs.
            GroupCue militia = new GroupCue();

            militia.add_cue(new Sound(0, "militia_hello_a"));

            militia.add_cue(new Text(0, 1300, "Oh shit!"));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_hello_b"));

            // Three captions hand over at 2500 and 5500 ms and end at 8300 ms, all over the one
            // militia_hello_b clip.
            militia.add_cue(new Text(0, 2500, "Colonel Wilson Gaddafish. "));
            militia.add_cue(new Text(2500, 5500, "NATO have killed your superiors. "));
            militia.add_cue(new Text(5500, 8300, "You are now the leader of the resistance."));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_hello_c"));

            militia.add_cue(new Text(0, 1300, "Oh."));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_hello_d"));
            militia.add_cue(new Text(0, 800, "Yes."));
            militia.CloseUp(cs);
            
            militia.add_cue(new Sound(0, "militia_hello_e"));
            militia.add_cue(new Text(0, 2100, "[Wilson Thinking Noise]"));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_hello_f"));
            militia.add_cue(new Text(0, 1000, "Yes."));
            militia.CloseUp(cs);

            // The final EndCue in its own block ends the scene after the last line.
            militia.add_cue(new EndCue(0));
            militia.CloseUp(cs);

        }

        /// <summary>
        /// Builds the short Gaddafish reply in the same way as MilitiaHello, but without the trial
        /// check. The scene returns to the militia_chat menu through the state set up in
        /// DefineMilitiaCutScenes.
        /// </summary>
        void MilitiaGaddafish(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            // ... mouth animation

            GroupCue militia = new GroupCue();

            FaceAnimation militia_face = new FaceAnimation(0, 1000000, 10, new Vector2(600, 215), 15.48f);
            AddMilitiaFaces(militia_face);

            // The 1300 matches the 1300 ms "Gaddafish?" caption, so image 2 is held through it.
            militia_face.add_graphic(2, 1300);
            militia_face.add_graphic_frames(2, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(2, 8);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(7, 2);
            militia_face.add_graphic_frames(2, 2);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(9, 2);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(5, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(5, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(7, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(3, 2);
            militia_face.add_graphic_frames(7, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(5, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(6, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(2, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(8, 1);
            militia_face.add_graphic_frames(9, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(6, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(2, 7);
            militia_face.add_graphic_frames(9, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(4, 1);
            militia_face.add_graphic_frames(2, 4);
            militia_face.add_graphic_frames(9, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(4, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 1);
            militia_face.add_graphic_frames(2, 4);

            // The frame list is added before the dialogue blocks; its GroupCue was created earlier
            // but is first used below.
            cs.add_cue(militia_face);

            militia.add_cue(new Sound(0, "militia_gaddafish_a"));

            militia.add_cue(new Text(0, 1300, "Gaddafish?"));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_gaddafish_b"));

            // Three captions hand over at 2100 and 4500 ms and end at 7000 ms over
            // militia_gaddafish_b.
            militia.add_cue(new Text(0, 2100, "Yes, it's a catchy name"));
            militia.add_cue(new Text(2100, 4500, "and not too different from our previous leader's"));
            militia.add_cue(new Text(4500, 7000, "so we thought 'why not'."));
            militia.CloseUp(cs);

            militia.add_cue(new EndCue(0));
            militia.CloseUp(cs);
        }
        

        /// <summary>
        /// Builds the "What do?" exchange. It plays in loading_state, and MilitiaWhatDo_Post then
        /// moves the game on.
        /// </summary>
        void MilitiaWhatDo(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue militia = new GroupCue();

            FaceAnimation militia_face = new FaceAnimation(0, 1000000, 10, new Vector2(600, 215), 15.48f);
            AddMilitiaFaces(militia_face);

            // The 1700 matches the 1700 ms "What do?" caption. The closing add_graphic below holds
            // image 2 for another 1700 ms, the length of the last line.
            militia_face.add_graphic(2, 1700);
            militia_face.add_graphic_frames(5, 1);
            militia_face.add_graphic_frames(1, 2);
            militia_face.add_graphic_frames(3, 3);
            militia_face.add_graphic_frames(7, 2);
            militia_face.add_graphic_frames(9, 2);
            militia_face.add_graphic_frames(1, 1);
            militia_face.add_graphic_frames(7, 2);
            militia_face.add_graphic_frames(1, 6);
            militia_face.add_graphic_frames(2, 4);
            militia_face.add_graphic(2, 1700);

            cs.add_cue(militia_face);

            militia.add_cue(new Sound(0, "militia_what_do_a"));

            militia.add_cue(new Text(0, 1700, "What do?"));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_what_do_b"));

            militia.add_cue(new Text(0, 1500, "Find Muammar."));
            militia.CloseUp(cs);

            militia.add_cue(new Sound(0, "militia_what_do_c"));

            militia.add_cue(new Text(0, 1700, "He's behind the sofa."));
            militia.CloseUp(cs);

            militia.add_cue(new EndCue(0));
            militia.CloseUp(cs);

        }
        /// <summary>
        /// Runs after MilitiaWhatDo has played. It changes the room to bar, pauses music and saves,
        /// in that order.
        /// </summary>
        void MilitiaWhatDo_Post()
        {
            Globals.current_room = bar;
            Globals.PauseMusic();
            this.do_save_game();

        }

        /// <summary>
        /// Maps ids 1 to 9 to the militia face images. MilitiaHello, MilitiaGaddafish and
        /// MilitiaWhatDo each call it on a fresh FaceAnimation.
        /// </summary>
        void AddMilitiaFaces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//MilitiaFaces//a");
            fa.add_frame(2, "Faces//MilitiaFaces//b");
            fa.add_frame(3, "Faces//MilitiaFaces//c");
            fa.add_frame(4, "Faces//MilitiaFaces//d");
            fa.add_frame(5, "Faces//MilitiaFaces//e");
            fa.add_frame(6, "Faces//MilitiaFaces//f");
            fa.add_frame(7, "Faces//MilitiaFaces//g");
            fa.add_frame(8, "Faces//MilitiaFaces//h");
            fa.add_frame(9, "Faces//MilitiaFaces//i");

        }

        #endregion

        /// <summary>
        /// GameState is handled by the State Pattern.  This is the current 
        /// state that the game is in like the cut scene state
        /// </summary>
        public static IState current_state
        {
            get { return _current_state; }
            // The new state's Enter runs before the old state's Exit, and only then is the field
            // replaced. On the first assignment the field is null, so only Enter runs. Assigning
            // the current state again makes it Enter and then Exit on the same object.
            set { value.Enter(); if (_current_state != null) _current_state.Exit(); _current_state = value; }
        }

        /// <summary>
        /// Makes a new game
        /// </summary>
        public Game1()
        {
            // Asks for a 1280x720 back buffer, the same size that Initialize stores in
            // Globals.viewport_rect.
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            // Content loads in LoadContent and the TextureManager resolve relative to this folder.
            Content.RootDirectory = "Content";

            // The gamer services component backs the Guide calls in MilitiaHello and must be
            // registered before they run.
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {

            // Prepare Audio
            Globals.audioEngine = new AudioEngine("Content\\audio.xgs");
            // The wave bank and sound bank both take the audio engine, so it has to be created
            // first.
            waveBank = new WaveBank(Globals.audioEngine, "Content\\Wave Bank.xwb");
            Globals.soundBank = new SoundBank(Globals.audioEngine, "Content\\Sound Bank.xsb");
            Globals.waveBank = waveBank;

            //Drawing
            Globals.tm = new TextureManager(Content);

            // Input and the shared Random are set up before base.Initialize so that they exist
            // when LoadContent runs.
            Controls.cursor = new Cursor();

            Globals.random = new Random();

            // Kept equal to the preferred back buffer size set in the constructor.
            Globals.viewport_rect = new Rectangle(0, 0, 1280, 720);


            // In XNA this initializes the registered components and then calls LoadContent, so
            // everything above is ready by then.
            base.Initialize();

        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // The title-safe rectangle needs the graphics device viewport, and it is computed
            // before InventoryState, which takes it.
            fonts = new Fonts(this.Content);
            Globals.title_safe_rect = GetTitleSafeArea(0.8f);

            spriteBatch = new SpriteBatch(GraphicsDevice);

            menu_state = new MenuState(Content, spriteBatch, this);
            about_state = new AboutState(Content, spriteBatch);
            
            // Every state object is built before any cut scene is defined, because the Define
            // methods pass these fields into CutScene constructors.
            cutscene_state = new CutSceneState( spriteBatch, Content);
            gameplay_state = new GamePlayState(spriteBatch);
            chat_state = new ChatState( spriteBatch);
            inventory_state = new InventoryState(Content, spriteBatch, Globals.title_safe_rect);
            start_prompt_state = new StartPromptState(spriteBatch);
            control_state = new ControlState(Content, spriteBatch);
            logo_state = new LogoState(Content, spriteBatch);
            demo_over_state = new DemoOverState(this, spriteBatch);
            game_over_state = new GameOverState(this, spriteBatch);

            lang_warn_state = new LanguageWarningState(this);
            loading_state = new LoadingState(spriteBatch, this);
            pause_state = new PauseState(Content, spriteBatch, this);

            // Assigning through the property calls logo_state.Enter; there is no previous state to
            // Exit yet.
            current_state = logo_state;
            

            //... Set CutScenes

            DefineComics();
            // The cut-scene definitions run after the states exist but before the rooms below are
            // created. That works here because post actions such as MilitiaWhatDo_Post read fields
            // like bar only when they run.
            DefineGaddafiCutScenes();
            DefineRebelCutScenes();
            DefineMilitiaCutScenes();
            DefineNATOCutScenes();
            DefineBenSeibCutScenes();
            DefineUSPresCutScenes();
            DefineMahmoudCutScenes();
            DefineAusPresCutScenes();
            DefineMoussaCutScenes();
            DefineNewspaperCutScenes();
      
            DefineJonTreeCutScenes();
            DefineJoshKoenCutScenes();
            //... Set Rooms
            gaddafi_bathroom = new Room(Room.ID.gaddafi_toilet);
            // The bar room assigned by MilitiaWhatDo_Post is created here.
            bar = new Room(Room.ID.bar);
            wilson_bedroom = new Room(Room.ID.wilson_bedroom);


            //... Set Save Game

            save_game = new SaveGameData();
            
            // FadeManager is initialised last; from here on Update and Draw call it every frame.
            FadeManager.Initialise();
        }


        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        Vector2 mahmoud_mouth = new Vector2(596, 260);

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Both input sources are polled first, so the key check and the state update in this
            // frame see fresh input.
            Controls.set_pc();
            Controls.set_xbox();
      
            //quick jump
            if (Controls.pressed_once(Keys.D4))
            {
                // This jump works in any state, since it is checked before current_state gets the
                // frame.
                Globals.current_room = jk_house;
            }

            // Fades advance before the state updates, once per frame.
            FadeManager.Update();

            // All game logic for the frame is delegated to the active state.
            current_state.Update(gameTime);
            
            base.Update(gameTime);
            // XACT needs its engine updated every frame for its sounds to keep playing.
            Globals.audioEngine.Update();
        }
      
      
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The screen is cleared to black, so nothing from the previous frame remains under the
            // new one.
            GraphicsDevice.Clear(Color.Black);

            // The state and the fade share one sprite batch. The fade is drawn after the state, so
            // it covers it.
            spriteBatch.Begin();
            current_state.Draw(gameTime);
            FadeManager.Draw(spriteBatch);
            spriteBatch.End();

            base.Draw(gameTime);
        }


      /// <summary>
      /// Returns a rectangle covering the given fraction of the viewport, centred in it. With a
      /// 1280x720 viewport and 0.8, border is 0.1, which gives X 128, Y 72, width 1024 and height
      /// 576.
      /// </summary>
      protected Rectangle GetTitleSafeArea(float percent)
      {
        Rectangle retval = new Rectangle(
                       graphics.GraphicsDevice.Viewport.X,
                       graphics.GraphicsDevice.Viewport.Y,
                       graphics.GraphicsDevice.Viewport.Width,
                       graphics.GraphicsDevice.Viewport.Height);

        // Half of the unused fraction goes on each side, which keeps the rectangle centred.
        float border = (1f - percent) / 2f;
        retval.X = (int)(border * retval.Width);
        retval.Y = (int)(border * retval.Height);
        retval.Width = (int)(percent * retval.Width);
        retval.Height = (int)(percent * retval.Height);
        return retval;
      }

    }
}
