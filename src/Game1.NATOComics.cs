/*
 * Builds timed cut scenes as lists of cues: sounds, captions, view panels, face animations, moving
 * graphics and comic images. Each builder method receives a CutScene and adds cues to it in one of
 * two ways: directly, or through a GroupCue that collects one block of cues, hands it to the scene
 * with CloseUp(cs) and is then refilled. DefineComics and DefineBenSeibCutScenes bind builders,
 * and sometimes a post method, to CutScene objects on gameplay_state. Post methods take no
 * arguments and write to Globals, such as current_room. Face animations register nine numbered
 * images first and then list index and count pairs that use only those nine indices.
 */
using System;
using System.Linq;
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
        /// Builds the scene in three parts: the room contents, then two face animations, then five
        /// blocks of cues queued through one reused GroupCue. The last block holds only the EndCue.
        /// </summary>
        private void NATOProblem(CutScene cs)
        {
            // The room contents go onto cs directly, outside every group block, ahead of
            // everything else in this scene.
            cs.add_cue(new RoomContents());

            // This one object is reused for every block. After each CloseUp(cs) the next block is
            // added to the same nato_group, and its times start again at 0.
            GroupCue nato_group = new GroupCue();

            // Both face animations start at 0 and end at 10000000, far beyond the largest caption
            // end in this method (13900). They are added to cs directly rather than to nato_group.
            NATOProblemFaces(cs);
            WilsonProblemFaces(cs);

            // NATO might drop the ball on this one..
            //-------------
            nato_group.add_cue(new Sound(0, "nato_problem_a"));
            // Inside a block, the sound and its first caption both start at 0, so the caption
            // times count from the same point as the clip.
            nato_group.add_cue(new Text(0, 3000, "I mixed up the bomb addresses with the rebel leader addresses."));
            nato_group.CloseUp(cs);

            nato_group.add_cue(new Sound(0, "nato_problem_b"));
            // Captions in this block are chained, each ending where the next starts: 0 to 1800,
            // 1800 to 3700, 3700 to 10100 and 10100 to 13900. Retiming one caption means moving
            // its neighbours as well.
            nato_group.add_cue(new Text(0, 1800, "Oh don't worry about it."));
            nato_group.add_cue(new Text(1800, 3700, "Happens from time to time."));
            nato_group.add_cue(new Text(3700, 10100, "Just send both files over to NATO@mailhost.example,"));
            nato_group.add_cue(new Text(10100, 13900, " and we'll figure out who is good and who is bad."));
            nato_group.CloseUp(cs);

            nato_group.add_cue(new Sound(0, "nato_problem_c"));
            // This block holds a single 600-long caption with its clip, so it is much the shortest
            // of the spoken blocks.
            nato_group.add_cue(new Text(0, 600, "Awesome."));
            nato_group.CloseUp(cs);
            //------------

            nato_group.add_cue(new ClearAll(0));
            nato_group.add_cue(new Text(0, 1000, ""));
            nato_group.CloseUp(cs);

            //---------
            nato_group.add_cue(new Sound(0, "post_nato"));
            // The narration captions are also chained: 0 to 1700, 1700 to 2800 and 2800 to 4800.
            // The block's longest end is therefore 4800.
            nato_group.add_cue(new Text(0, 1700, "Wilson goes to a computer."));
            nato_group.add_cue(new Text(1700, 2800, "Types up the files."));
            nato_group.add_cue(new Text(2800, 4800, "And sends them to NATO."));
            nato_group.CloseUp(cs);
            //---------

            nato_group.add_cue(new EndCue(0));
            // The final block holds nothing but the EndCue, placed at 0 within that block.
            nato_group.CloseUp(cs);
        }

        /// <summary>
        /// Post method. It builds no cues and only writes two fields of Globals: a flag, then the
        /// current room.
        /// </summary>
        private void NATOProblem_Post()
        {
            Globals.called_nato = true;
            Globals.current_room = gaddafi_bedroom;
        }

        /* Define a character face animation */
        private void DefineWilsonFaces(FaceAnimation fa)
        {
            // Registers images a to i of the face folder as indices 1 to 9. WilsonProblemFaces and
            // WilsonHelloFaces use only these indices, so removing or renumbering one here leaves
            // those sequences naming an index with no image. The paths use a doubled slash between
            // folders, the same form as the other asset paths in this file.
            fa.add_frame(1, "Faces//WilsonTelephone//a");
            fa.add_frame(2, "Faces//WilsonTelephone//b");
            fa.add_frame(3, "Faces//WilsonTelephone//c");
            fa.add_frame(4, "Faces//WilsonTelephone//d");
            fa.add_frame(5, "Faces//WilsonTelephone//e");
            fa.add_frame(6, "Faces//WilsonTelephone//f");
            fa.add_frame(7, "Faces//WilsonTelephone//g");
            fa.add_frame(8, "Faces//WilsonTelephone//h");
            fa.add_frame(9, "Faces//WilsonTelephone//i");
        }

        private void DefineNATOFaces(FaceAnimation fa)
        {
            // Registers images a to i of this face folder as indices 1 to 9. Every index in
            // NATOProblemFaces and NATOHelloFaces falls in this range.
            fa.add_frame(1, "Faces//NATO//a");
            fa.add_frame(2, "Faces//NATO//b");
            fa.add_frame(3, "Faces//NATO//c");
            fa.add_frame(4, "Faces//NATO//d");
            fa.add_frame(5, "Faces//NATO//e");
            fa.add_frame(6, "Faces//NATO//f");
            fa.add_frame(7, "Faces//NATO//g");
            fa.add_frame(8, "Faces//NATO//h");
            fa.add_frame(9, "Faces//NATO//i");
        }

        /// <summary>
        /// Builds the face animation at (866, 274) that NATOProblem adds, starting at 0.
        /// </summary>
        private void WilsonProblemFaces(CutScene cs)
        {
            // Start 0, end 10000000 and 100, the same last two values as every face animation
            // here. WilsonHelloFaces uses this same position with a later start of 10500.
            FaceAnimation wilson = new FaceAnimation(0, 10000000, 100, 
                new Vector2(866, 274));
            // The frames are registered first. The sequence below then names only indices 1 to 9.
            DefineWilsonFaces(wilson);
            // Each call pairs a registered index with a count. The 47 counts in this method sum to
            // 419; for example, the first five calls add 1 + 1 + 1 + 1 + 2 = 6.
            wilson.add_graphic_frames(2, 1);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(3, 3);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(6, 1);
            wilson.add_graphic_frames(4, 2);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(8, 2);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(4, 2);
            wilson.add_graphic_frames(3, 2);
            wilson.add_graphic_frames(4, 2);
            wilson.add_graphic_frames(3, 4);
            wilson.add_graphic_frames(1, 3);
            wilson.add_graphic_frames(3, 3);
            wilson.add_graphic_frames(6, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(6, 4);
            wilson.add_graphic_frames(4, 3);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(3, 4);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(3, 3);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(3, 2);
            // The longest run in the sequence: index 2 with count 338. That is more than the other
            // 46 calls together, which total 81.
            wilson.add_graphic_frames(2, 338);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(8, 3);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(3, 2);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(7, 2);
            wilson.add_graphic_frames(2, 4);
            // Added to cs directly, like the other face animation built for NATOProblem.
            cs.add_cue(wilson);
        }

        /// <summary>
        /// Builds the face animation at (312, 268) that NATOProblem adds. Like NATOHelloFaces, it
        /// passes an extra 24f argument that the two animations using DefineWilsonFaces do not.
        /// </summary>
        private void NATOProblemFaces(CutScene cs)
        {
            // Same start 0 and end 10000000 as WilsonProblemFaces, so both faces cover the same
            // span of the scene.
            FaceAnimation nato = new FaceAnimation(0, 10000000, 100, 
                new Vector2(312, 268), 24f);
            DefineNATOFaces(nato);

            // The sequence opens with a run of 71 on index 2 and then changes index every few
            // counts. Index 2 also carries the other long runs (15, 10, 15, 11 and 24), and the
            // run of 24 closes the sequence.
            nato.add_graphic_frames(2, 71);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(8, 4);
            nato.add_graphic_frames(9, 4);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(9, 3);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(2, 7);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 4);
            nato.add_graphic_frames(5, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 4);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(2, 15);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(3, 4);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(7, 3);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(6, 2);
            nato.add_graphic_frames(5, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(6, 1);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(5, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 4);
            nato.add_graphic_frames(2, 10);
            nato.add_graphic_frames(6, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(9, 7);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(2, 4);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(6, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(4, 3);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(6, 2);
            nato.add_graphic_frames(2, 4);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(3, 4);
            nato.add_graphic_frames(8, 3);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(2, 15);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(6, 1);
            nato.add_graphic_frames(2, 2);
            nato.add_graphic_frames(5, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(2, 3);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(2, 11);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(3, 4);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 5);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(2, 24);
            // Added to cs directly, after the 24-count run on index 2 that ends the sequence.
            cs.add_cue(nato);
        }

        /// <summary>
        /// Same position and frame set as WilsonProblemFaces, but starting at 10500 with its own
        /// sequence.
        /// </summary>
        private void WilsonHelloFaces(CutScene cs)
        {
            FaceAnimation wilson = new FaceAnimation(10500, 10000000, 100, 
                new Vector2(866, 274));
            // The indices registered here are the only ones the pairs below use.
            DefineWilsonFaces(wilson);

            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(1, 3);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(1, 3);
            wilson.add_graphic_frames(5, 3);
            // First of three long runs on index 2 (53, 45 and 100). The run of 100 ends the
            // sequence.
            wilson.add_graphic_frames(2, 53);
            wilson.add_graphic_frames(9, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(6, 1);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(3, 4);
            wilson.add_graphic_frames(8, 1);
            wilson.add_graphic_frames(9, 2);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(3, 3);
            wilson.add_graphic_frames(2, 45);
            wilson.add_graphic_frames(3, 2);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(6, 1);
            wilson.add_graphic_frames(2, 1);
            wilson.add_graphic_frames(9, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(6, 4);
            wilson.add_graphic_frames(3, 1);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(3, 4);
            wilson.add_graphic_frames(8, 1);
            wilson.add_graphic_frames(9, 2);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(1, 3);
            wilson.add_graphic_frames(3, 3);
            wilson.add_graphic_frames(2, 3);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(5, 1);
            wilson.add_graphic_frames(6, 1);
            wilson.add_graphic_frames(4, 1);
            wilson.add_graphic_frames(3, 3);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(4, 2);
            wilson.add_graphic_frames(7, 1);
            wilson.add_graphic_frames(1, 1);
            wilson.add_graphic_frames(6, 1);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(6, 2);
            wilson.add_graphic_frames(1, 3);
            wilson.add_graphic_frames(4, 3);
            wilson.add_graphic_frames(1, 2);
            wilson.add_graphic_frames(3, 6);
            wilson.add_graphic_frames(2, 100);

            cs.add_cue(wilson);
        }

        /// <summary>
        /// Same position, 24f argument and frame set as NATOProblemFaces, but starting at 6600.
        /// </summary>
        private void NATOHelloFaces(CutScene cs)
        {
            FaceAnimation nato = new FaceAnimation(6600, 10000000, 100,
                new Vector2(312, 268), 24f);
            // All indices in the pairs below fall within 1 to 9, the range registered here.
            DefineNATOFaces(nato);

            // The long runs in this sequence are again on index 2: 9, 20, 9, 28, 76 and 13. The
            // sequence closes with a short run of 2 on the same index.
            nato.add_graphic_frames(2, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(2, 1);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(5, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(6, 2);
            nato.add_graphic_frames(7, 4);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(6, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(2, 9);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(5, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(2, 20);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 5);
            nato.add_graphic_frames(2, 9);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 3);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(9, 4);
            nato.add_graphic_frames(2, 28);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(8, 1);
            nato.add_graphic_frames(9, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 4);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(1, 1);
            nato.add_graphic_frames(6, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(3, 6);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(9, 3);
            nato.add_graphic_frames(7, 1);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(9, 2);
            nato.add_graphic_frames(2, 76);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(8, 5);
            nato.add_graphic_frames(9, 7);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(6, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(5, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(7, 2);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 4);
            nato.add_graphic_frames(2, 13);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(4, 3);
            nato.add_graphic_frames(9, 5);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(8, 2);
            nato.add_graphic_frames(4, 1);
            nato.add_graphic_frames(3, 2);
            nato.add_graphic_frames(6, 1);
            nato.add_graphic_frames(4, 2);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(1, 2);
            nato.add_graphic_frames(3, 1);
            nato.add_graphic_frames(1, 3);
            nato.add_graphic_frames(3, 3);
            nato.add_graphic_frames(2, 2);

            cs.add_cue(nato);
        }

        /// <summary>
        /// Creates each comic cut scene on gameplay_state from a builder method. The three-argument
        /// form also passes a post method; fighter_jets and wear_custume get none.
        /// </summary>
        private void DefineComics()
        {
            opening_comic = new CutScene(gameplay_state, OpeningComic, OpeningComic_Post);
            fighter_jets = new CutScene(gameplay_state, FighterJets);
            captured_gaddafi = new CutScene(gameplay_state, CapturedGaddafi, CapturedGaddafi_Post);
            wear_custume = new CutScene(gameplay_state, WearCustume);
            australian_advice = new CutScene(gameplay_state, AustralianAdvice, AustralianAdvice_Post);
        }

        /// <summary>
        /// Builds a short captioned scene and, in the same method, changes game state outside the
        /// cue list.
        /// </summary>
        private void WearCustume(CutScene cs)
        {
            // One clip with four chained captions: 0 to 1400, 1400 to 2500, 2500 to 3900 and 3900
            // to 5600. The EndCue sits at 5600, where the last caption ends.
            cs.add_cue(new Sound(0, "wear_custume"));
            cs.add_cue(new Text(0, 1400, "Dressing up"));
            cs.add_cue(new Text(1400, 2500, "as a girl."));
            cs.add_cue(new Text(2500, 3900, "To go on a date"));
            cs.add_cue(new Text(3900, 5600, "with Jon Tree."));
            cs.add_cue(new EndCue(5600));

            // These two lines are plain statements, not cues. They change Globals and the
            // inventory whenever this builder runs, not at a time within the scene.
            Globals.dressed_as_woman = true;
            Globals.inventory.remove_item(Item.Type.hotgirl_custume);
        }

        /// <summary>
        /// Four narration clips start at 0, 5000, 10000 and 15000, each with one of the four view
        /// panels. The EndCue at 20000 falls where the last panel ends.
        /// </summary>
        private void CapturedGaddafi(CutScene cs)
        {
            cs.add_cue(new Sound(0, "narrator_3"));
            cs.add_cue(new Sound(5000, "narrator_4"));
            cs.add_cue(new Sound(10000, "narrator_5"));
            cs.add_cue(new Sound(15000, "narrator_6"));

            // The panels are back-to-back 5000-long windows with no gap or overlap: 0 to 5000,
            // 5000 to 10000, 10000 to 15000 and 15000 to 20000.
            cs.add_cue(new ViewPanel(0, 5000, new Rectangle(53, 49, 493, 468)));
            cs.add_cue(new ViewPanel(5000, 10000, new Rectangle(560, 49, 398, 472)));
            cs.add_cue(new ViewPanel(10000, 15000, new Rectangle(976, 53, 427, 464)));
            cs.add_cue(new ViewPanel(15000, 20000, new Rectangle(55, 546, 779, 468)));

            // Called after the panels are added and before the Comic cue. OpeningComic uses the
            // opposite order, adding its Comic cue before calling this.
            cs.add_transitions();

            // Start and end are both 0 for the comic image, as in every Comic cue here except the
            // background in FighterJets.
            cs.add_cue(new Comic(0, 0, @"Comics//captured_and_america"));

            cs.add_cue(new EndCue(20000));
        }

        /// <summary>
        /// Post method bound to CapturedGaddafi in DefineComics. It only assigns current_room.
        /// </summary>
        private void CapturedGaddafi_Post()
        {
            Globals.current_room = warroom;
            Globals.current_room = bar;
        }

        /// <summary>
        /// Same four-panel, four-clip layout as CapturedGaddafi, but queued through a GroupCue and
        /// finished with dump_out_cutscene.
        /// </summary>
        private void AustralianAdvice(CutScene cs)
        {
            //-----------
            GroupCue group = new GroupCue();

            group.add_cue(new Sound(0, "narrator_14"));
            group.add_cue(new Sound(5000, "narrator_15"));
            group.add_cue(new Sound(10000, "narrator_16"));
            group.add_cue(new Sound(15000, "narrator_17"));

            // Each y value is written as a base plus 988, or plus 992 for the last panel. The x
            // values and sizes are plain numbers.
            group.add_cue(new ViewPanel(0, 5000, new Rectangle(52, 51 + 988, 464, 468)));
            group.add_cue(new ViewPanel(5000, 10000, new Rectangle(522, 49 + 988, 430, 468)));
            group.add_cue(new ViewPanel(10000, 15000, new Rectangle(960, 51 + 988, 441, 470)));
            group.add_cue(new ViewPanel(15000, 20000, new Rectangle(54, 546 + 992, 891, 466)));

            // CloseUp hands the block to cs before add_transitions is called, so the panels come
            // before the transitions, as in CapturedGaddafi.
            group.CloseUp(cs);
            //-----------

            cs.add_transitions();

            cs.add_cue(new Comic(0, 0, @"Comics//australian_advice_iran_ending"));

            // The same group is reused for a final block that holds only the EndCue at 0.
            group.add_cue(new EndCue(0));

            group.CloseUp(cs);

            // Called last, after every cue, including the EndCue block, has been handed to cs.
            // OpeningComic ends the same way.
            cs.dump_out_cutscene();
        }

        /// <summary>
        /// Post method bound to AustralianAdvice in DefineComics. It only assigns current_room.
        /// </summary>
        private void AustralianAdvice_Post()
        {
            Globals.current_room = newspaper;
            Globals.current_room = wilson_bedroom;
        }

        /// <summary>
        /// Fills the given GroupCue with narration and five back-to-back 5000-long panels, closes
        /// it onto cs, then adds transitions and the comic image. It adds no EndCue, so any ending
        /// cue is left to the caller.
        /// </summary>
        private void IranianEnding(GroupCue gc, CutScene cs)
        {
            // Clips start at 0, 5000, 15000 and 20000, while panels start every 5000 from 0 to
            // 20000. The panel starting at 10000 therefore has no clip starting with it.
            gc.add_cue(new Sound(0, "narrator_10"));
            gc.add_cue(new Sound(5000, "narrator_11"));
            gc.add_cue(new Sound(15000, "narrator_12"));
            gc.add_cue(new Sound(20000, "narrator_13"));

            // The five windows run back to back from 0 to 25000, ending 5000 after the last clip
            // starts.
            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(52, 51, 498, 466)));
            gc.add_cue(new ViewPanel(5000, 10000, new Rectangle(566, 51, 845, 466)));
            gc.add_cue(new ViewPanel(10000, 15000, new Rectangle(52, 543, 496, 472)));
            gc.add_cue(new ViewPanel(15000, 20000, new Rectangle(558, 551, 386, 460)));
            gc.add_cue(new ViewPanel(20000, 25000, new Rectangle(960, 546, 441, 467)));

            // Closing the group before add_transitions follows the same panels-then-transitions
            // order as the other builders here.
            gc.CloseUp(cs);

            cs.add_transitions();

            cs.add_cue(new Comic(0, 0, @"Comics//australian_advice_iran_ending"));
        }

        /// <summary>
        /// Same shape as IranianEnding, but with four clips and four panels over 0 to 20000, each
        /// clip starting with its panel. Its rectangles are larger (widths up to 1193) and it ends
        /// on a different comic image. It adds no EndCue.
        /// </summary>
        private void AustralianEnding(GroupCue gc, CutScene cs)
        {
            gc.add_cue(new Sound(0, "narrator_21"));
            gc.add_cue(new Sound(5000, "narrator_22"));
            gc.add_cue(new Sound(10000, "narrator_23"));
            gc.add_cue(new Sound(15000, "narrator_24"));

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(80, 72, 686, 659)));
            gc.add_cue(new ViewPanel(5000, 10000, new Rectangle(789, 72, 1193, 657)));
            gc.add_cue(new ViewPanel(10000, 15000, new Rectangle(78, 777, 690, 653)));
            gc.add_cue(new ViewPanel(15000, 20000, new Rectangle(789, 774, 1193, 660)));
            

            gc.CloseUp(cs);

            cs.add_transitions();

            cs.add_cue(new Comic(0, 0, @"Comics//australian_ending"));
        }

        /// <summary>
        /// Three clips and three panels over 0 to 15000 in steps of 5000, each panel's y written as
        /// a base plus 987. It uses the same comic image as CapturedGaddafi and adds no EndCue.
        /// </summary>
        private void AmericanEnding(GroupCue gc, CutScene cs)
        {
            gc.add_cue(new Sound(0, "narrator_7"));
            gc.add_cue(new Sound(5000, "narrator_8"));
            gc.add_cue(new Sound(10000, "narrator_9"));

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(55, 51 + 987, 845, 470)));
            gc.add_cue(new ViewPanel(5000, 10000, new Rectangle(913, 53 + 987, 488, 464)));
            gc.add_cue(new ViewPanel(10000, 15000, new Rectangle(55, 546 + 987, 460, 470)));

            gc.CloseUp(cs);

            cs.add_transitions();

            cs.add_cue(new Comic(0, 0, @"Comics//captured_and_america"));
        }

        /// <summary>
        /// Builds a fullscreen, unskippable scene of 8000. The view holds one 1280 by 720 region,
        /// moves to the other, holds while three jet graphics move, then moves back while the
        /// character shifts into place.
        /// </summary>
        private void FighterJets(CutScene cs)
        {
            cs.fullscreen = true;
            cs.smooth_step = false;
            cs.skippable = false;

            // up starts at y 720 and down at y 0, both 1280 by 720, so the two regions are stacked
            // with no overlap.
            Rectangle up = new Rectangle(0, 720, 1280, 720);
            Rectangle down = new Rectangle(0, 0, 1280, 720);
            
            // Timeline: hold up from 0 to 1000, move to down from 1000 to 3000, hold down from
            // 3000 to 7000, then move back from 7000 to 8000. The EndCue at 8000 ends the scene as
            // the second move finishes.
            cs.add_cue(new ViewPanel(0, 1000, up));          
            cs.add_cue(new Transition(1000, 3000, up, down));
            cs.add_cue(new ViewPanel(3000, 7000, down));
            cs.add_cue(new Transition(7000, 8000, down, up));

            // default(Vector2) is (0, 0). Both fields of both vectors are then overwritten from
            // the character's position.
            Vector2 move_from = default(Vector2);
            Vector2 move_to = default(Vector2);
            move_from.X = ben_seib.position.X;
            // The start point is the character's position plus 720 in y, the same distance that
            // separates the two view regions. The move to its real position runs from 7000 to
            // 8000, the same window as the view's move back to up.
            move_from.Y = ben_seib.position.Y + 720;
            move_to.X = ben_seib.position.X;
            move_to.Y = ben_seib.position.Y;

            // Three jet graphics start 500 apart, at 3000, 3500 and 4000, and each lasts 1000, so
            // all of them fit inside the 3000 to 7000 hold on down. All start at x 1280, with y
            // 190, 195 and 200, and their last vectors differ only in y (0, 5 and 10).
            cs.add_cue(new MovingGraphic(new Graphic(3000, 4000, @"GameObjects//jet1", 10, Vector2.Zero), 
                new Vector2(1280, 190), new Vector2(-600, 0)));

            cs.add_cue(new MovingGraphic(new Graphic(3500, 4500, @"GameObjects//jet2", 10, Vector2.Zero),
                new Vector2(1280, 195), new Vector2(-600, 5)));

            cs.add_cue(new MovingGraphic(new Graphic(4000, 5000, @"GameObjects//jet3", 10, Vector2.Zero),
                new Vector2(1280, 200), new Vector2(-600, 10)));

            // One jet2 sound per graphic, at the same three start times.
            cs.add_cue(new Sound(3000, "jet2"));
            cs.add_cue(new Sound(3500, "jet2"));
            cs.add_cue(new Sound(4000, "jet2"));

            // Uses the same character object whose position set move_from and move_to above.
            cs.add_cue(new MovingCharWrapper(7000, 8000, ben_seib, move_from, move_to));

            // The background's end of 100 * 1000 = 100000 is far past the EndCue at 8000, so it
            // covers the whole scene.
            cs.add_cue(new Comic(0, 100 * 1000, @"Backgrounds//tripoli_night"));            

            cs.add_cue(new EndCue(8000));
        }

        /// <summary>
        /// Nine panel blocks are played through one reused GroupCue, each block timed from 0. Their
        /// panel lengths are 5000, 7000, 5000, 5000, 10000, 5000, 10000, 5000 and 5000, which total
        /// 57000 if the blocks play one after another.
        /// </summary>
        private void OpeningComic(CutScene cs)
        {
            GroupCue gc = new GroupCue();

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(76, 39, 660, 628)));
            gc.add_cue(new Sound(0, "narrator_1"));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 7000, new Rectangle(756, 36, 548, 627)));
            gc.add_cue(new Sound(0, "adickle_1"));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(1327, 36, 574, 634)));
            gc.add_cue(new Sound(0, "wilson_why"));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(73, 710, 461, 630)));
            gc.add_cue(new Sound(0, "adickle_2"));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 10 * 1000, new Rectangle(551, 703, 587, 644)));
            gc.add_cue(new Sound(0, "adickle_3"));
            gc.CloseUp(cs);

            // This block and the last panel block hold only a ViewPanel, with no sound.
            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(1145, 710, 756, 634)));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 10 * 1000, new Rectangle(77, 1379, 621, 634)));
            gc.add_cue(new Sound(0, "narrator_2"));
            // A second clip inside the block, starting 2000 after narrator_2 within a 10000-long
            // panel.
            gc.add_cue(new Sound(2000, "gaddafi_nato"));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(713, 1378, 507, 630)));
            gc.add_cue(new Sound(0, "gaddafi_reaction"));
            gc.CloseUp(cs);

            gc.add_cue(new ViewPanel(0, 5000, new Rectangle(1240, 1384, 656, 624)));
            gc.CloseUp(cs);

            // The comic cue goes onto cs only after all nine panel blocks, and before
            // add_transitions.
            cs.add_cue(new Comic(0, 0, @"Comics//opening_comic"));
            cs.add_transitions();

            // The final block holds only the EndCue. dump_out_cutscene then runs last, as in
            // AustralianAdvice.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(cs);

            cs.dump_out_cutscene();
        }

        /// <summary>
        /// Post method bound to OpeningComic in DefineComics. It only assigns current_room.
        /// </summary>
        private void OpeningComic_Post()
        {
            Globals.current_room = nato_room;
            Globals.current_room = gaddafi_bathroom;
        }

        private void DefineBenSeibCutScenes()
        {
            // Same two-argument form used in DefineComics: a CutScene on gameplay_state with a
            // builder and no post method.
            ben_hello = new CutScene(gameplay_state, BenHello);
        }
    }
}
