/*
 * Builds the cut scenes for the rebel leader and the jontree character, and handles clicks on room
 * hotspots in this part of the game. Each cut-scene loader adds a RoomContents cue to the
 * CutScene. It then fills one reused GroupCue with Sound and Text cues and calls CloseUp(cs) after
 * each batch, so the order of add_cue and CloseUp calls is the playing order, and the times in
 * each batch restart at 0. TryMakeJTAppear passes jontree_hello to a new hotspot, so
 * DefineJonTreeCutScenes has to have run before any pickup can trigger it. The hotspot handlers
 * read the cursor and the flags in Globals, then change rooms, inventory, hotspots and flags,
 * usually with a sound cue and display text.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Loader for the rebel leader's closing conversation: a face animation runs beside eight
        /// dialogue batches, followed by a fade-out batch and an end batch. The world changes at
        /// the bottom run as soon as this method runs, while the cues are only being added, not
        /// after they have played.
        /// </summary>
        void RebelNoGaddafi(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            // The same instance g takes every batch; the cues added between two CloseUp calls form
            // one batch, so moving a CloseUp call changes which lines play together.
            GroupCue g = new GroupCue();

            // Added straight to cs rather than to g, so it belongs to no dialogue batch; its span
            // of 0 to 1000000 is far longer than any Text end time in this scene (9200 at most).
            FaceAnimation fa =
                new FaceAnimation(0, 1000000, 100, new Vector2(839, 264));
            // Registers the face ids before the sequence below refers to them; every id used in
            // that sequence lies in 1 to 9, the range registered there.
            DefineRebelFaces(fa);

            // Each call pairs a registered face id with a second number, and the calls are taken
            // in order, so inserting or removing one call shifts every entry after it.
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(2, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(4, 4);
            fa.add_graphic_frames(3, 10);
            fa.add_graphic_frames(2, 146);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 7);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 5);
            fa.add_graphic_frames(7, 12);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 4);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 10);
            fa.add_graphic_frames(2, 7);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 6);
            fa.add_graphic_frames(2, 4);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(2, 36);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(9, 3);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 3);
            fa.add_graphic_frames(7, 8);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(4, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(9, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(7, 1);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(7, 32);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 6);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 1);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(2, 6);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(6, 4);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 4);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(9, 4);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 8);
            fa.add_graphic_frames(9, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(4, 5);
            fa.add_graphic_frames(6, 3);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(6, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 3);
            fa.add_graphic_frames(3, 6);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(2, 11);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(1, 4);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(8, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(4, 2);
            fa.add_graphic_frames(3, 1);
            fa.add_graphic_frames(6, 1);
            fa.add_graphic_frames(8, 1);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 3);
            fa.add_graphic_frames(1, 2);
            fa.add_graphic_frames(3, 5);
            fa.add_graphic_frames(2, 8);
            // The animation goes into cs after RoomContents and before the first batch is closed
            // up, so it sits between them in the cue order.
            cs.add_cue(fa);

            // First batch: one Sound and one Text, both starting at 0.
            g.add_cue(new Sound(0, "rebel_no_gaddafi_a"));
            g.add_cue(new Text(0, 2100, "Looks like he's not here."));

            // Closes the first batch into cs; the add_cue calls that follow start the next batch.
            g.CloseUp(cs);

            g.add_cue(new Sound(0, "rebel_no_gaddafi_b"));
            // The Text spans in a batch chain end to start (0 to 3400, then 3400 to 5600), so
            // changing one line's end time means moving the next line's start as well.
            g.add_cue(new Text(0, 3400, "I used my fish powers to look everywhere in this palace."));
            g.add_cue(new Text(3400, 5600, "Trust me, he is not around."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "rebel_no_gaddafi_c"));
            g.add_cue(new Text(0, 2400, "Well in that case I'm going to call off the search"));
            g.add_cue(new Text(2400, 3900, "and tell everyone to go home."));
            // Third line of this batch runs from 3900 to 8300, the longest single span in the
            // scene so far.
            g.add_cue(new Text(3900, 8300, "We're all really tired so can you do a favour for me?"));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "rebel_no_gaddafi_d"));
            g.add_cue(new Text(0, 700, "Sure."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "rebel_no_gaddafi_e"));
            g.add_cue(new Text(0, 3500, "Call NATO and give them these addresses in this green envelope. "));
            g.add_cue(new Text(3500, 6200, "It contains addresses we would like them to bomb."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "rebel_no_gaddafi_f"));
            g.add_cue(new Text(0, 700, "Alright."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "rebel_no_gaddafi_g"));
            g.add_cue(new Text(0, 2100, "Oh also, now that you're in the resistance,"));
            g.add_cue(new Text(2100, 3900, "take this green envelope."));
            g.add_cue(new Text(3900, 7400, "It contains all the addresses of the top rebel leaders."));
            g.add_cue(new Text(7400, 9200, "In case you need to find us."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "yeah"));
            // The message announces two envelopes, to match the two add_item calls at the end of
            // the method.
            g.add_cue(new Text(0, 2000, "*** You got two green envelopes. ***"));

            g.CloseUp(cs);

            // The fade-out and the end cue are closed up in separate batches, so the fade has a
            // batch of its own before the end cue's batch.
            g.add_cue(new StartFadeOut(0));

            g.CloseUp(cs);

            g.add_cue(new EndCue(0));

            g.CloseUp(cs);

            // Runs when the loader runs: the rebel leader object and its hotspot leave the living
            // room, and the palace door hotspot is switched on.
            gaddafi_livingroom.remove_gameobject(rebel_leader);
            gaddafi_livingroom.remove_hotspot(rebel_hs);
            palace_door_chs.active = true;

            // Called twice with two separate Item instances of the same type, giving the two
            // envelopes the text above announces.
            Globals.inventory.add_item(new Item(Item.Type.envelope));
            Globals.inventory.add_item(new Item(Item.Type.envelope));
        }

        /// <summary>
        /// Maps face ids 1 to 9 onto the content paths a to i under Faces//RebelLeader;
        /// RebelNoGaddafi calls it before building its frame sequence.
        /// </summary>
        void DefineRebelFaces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//RebelLeader//a");
            fa.add_frame(2, "Faces//RebelLeader//b");
            fa.add_frame(3, "Faces//RebelLeader//c");
            fa.add_frame(4, "Faces//RebelLeader//d");
            fa.add_frame(5, "Faces//RebelLeader//e");
            fa.add_frame(6, "Faces//RebelLeader//f");
            fa.add_frame(7, "Faces//RebelLeader//g");
            fa.add_frame(8, "Faces//RebelLeader//h");
            fa.add_frame(9, "Faces//RebelLeader//i");
        }

        /// <summary>
        /// Creates the dialogue menu and four cut scenes. The hello and palace scenes take
        /// chat_state and the menu, while the two bar scenes take gameplay_state and a post action.
        /// The menu is then filled with items that point at two of the scenes.
        /// </summary>
        void DefineJonTreeCutScenes()
        {
            // Created first because both chat cut scenes below take it as an argument; it is
            // filled only after jontree_palace and jontree_bar exist, since its items hold
            // references to them.
            jontree_chat = new DialogueOptions();

            // Its loader, JonTreeHello, sets cs.return_state itself, choosing chat_state or
            // gameplay_state from the costume flag.
            jontree_hello = new CutScene(
                chat_state, new CutScene.LoadAction(JonTreeHello), jontree_chat);

            jontree_palace =
                new CutScene(
                    chat_state,
                    new CutScene.LoadAction(JonTreePalace),
                    jontree_chat);

            // Built with a post action, JonTreeBar_Post, which moves the player to the bar and
            // clears the character from the living room.
            jontree_bar = new CutScene(
                gameplay_state,
                new CutScene.LoadAction(JonTreeBar),
                new CutScene.PostAction(JonTreeBar_Post));

            // Not added to the dialogue menu; its post action only changes the current room to
            // jk_house.
            jontree_bar_hello = new CutScene(
                gameplay_state,
                new CutScene.LoadAction(JonTreeBarHello),
                new CutScene.PostAction(JonTreeBarHello_Post));

            // The bool argument differs between the two items (true for Palace, false for Bar);
            // how it is used is decided inside DialogueItem.
            jontree_chat.add_dialogue_item(
                new DialogueItem("Palace", jontree_palace, true));
            jontree_chat.add_dialogue_item(
                new DialogueItem("Bar", jontree_bar, false));
        }


        /// <summary>
        /// Chooses which conversation fills cs from the costume flag and sets where the scene
        /// returns: in costume, back to chat_state, so the dialogue menu is reached; without it,
        /// back to gameplay_state.
        /// </summary>
        void JonTreeHello(CutScene cs)
        {
            if (Globals.dressed_as_woman)
            {
                JonTreeHelloCustume(cs);
                cs.return_state = Game1.chat_state; // force back to chat
            }
            else
            {
                JonTreeHelloNoCustume(cs);
                cs.return_state = Game1.gameplay_state;
            }
        }

        /// <summary>
        /// Short greeting when in costume. The second batch leaves a gap between its lines: the
        /// first ends at 1000 and the second starts at 1900.
        /// </summary>
        void JonTreeHelloCustume(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue g = new GroupCue();

            g.add_cue(new Sound(0, "jontree_hello_custume_a"));
            g.add_cue(new Text(0, 1000, "Hi Martin."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_hello_custume_b"));
            g.add_cue(new Text(0, 1000, "Hi Female Pat Harlow."));
            g.add_cue(new Text(1900, 3200, "You look lovely today."));

            g.CloseUp(cs);

            g.add_cue(new EndCue(0));

            g.CloseUp(cs);
        }

        /// <summary>
        /// Longer greeting when not in costume, with seven dialogue batches and no fade-out; the
        /// scene ends with only the EndCue batch.
        /// </summary>
        void JonTreeHelloNoCustume(CutScene cs)
        {

            cs.add_cue(new RoomContents());
            GroupCue g = new GroupCue();

            g.add_cue(new Sound(0, "jontree_nocust_hello_a"));
            g.add_cue(new Text(0, 1100, "Hi Marty Elmsley."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_nocust_hello_b"));
            g.add_cue(new Text(0, 1300, "What are you doing here?"));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_nocust_hello_c"));
            g.add_cue(new Text(0, 1400, "I live here."));
            g.add_cue(new Text(1400, 3000, "This is the Presidential Palace."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_nocust_hello_d"));
            g.add_cue(new Text(0, 1700, "Right."));
            g.add_cue(new Text(1700, 4000, "I'm here to see Female Pat Harlow."));
            g.add_cue(new Text(4000, 4800, "Could you get her?"));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_nocust_hello_e"));
            g.add_cue(new Text(0, 600, "Okay."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_nocust_hello_f"));
            g.add_cue(new Text(0, 1600, "Also I hate you,"));
            g.add_cue(new Text(1600, 3700, "and rock farming is stupid."));
            // This batch chains three lines: 0 to 1600, 1600 to 3700, then 3700 to 4900.
            g.add_cue(new Text(3700, 4900, "Down with your regime!"));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_nocust_hello_g"));
            g.add_cue(new Text(0, 1100, "Hey!"));
            g.add_cue(new Text(1100, 2600, "Rock farming is great."));
            g.add_cue(new Text(2600, 4200, "[DISMISSIVE NOISE]"));
            g.add_cue(new Text(4200, 5900, "What would you know anyway?"));
            // The fifth line ends at 7500, the latest end time in this scene.
            g.add_cue(new Text(5900, 7500, "You're not the supreme leader."));

            g.CloseUp(cs);

            g.add_cue(new EndCue(0));

            g.CloseUp(cs);
        }

        /// <summary>
        /// Palace topic from the dialogue menu: four dialogue batches, then the end cue, with no
        /// fade-out and no change to game state.
        /// </summary>
        void JonTreePalace(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue g = new GroupCue();

            g.add_cue(new Sound(0, "jontree_palace_a"));
            g.add_cue(new Text(0, 3000, "Why do you live in Colonel Pat Gaddafish's palace?"));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_palace_b"));
            g.add_cue(new Text(0, 2700, "Oh."));
            g.add_cue(new Text(2700, 7100, "It's because I accidentally rented this place during the revolution."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_palace_c"));
            g.add_cue(new Text(0, 1100, "Weird."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_palace_d"));
            g.add_cue(new Text(0, 2600, "Yeah weird,"));
            g.add_cue(new Text(2600, 3500, "but plausible."));

            g.CloseUp(cs);

            g.add_cue(new EndCue(0));

            g.CloseUp(cs);
        }

        /// <summary>
        /// Bar topic: two short lines, then a fade-out batch and an end batch; the room change is
        /// made by JonTreeBar_Post, not here.
        /// </summary>
        void JonTreeBar(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            GroupCue g = new GroupCue();

            g.add_cue(new Sound(0, "jontree_bar_a"));
            g.add_cue(new Text(0, 1200, "Let's go to a bar."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_bar_b"));
            g.add_cue(new Text(0, 800, "Alright."));

            g.CloseUp(cs);

            g.add_cue(new StartFadeOut(0));

            g.CloseUp(cs);

            g.add_cue(new EndCue(0));

            g.CloseUp(cs);
        }

        /// <summary>
        /// Post action of jontree_bar. It moves the player to libyan_bar and removes every
        /// dialogue-type hotspot and the jonathan_tree object from wilson_livingroom, undoing what
        /// TryMakeJTAppear added there.
        /// </summary>
        void JonTreeBar_Post()
        {
            Globals.current_room = Game1.libyan_bar;
            wilson_livingroom.remove_all_hotspots(HotSpot.Type.dialogue);
            wilson_livingroom.remove_gameobject(jonathan_tree);
        }

        /// <summary>
        /// Bar conversation that ends with a narrated batch; its post action moves the player to
        /// jk_house.
        /// </summary>
        void JonTreeBarHello(CutScene cs)
        {
            // Set before any cue is added; none of the other scenes in this file change skippable.
            cs.skippable = false;
            GroupCue g = new GroupCue();

            // Added after g is created, but g holds nothing yet, so RoomContents still comes
            // before every batch in cs.
            cs.add_cue(new RoomContents());

            g.add_cue(new Sound(0, "jontree_bar_hello_a"));
            g.add_cue(new Text(0, 1200, "I think you are cool."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_bar_hello_b"));
            g.add_cue(new Text(0, 800, "Wow."));
            g.add_cue(new Text(800, 2500, "I think I am falling in love with you."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_bar_hello_c"));
            g.add_cue(new Text(0, 1500, "Actually I was lying!"));
            g.add_cue(new Text(1500, 3000, "[VICTORY LAUGH]"));
            g.add_cue(new Text(3000, 4500, "I think you are a doofus,"));
            g.add_cue(new Text(4500, 6800, "and I also believe rock farming is great."));

            g.CloseUp(cs);

            g.add_cue(new Sound(0, "jontree_bar_hello_d"));
            g.add_cue(new Text(0, 800, "What!"));

            g.CloseUp(cs);

            // This StartFadeOut gets a second argument, 0.04f, while the StartFadeIn below gets
            // 1.0f; the other scenes here pass only the time to StartFadeOut.
            g.add_cue(new StartFadeOut(0, 0.04f));

            g.CloseUp(cs);

            // ClearAll and StartFadeIn share one batch, and by its constructor ClearAll spans 0 to
            // 1000 within it.
            g.add_cue(new ClearAll(0));
            g.add_cue(new StartFadeIn(0, 1.0f));

            g.CloseUp(cs);

            // The narration chains three lines (0 to 2100, 2100 to 4400, 4400 to 8200). The
            // fade-out starts at 8200, exactly as the last line ends, and EndCue comes 2000 later
            // at 10200.
            g.add_cue(new Sound(0, "post_jon_tree"));
            g.add_cue(new Text(0, 2100, "Your cunning plan succeeds."));
            g.add_cue(new Text(2100, 4400, "You have broken Martin Elmsley's heart."));
            g.add_cue(new Text(4400, 8200, "Moussa Koussa takes you to Dan Pruitt's house."));

            g.add_cue(new StartFadeOut(8200));
            g.add_cue(new EndCue(10200));

            g.CloseUp(cs);
        }

        /// <summary>
        /// Post action of jontree_bar_hello; it only sets the current room.
        /// </summary>
        void JonTreeBarHello_Post()
        {
            Globals.current_room = Game1.jk_house;
        }

        /// <summary>
        /// Adds the jonathan_tree object and a dialogue hotspot to wilson_livingroom, and switches
        /// off leave_wilson_palace, but only when all four flags are true. The rectangle is x 468,
        /// y 138, width 250, height 310, so it covers x 468 to 718 and y 138 to 448. get_rock,
        /// get_makeup and get_wig each call this once, right after setting their own flag. With
        /// placed_ad already true, the third of those pickups triggers it. If placed_ad is still
        /// false at that point, none of these three calls adds the character.
        /// </summary>
        void TryMakeJTAppear()
        {
            if (Globals.got_makeup && Globals.got_rock && Globals.placed_ad && Globals.got_wig)
            {
                wilson_livingroom.add_gameobject(jonathan_tree);
                wilson_livingroom.add_hotspot(
                    new DialogueHS(
                        new Rectangle(468, 138, 250, 310), jontree_hello));
                // The hotspot for leaving this palace is switched off at the same moment the
                // character arrives.
                leave_wilson_palace.active = false;
            }
        }

        /// <summary>
        /// Enters jk_livingroom only once door_smashed is true; otherwise shows the locked text
        /// with the locked_door sound and leaves the room unchanged.
        /// </summary>
        public void enter_josh_house(HotSpot hs)
        {
            if (Globals.door_smashed == true)
            {
                Globals.current_room = Game1.jk_livingroom;
            }
            else
            {
                Globals.set_display_text("It's locked");
                Globals.soundBank.PlayCue("locked_door");
            }
        }

        /// <summary>
        /// Reacts only when the cursor is in go mode, and then always with the locked message; any
        /// other cursor type does nothing.
        /// </summary>
        public void open_josh_door(HotSpot hs)
        {
            if (Controls.cursor.cursor_type == Cursor.Type.go)
            {
                Globals.set_display_text("It's locked");
                Globals.soundBank.PlayCue("locked_door");
            }
        }

        /// <summary>
        /// Accepts only a held video_tape. The &amp;&amp; checks the cursor type first, so
        /// cursor.item is read only in item mode. On success the current item is removed and
        /// leave_hotel_hs is pointed at rebel_leader_room, so leaving the hotel afterwards leads
        /// there.
        /// </summary>
        public void upload_tape(HotSpot hs)
        {
            if (Controls.cursor.cursor_type == Cursor.Type.item &&
                Controls.cursor.item.type == Item.Type.video_tape)
            {
                Globals.set_display_text("You uploaded the video");
                Globals.inventory.remove_current_item();
                leave_hotel_hs.leads_to = Game1.rebel_leader_room;
            }
        }

        /// <summary>
        /// Three outcomes. While the passed-test flag is false, the door is locked. On the first
        /// exit after passing, the fighter_jets cut scene starts, the room becomes tripoli_night
        /// and the door sound plays. Every later exit only changes the room.
        /// </summary>
        public void leave_palace(HotSpot hs)
        {
            if (Globals.passed_gaddafi_test == false)
            {
                Globals.set_display_text("It's locked");
                Globals.soundBank.PlayCue("locked_door");
                // Returning here keeps the room and the jets flag unchanged while the door is
                // locked.
                return;
            }

            if (!Globals.seen_fighter_jets)
            {
                cutscene_state.Enter(fighter_jets);
                Globals.current_room = tripoli_night;
                Globals.soundBank.PlayCue("open_door");
                // Set only in this branch, after the cut scene is entered, so the jets scene plays
                // on exactly one exit.
                Globals.seen_fighter_jets = true;
            }
            else
                Globals.current_room = tripoli_night;
        }

        /// <summary>
        /// Takes two clicks: the first opens the closet, the second takes the uniform. The uniform
        /// branch is checked first and returns, and opened_closet is set only in the later branch,
        /// so a single click never does both steps.
        /// </summary>
        public void open_closet(HotSpot hs)
        {
            if (!Globals.got_uniform && Globals.opened_closet)
            {
                Globals.got_uniform = true;
                Game1.gaddafi_bedroom.remove_gameobject("GameObjects//uniform");
                Globals.set_display_text("You put on Gaddafi's uniform.");
                Globals.soundBank.PlayCue("get_uniform");
                // Called after got_uniform is set, so the appearance check sees the new value;
                // get_tape calls the same check.
                TryMakeGaddafiAppearOne();
                hs.active = false; // Cannot do this a second time
                return;
            }

            if (!Globals.opened_closet)
            {
                Globals.opened_closet = true;
                // Removing the closed-door object reveals what is drawn behind it in the bedroom.
                gaddafi_bedroom.remove_gameobject(
                    "GameObjects//gaddafi_door_closed");
                Globals.soundBank.PlayCue("open_door");
            }
        }

        /// <summary>
        /// Guarded by got_tape, and the hotspot is also switched off, so the tape can enter the
        /// inventory only once.
        /// </summary>
        public void get_tape(HotSpot hs)
        {
            if (!Globals.got_tape)
            {
                Globals.got_tape = true;
                Game1.gaddafi_bathroom.remove_gameobject("GameObjects//tape");
                Globals.inventory.add_item(new Item(Item.Type.video_tape));
                Globals.soundBank.PlayCue("yeah");
                Globals.set_display_text("You got the video tape");
                // Runs after got_tape is true, so the shared appearance check counts this pickup.
                TryMakeGaddafiAppearOne();
                hs.active = false; // cannot get it twice!
            }
        }

        /// <summary>
        /// Same pickup pattern as the others, with no follow-up check afterwards.
        /// </summary>
        public void get_key(HotSpot hs)
        {
            if (!Globals.got_key)
            {
                Globals.got_key = true;
                Game1.jk_livingroom.remove_gameobject(
                    "GameObjects//jk_living_room_key");
                Globals.inventory.add_item(new Item(Item.Type.key));
                Globals.soundBank.PlayCue("yeah");
                Globals.set_display_text("You got the key");
                hs.active = false; // Cannot do this a second time
            }
        }

        /// <summary>
        /// Pickup that feeds TryMakeJTAppear; the check is called last, after got_rock is true and
        /// the hotspot is switched off.
        /// </summary>
        public void get_rock(HotSpot hs)
        {
            if (!Globals.got_rock)
            {
                Globals.got_rock = true;
                Game1.tripoli_day.remove_gameobject("GameObjects//rock");
                Globals.inventory.add_item(new Item(Item.Type.rock));
                Globals.soundBank.PlayCue("yeah");
                Globals.set_display_text("You got the rock");
                hs.active = false; // Cannot do this a second time
                TryMakeJTAppear();
            }
        }

        /// <summary>
        /// Same as get_rock for the makeup set; whichever of the three pickups comes last is the
        /// one that can trigger the character.
        /// </summary>
        public void get_makeup(HotSpot hs)
        {
            if (!Globals.got_makeup)
            {
                Globals.got_makeup = true;
                Game1.wilson_bedroom.remove_gameobject("GameObjects//makeup_set");
                Globals.inventory.add_item(new Item(Item.Type.makeup_set));
                Globals.soundBank.PlayCue("yeah");
                Globals.set_display_text("You got the makeup set");
                hs.active = false; // Cannot do this a second time
                TryMakeJTAppear();
            }
        }

        /// <summary>
        /// Same as get_rock for the wig.
        /// </summary>
        public void get_wig(HotSpot hs)
        {
            if (!Globals.got_wig)
            {
                Globals.got_wig = true;
                Game1.wilson_bathroom.remove_gameobject("GameObjects//wig");
                Globals.inventory.add_item(new Item(Item.Type.wig));
                Globals.soundBank.PlayCue("yeah");
                Globals.set_display_text("You got the wig");
                hs.active = false; // Cannot do this a second time
                TryMakeJTAppear();
            }
        }

        /// <summary>
        /// Enters the wilson_sleep cut scene only when called_nato is true; otherwise only text is
        /// shown and nothing changes.
        /// </summary>
        public void try_sleep(HotSpot hs)
        {
            if (Globals.called_nato)
                cutscene_state.Enter(wilson_sleep);
            else
                Globals.set_display_text("This ain't the time for sleeping!");
        }

        /// <summary>
        /// If the cursor holds the video tape, only a message is shown and the method returns
        /// before the toggle, leaving the screen unchanged. Otherwise the screen_on object is added
        /// to or removed from the current room, the flag is flipped and the switch sound plays.
        /// </summary>
        public void toggle_monitor(HotSpot hs)
        {
            if (Controls.cursor.cursor_type == Cursor.Type.item &&
                    Controls.cursor.item.type == Item.Type.video_tape)
            {
                Globals.set_display_text("It's not connected to the internet.");
                return;
            }

            // Reads the flag before it is flipped below: true means the object is present and gets
            // removed, false means it is added.
            if (Globals.screen_on)
                Globals.current_room.remove_gameobject("GameObjects//screen_on");
            else
                Globals.current_room.add_gameobject(
                    new GameObject(
                        "GameObjects//screen_on",
                        new Rectangle(0, 0, 96, 96),
                        new Point(544, 224),
                        4));

            // Flipped after the add or remove, because the branch above needs the old value.
            Globals.screen_on = !Globals.screen_on;

            Globals.soundBank.PlayCue("switch");
        }


        #region Last_Scene

        /// <summary>
        /// Starts nato_hello only when called_nato is false and the cursor holds an envelope.
        /// Without an envelope it says there is no one to call, and once called_nato is true every
        /// click gives the refusal line. The method itself never sets called_nato.
        /// </summary>
        public void use_telephone(HotSpot hs)
        {
            if (!Globals.called_nato &&
                Controls.cursor.cursor_type == Cursor.Type.item &&
                Controls.cursor.item.type == Item.Type.envelope)
            {
                cutscene_state.Enter(nato_hello);
            }
            else if (!Globals.called_nato)
                Globals.set_display_text("You ain't got no one to call");
            else if (Globals.called_nato)
                Globals.set_display_text("NATO don't want to talk anymore");
        }

        #endregion
    }
}
