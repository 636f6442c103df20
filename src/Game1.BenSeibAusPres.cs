/*
 * Builds the cue lists for two conversations inside the partial Game1 class. One is a one-off
 * exchange that ends by removing its speaker from the tripoli_night room. The other is a branching
 * chat whose scenes are wired together by DefineAusPresCutScenes. Each scene method receives a
 * CutScene and adds a RoomContents cue, then a FaceAnimation whose face keys come from a
 * Define...Faces helper, then a series of GroupCue batches that pair a Sound with timed Text lines
 * and are closed into the scene with CloseUp. DefineAusPresCutScenes creates the DialogueOptions
 * and CutScene objects that tie menu labels to these methods, and gives the Yes scene
 * AusPresYes_Post, which changes the room, pauses music and saves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Builds the exchange with the character held in ben_seib, then removes that character
        /// from the room using plain statements rather than cues. Cues go onto cs in this order:
        /// room contents, one face animation for the whole talk, then eight GroupCue batches (six
        /// spoken lines, one fade and the end marker).
        /// </summary>
        private void BenHello(CutScene cs)
        {
            // RoomContents is the first cue added in every scene method in this file, ahead of the
            // face animation and the dialogue batches.
            cs.add_cue(new RoomContents());

            // One GroupCue instance is reused for every batch below. Each batch is whatever was
            // added with add_cue since the previous CloseUp(cs) call.
            GroupCue gc = new GroupCue();
            
            // The path removed here is the same string that DefineBenFaces registers under key 4.
            // It is removed before the face animation that uses that key is created.
            cs.remove_graphic("Faces//BenFaces//m_b_p");
            
            // This is the only FaceAnimation in the file built with a fifth argument and with the
            // values 100000, 10 and position (483, 159). The AusPres scenes all use 1000000, 100
            // and (584, 226) with four arguments. This instance belongs to this scene alone, so
            // changing these values affects nothing else.
            FaceAnimation face_frames = new FaceAnimation(0, 100000, 10, new Vector2(483, 159), 15.48f);
            // Registers keys 1 to 10 on face_frames. Every key passed to add_graphic_frames below
            // is in that range, so the calls must stay in step with DefineBenFaces.
            DefineBenFaces(face_frames);

            // The calls form an ordered list of (face key, count) pairs, and the counts across all
            // of them add up to 240. The largest counts all use key 5 (30, 8, 10, 79 and 24),
            // which is the key DefineBenFaces maps to the long_pause image.
            face_frames.add_graphic_frames(1, 1);
            face_frames.add_graphic_frames(2, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(1, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(1, 2);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(9, 1);
            // This run of 30 on key 5 is the first long one in the list. The counts reach 44 at
            // this call.
            face_frames.add_graphic_frames(5, 30);
            face_frames.add_graphic_frames(1, 1);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(1, 1);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(1, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(5, 8);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(10, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(9, 3);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(5, 10);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(10, 2);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(10, 1);
            face_frames.add_graphic_frames(9, 3);
            // The 79 on key 5 is the longest single run in this list. The running total goes from
            // 116 to 195 at this call.
            face_frames.add_graphic_frames(5, 79);
            face_frames.add_graphic_frames(1, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(10, 2);
            face_frames.add_graphic_frames(9, 3);
            face_frames.add_graphic_frames(5, 24);
            face_frames.add_graphic_frames(1, 1);

            // The face animation is added straight to cs rather than to gc. It therefore sits
            // outside every dialogue batch and comes before the first one.
            cs.add_cue(face_frames);

            // Every spoken batch starts with a Sound at time 0, and its Text cues start again at
            // 0. Times restart with each batch instead of running on from the previous batch.
            gc.add_cue(new Sound(0, "ben_hello_a"));
            gc.add_cue(new Text(0, 1000, "What are you doing here?"));
            // CloseUp(cs) is called once per spoken line, which is what separates one Sound and
            // its captions from the next.
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ben_hello_b"));
            gc.add_cue(new Text(0, 1700, "I've got no idea Tom."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ben_hello_c"));
            // When a line spans several captions, each Text starts exactly where the previous one
            // ends. Here the windows are 0–1600, 1600–3500 and 3500–5000, so there is no gap or
            // overlap between captions.
            gc.add_cue(new Text(0, 1600, "Well quickly follow me,"));
            gc.add_cue(new Text(1600, 3500, "I've got a plane back to Australia."));
            gc.add_cue(new Text(3500, 5000, "It leaves in fifteen minutes."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ben_hello_d"));
            gc.add_cue(new Text(0, 1400, "Australia?!"));
            gc.add_cue(new Text(1400, 3300, "What am I going to do there?"));
            // The third caption in this batch, 3300–4900, follows 1400–3300 with no gap.
            gc.add_cue(new Text(3300, 4900, "I can't speak Australian."));
            gc.CloseUp(cs);

            // This batch holds a single caption, 0–1300, with no follow-on Text, and the next
            // batch starts a new Sound.
            gc.add_cue(new Sound(0, "ben_hello_e"));
            gc.add_cue(new Text(0, 1300, "We speak English in"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ben_hello_f"));
            gc.add_cue(new Text(0, 1300, "Fuck off Tom Harlow!"));
            gc.CloseUp(cs);

            // The fade gets a batch of its own, starting at 0. It comes after the last spoken line
            // and before the end marker.
            gc.add_cue(new StartFadeOut(0));
            gc.CloseUp(cs);

            // The end marker is also closed into cs as a batch of its own and is the last one in
            // the scene.
            gc.add_cue(new EndCue(0)); // groupcue end
            gc.CloseUp(cs);


            // These three statements change game state directly while BenHello runs. They are not
            // cues, so they do not wait for anything in cs. Afterwards tripoli_night no longer
            // holds ben_seib, ben_seib_hs is off, and enter_hotel_hs is the one of the two left
            // active.
            tripoli_night.remove_gameobject(ben_seib);
            ben_seib_hs.active = false;
            enter_hotel_hs.active = true;
        }

        /// <summary>
        /// Maps face keys 1 to 10 to image paths under Faces//BenFaces. BenHello uses these keys in
        /// its add_graphic_frames calls, and key 4's path is the one BenHello removes from the
        /// scene first.
        /// </summary>
        private void DefineBenFaces(FaceAnimation fa)
        {
            fa.add_frame(1, "Faces//BenFaces//o");
            fa.add_frame(2, "Faces//BenFaces//luh");
            fa.add_frame(3, "Faces//BenFaces//r_oo");
            fa.add_frame(4, "Faces//BenFaces//m_b_p");
            // Key 5 has all of the longest runs in BenHello's sequence.
            fa.add_frame(5, "Faces//BenFaces//long_pause");
            fa.add_frame(6, "Faces//BenFaces//th");
            fa.add_frame(7, "Faces//BenFaces//v_f");
            fa.add_frame(8, "Faces//BenFaces//e");
            fa.add_frame(9, "Faces//BenFaces//t_s");
            fa.add_frame(10, "Faces//BenFaces//a_i");
        }
        /// <summary>
        /// Wires the branching chat. Both DialogueOptions are created first because they are passed
        /// into the CutScene constructors below. Creating them afterwards would hand those
        /// constructors whatever the fields held before.
        /// </summary>
        private void DefineAusPresCutScenes()
        {
            // auspres_chat1 is given to four scenes and auspres_chat2 to one. Both must exist
            // before any of those scenes is constructed.
            auspres_chat1 = new DialogueOptions();
            auspres_chat2 = new DialogueOptions();

            // The first four scenes run in chat_state and are built with auspres_chat1.
            // auspres_hello is not listed as an item in either options object; it is only
            // constructed here.
            auspres_hello = new CutScene(chat_state, AusPresHello, auspres_chat1);
            auspres_what_do = new CutScene(chat_state, AusPresWhatDo, auspres_chat1);
            auspres_games = new CutScene(chat_state, AusPresGames, auspres_chat1);
            auspres_power = new CutScene(chat_state, AusPresPower, auspres_chat1);
            // The Ally scene uses TransitionScene as its builder. It is the only chat_state scene
            // given auspres_chat2, the options object that holds Yes and No.
            auspres_ally = new CutScene(chat_state, TransitionScene, auspres_chat2);

            // Yes and No differ from the chat scenes. Yes runs in loading_state and gets
            // AusPresYes_Post as a third argument. No runs in gameplay_state and gets no third
            // argument at all.
            auspres_yes = new CutScene(loading_state, AusPresYes, AusPresYes_Post);
            auspres_no = new CutScene(gameplay_state, AusPresNo);

            // Items are added in the order What, Games, Power, Ally. In this object the boolean is
            // true only for What, while in auspres_chat2 it is true for both Yes and No.
            auspres_chat1.add_dialogue_item(new DialogueItem("What", auspres_what_do, true));
            auspres_chat1.add_dialogue_item(new DialogueItem("Games", auspres_games, false));
            auspres_chat1.add_dialogue_item(new DialogueItem("Power", auspres_power, false));
            auspres_chat1.add_dialogue_item(new DialogueItem("Ally", auspres_ally, false));

            // Both choices in this options object take true as their third argument.
            auspres_chat2.add_dialogue_item(new DialogueItem("Yes", auspres_yes, true));
            auspres_chat2.add_dialogue_item(new DialogueItem("No", auspres_no, true));
        }

        /// <summary>
        /// A short greeting scene built like BenHello: room contents, a face animation from
        /// DefineAusPresFaces, two spoken batches and the end marker, but no fade batch.
        /// </summary>
        private void AusPresHello(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue gc = new GroupCue();
            
            // These are the same constructor arguments as every other AusPres scene in this file:
            // start 0, then 1000000, 100 and position (584, 226), with no fifth argument.
            FaceAnimation face_frames = new FaceAnimation(0, 1000000, 100, new Vector2(584, 226));
            DefineAusPresFaces(face_frames);

            // The counts here add up to 84. Key 1 carries the long runs (21, 18 and the closing
            // 9), while the other keys mostly appear for one to four at a time.
            face_frames.add_graphic_frames(1, 21);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(6, 3);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 18);
            face_frames.add_graphic_frames(3, 4);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(8, 3);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(1, 9);

            cs.add_cue(face_frames);

            // The sound keys in the AusPres scenes are written in two spellings: ausprse_ for
            // hello, what_do and no, and auspres_ for games, power and yes. Each key is passed
            // unchanged to Sound.
            gc.add_cue(new Sound(0, "ausprse_hello_a"));
            gc.add_cue(new Text(0, 800, "Hi there."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_hello_b"));
            gc.add_cue(new Text(0, 1700, "How's it going?"));
            // The second caption in this batch, 1700–2800, begins exactly where the first one
            // ends.
            gc.add_cue(new Text(1700, 2800, "Sweet mate."));
            gc.CloseUp(cs);

            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);
        }

        /// <summary>
        /// This is the longest scene in the file, with seven spoken batches, a face sequence far
        /// longer than the others, and the end marker.
        /// </summary>
        private void AusPresWhatDo(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue gc = new GroupCue();

            FaceAnimation face_frames = new FaceAnimation(0, 1000000, 100, new Vector2(584, 226));
            DefineAusPresFaces(face_frames);

            // The sequence opens with 38 on key 1 and contains the two largest counts in the file,
            // 97 and 127, both on key 1. The closing 127 is the last call before the animation is
            // added to cs.
            face_frames.add_graphic_frames(1, 38);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(1, 10);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 14);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(1, 8);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(1, 25);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(1, 4);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(8, 3);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 18);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(1, 11);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(1, 17);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(2, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(1, 24);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(1, 11);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(7, 3);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 6);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(1, 9);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 6);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            // The 97 on key 1 is the longest run in the middle of this sequence.
            face_frames.add_graphic_frames(1, 97);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 5);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(2, 3);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 15);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(3, 4);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(8, 6);
            face_frames.add_graphic_frames(3, 3);
            // This is the final run and the longest in the file, 127 on key 1.
            face_frames.add_graphic_frames(1, 127);

            // As in the other scenes, the face animation goes onto cs directly, before any
            // dialogue batch.
            cs.add_cue(face_frames);

            gc.add_cue(new Sound(0, "ausprse_what_do_a"));
            gc.add_cue(new Text(0, 1400, "What do?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_what_do_b"));
            gc.add_cue(new Text(0, 1300, "No idea mate."));
            gc.add_cue(new Text(1300, 3600, "Libya is fucking rooted I reckon."));
            gc.add_cue(new Text(3600, 5700, "Let me tell you about Australia."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_what_do_c"));
            gc.add_cue(new Text(0, 800, "Ok"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_what_do_d"));
            // One spoken line is split across four back-to-back captions: 0–3200, 3200–7800,
            // 7800–11000 and 11000–13300. The last caption therefore ends 13300 after the batch
            // starts, and one sentence runs across the third and fourth captions.
            gc.add_cue(new Text(0, 3200, "In Australia we get these rocks from the ground."));
            gc.add_cue(new Text(3200, 7800, "Then we smash them and look for the stuff that's expensive."));
            gc.add_cue(new Text(7800, 11000, "Then we sell that expensive stuff to places like"));
            gc.add_cue(new Text(11000, 13300, "China and the United States."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_what_do_e"));
            gc.add_cue(new Text(0, 3400, "I don't think Libya has many of those rocks."));            
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_what_do_f"));
            gc.add_cue(new Text(0, 2100, "Well then you're pretty much stuffed."));
            gc.add_cue(new Text(2100, 3800, "Unless you can grow them on trees."));            
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "ausprse_what_do_g"));
            // The first caption in this batch is a bracketed stage note, shown 0–3600 like any
            // spoken line. A short caption follows at 3600–4900.
            gc.add_cue(new Text(0, 3600, "[WILSON THINKING]"));
            gc.add_cue(new Text(3600, 4900, "Interesting."));
            gc.CloseUp(cs);


            gc.add_cue(new EndCue(0)); // groupcue end
            gc.CloseUp(cs);
        }

        /// <summary>
        /// Builds the games answer: room contents, face animation, two spoken batches and the end
        /// marker.
        /// </summary>
        private void AusPresGames(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue gc = new GroupCue();

            FaceAnimation face_frames = new FaceAnimation(0, 1000000, 100, new Vector2(584, 226));
            DefineAusPresFaces(face_frames);

            // The counts add up to 165. The opening 60 on key 1 is the longest run here, followed
            // by runs of one to seven on the other keys and a closing 9 on key 1.
            face_frames.add_graphic_frames(1, 60);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 4);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(7, 2);
            face_frames.add_graphic_frames(8, 3);
            face_frames.add_graphic_frames(1, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(3, 5);
            face_frames.add_graphic_frames(5, 3);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(1, 3);
            face_frames.add_graphic_frames(2, 3);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 7);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 4);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 4);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 4);
            face_frames.add_graphic_frames(1, 9);

            cs.add_cue(face_frames);

            gc.add_cue(new Sound(0, "auspres_games_a"));
            gc.add_cue(new Text(0, 2400, "Have you played any cool video games lately?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "auspres_games_b"));
            // A sentence is split over two captions, 0–2500 and 2500–4500, placed back to back.
            gc.add_cue(new Text(0, 2500, "Mate, I only care about surfing, fishing"));
            gc.add_cue(new Text(2500, 4500, "and smashing up big rocks."));
            gc.CloseUp(cs);

            gc.add_cue(new EndCue(0)); // groupcue end
            gc.CloseUp(cs);
        }

        /// <summary>
        /// Builds the power answer: four spoken batches, then the end marker, with no fade.
        /// </summary>
        private void AusPresPower(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue gc = new GroupCue();

            FaceAnimation face_frames = new FaceAnimation(0, 1000000, 100, new Vector2(584, 226));
            DefineAusPresFaces(face_frames);

            // The counts add up to 255. Both long runs are on key 1: 51 at the start, and 95
            // further on, where the running total goes from 121 to 216.
            face_frames.add_graphic_frames(1, 51);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 4);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(6, 3);
            face_frames.add_graphic_frames(4, 3);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(8, 2);
            // The 95 on key 1 is the longest run in this sequence.
            face_frames.add_graphic_frames(1, 95);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(7, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(2, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(6, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 6);

            cs.add_cue(face_frames);

            // Each of the four batches here has a single Sound. Only the second batch splits its
            // caption, at 1700.
            gc.add_cue(new Sound(0, "auspres_power_a"));
            gc.add_cue(new Text(0, 1800, "How do I stay in power?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "auspres_power_b"));
            gc.add_cue(new Text(0, 1700, "Just make sure you don't invite"));
            gc.add_cue(new Text(1700, 3400, "any wankers to the party."));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "auspres_power_c"));
            gc.add_cue(new Text(0, 3600, "So you're saying I should keep out foreign corporations?"));
            gc.CloseUp(cs);

            gc.add_cue(new Sound(0, "auspres_power_d"));
            gc.add_cue(new Text(0, 1800, "What the fuck is a corporation?"));
            gc.CloseUp(cs);



            gc.add_cue(new EndCue(0)); // groupcue end
            gc.CloseUp(cs);
        }

        /// <summary>
        /// Builds the scene for the Yes choice. Besides dialogue, its second batch carries ClearAll
        /// and StopMusic. The CutScene built for it in DefineAusPresCutScenes is also given
        /// AusPresYes_Post.
        /// </summary>
        private void AusPresYes(CutScene cs)
        {
            cs.add_cue(new RoomContents());

            GroupCue gc = new GroupCue();

            FaceAnimation face_frames = new FaceAnimation(0, 1000000, 100, new Vector2(584, 226));
            DefineAusPresFaces(face_frames);

            // The counts add up to 97, and 75 of them are in the opening run on key 1.
            face_frames.add_graphic_frames(1, 75);
            face_frames.add_graphic_frames(3, 3);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(6, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 3);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(1, 4);

            cs.add_cue(face_frames);

            // Two captions share the first Sound, 0–800 and 800–3100, back to back.
            gc.add_cue(new Sound(0, "auspres_yes_a"));
            gc.add_cue(new Text(0, 800, "Alright!"));
            gc.add_cue(new Text(800, 3100, "Let's ally up and grow rocks."));
            gc.CloseUp(cs);


            gc.add_cue(new Sound(0, "auspres_yes_b"));
            gc.add_cue(new Text(0, 1000, "Sweet mate."));
            // ClearAll and StopMusic both start at 1000, the moment the preceding caption ends.
            // They share this batch with the final Sound.
            gc.add_cue(new ClearAll(1000));
            gc.add_cue(new StopMusic(1000));
            gc.CloseUp(cs);


            // Unlike BenHello there is no fade batch. The scene ends with the end marker right
            // after the batch that clears and stops music.
            gc.add_cue(new EndCue(0)); // groupcue end
            gc.CloseUp(cs);
        }

        /// <summary>
        /// This method is passed as the third CutScene argument for auspres_yes and is not called
        /// from this file directly. It sets Globals.current_room to wilson_bedroom, pauses music
        /// through Globals, then saves.
        /// </summary>
        private void AusPresYes_Post()
        {
            Globals.current_room = wilson_bedroom;
            Globals.PauseMusic();
            // Saving comes last, so do_save_game runs with wilson_bedroom already current and
            // after the music pause.
            do_save_game();
        }


        /// <summary>
        /// Builds the No scene: two spoken batches, then the end marker. Its CutScene in
        /// DefineAusPresCutScenes runs in gameplay_state and has no post step, so nothing here
        /// changes the room or saves.
        /// </summary>
        private void AusPresNo(CutScene cs)
        {
            cs.add_cue(new RoomContents());
            
            GroupCue gc = new GroupCue();

            FaceAnimation face_frames = new FaceAnimation(0, 1000000, 100, new Vector2(584, 226));
            DefineAusPresFaces(face_frames);

            // The counts add up to 96, and 64 of them are in the opening run on key 1.
            face_frames.add_graphic_frames(1, 64);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(5, 1);
            face_frames.add_graphic_frames(6, 3);
            face_frames.add_graphic_frames(5, 2);
            face_frames.add_graphic_frames(4, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(8, 2);
            face_frames.add_graphic_frames(3, 1);
            face_frames.add_graphic_frames(9, 2);
            face_frames.add_graphic_frames(4, 2);
            face_frames.add_graphic_frames(8, 1);
            face_frames.add_graphic_frames(3, 2);
            face_frames.add_graphic_frames(1, 6);

            cs.add_cue(face_frames);




            // This batch has one caption, 0–2700. The reply batch below also has one caption,
            // 0–1400.
            gc.add_cue(new Sound(0, "ausprse_no_a"));
            gc.add_cue(new Text(0, 2700, "I'm not sure if I want to ally with you yet."));
            gc.CloseUp(cs);


            gc.add_cue(new Sound(0, "ausprse_no_b"));
            gc.add_cue(new Text(0, 1400, "No worries mate."));
            gc.CloseUp(cs);


            gc.add_cue(new EndCue(0)); // groupcue end
            gc.CloseUp(cs);
        }

    }
}
