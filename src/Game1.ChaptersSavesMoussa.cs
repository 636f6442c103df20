/*
 * Builds the story content for the Game1 partial class and handles saving it. Three define_
 * methods create rooms, characters, animated objects and hotspots for two Libya chapters and a UN
 * chapter, and link rooms together through RoomChangeHS and ExitHS. Everything is stored in Game1
 * fields, which the hotspots' callbacks and later chapter code use. DialogueHS hotspots capture
 * whatever cut scene a field holds when they are built, so cut scene setup such as
 * DefineMoussaCutScenes must run before the define_ method that uses it. do_save_game and
 * do_delete_game write or remove one XML save file in isolated storage, and MoussaHello fills a
 * single cut scene with cues.
 */
#region using statements

using System;
using System.IO;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace SOLRETIA
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Fills the bathroom, bedroom, living room, night town, hotel, rebel leader, NATO and
        /// militia rooms. It replaces the earlier contents of every room field it assigns with new.
        /// The rooms are created first so that the hotspots below can be given real room objects
        /// rather than null.
        /// </summary>
        public void define_gaddafi_libya()
        {
            //Locations....

            gaddafi_bedroom = new Room(Room.ID.gaddafi_bedroom);
            // Each room passed to a RoomChangeHS or ExitHS further down is assigned in this block.
            // A hotspot receives the room reference as it is at construction time, so moving these
            // lines below the hotspots would leave the hotspots holding null.
            gaddafi_livingroom = new Room(Room.ID.gaddafi_living_room);
            tripoli_night = new Room(Room.ID.town_centre_night);
            hotel = new Room(Room.ID.libyan_hotel);
            // gaddafi_bathroom is not rebuilt here; the existing object is reused and only
            // reload_texture is called on it. The field must therefore already hold a Room before
            // this method runs, or this line throws NullReferenceException.
            gaddafi_bathroom.reload_texture();
            rebel_leader_room = new Room(Room.ID.rebel_leader_room);
            nato_room = new Room(Room.ID.nato_room);
            militia_man_room = new Room(Room.ID.militia_man_room);

            //Hotspots...

            leave_bathroom_hs = new RoomChangeHS(new Rectangle(59, 114, 240, 355), gaddafi_livingroom, "open_door");
            // A CustomHS pairs a click area with a Game1 method wrapped in a CustomHS.Action
            // delegate, plus the cursor type shown over it. Here get_tape runs when the area is
            // used.
            get_tape_hs = new CustomHS(new Rectangle(278, 502, 159, 103), new CustomHS.Action(get_tape), Cursor.Type.look);
            // The DialogueHS is built with the current value of gaddafi_hello1. If that cut scene
            // has not been created yet, the hotspot is built with null and does not pick up a
            // later assignment to the field.
            gaddafi_dhs = new DialogueHS(new Rectangle(434, 58, 416, 416), gaddafi_hello1);
            palace_door_chs = new CustomHS(new Rectangle(519, 232, 229, 155), new CustomHS.Action(leave_palace), Cursor.Type.go);
            rebel_hs = new DialogueHS(new Rectangle(470, 84, 276, 327), rebel_no_gaddafi);
            ben_seib_hs = new DialogueHS(new Rectangle(377, 21, 257, 304), ben_hello);
            // The hotel entrance spans x 156 to 627 and y 239 to 518 of the night street. XNA's
            // Rectangle takes x, y, width and height, so the right edge is 156 + 472 = 628,
            // exclusive.
            enter_hotel_hs = new RoomChangeHS(new Rectangle(156, 239, 472, 280), hotel);
            // These three hotspots are stored in fields rather than created inline, so other code
            // can switch their active flag later. All three start with active set to false.
            enter_hotel_hs.active = false;
            // Unlike the other hotspot types built here, ExitHS is given only its destination room
            // and no rectangle.
            leave_hotel_hs = new ExitHS(tripoli_night);
            leave_bathroom_hs.active = false;
            get_tape_hs.active = false;

            //Characters...

            gaddafi = new Character(Character.Type.gaddafi);
            // The characters are built before they are added to rooms below. Only militia_man and
            // ben_seib receive extra game objects in this method.
            militia_man = new Character(Character.Type.militia_man);
            nato_commander = new Character(Character.Type.nato_commander);
            rebel_leader = new Character(Character.Type.rebel_leader);
            ben_seib = new Character(Character.Type.ben_seib);
            wilson_nato = new Character(Character.Type.wilson_nato);

            //Add animations...

            militia_man.add_gameobject(new UpDownAGO("Animations//MilitiaGesture//militia_gesture", new Point(0, 0), 1f, 120));
            // The blink layer is placed at an offset inside the militia gesture layer.
            // set_position then moves the whole character, and the blink offset is applied on top
            // of that position.
            militia_man.add_gameobject(new UpDownAGO("Animations//MilitiaBlink//militia_blink", new Point(273, 90), 2f, 80));
            militia_man.set_position(new Vector2(331, 60));

            // ben_seib is made from a weight-shift animation, a blink animation and a static face
            // image. The face uses a 75 by 165 source rectangle.
            ben_seib.add_gameobject(new AnimatedGameObject("Animations//BenWeightShift//ben_weightshift", new Point(28, 0), 1f, 120));
            ben_seib.add_gameobject(new AnimatedGameObject("Animations//BenSeibBlink//blink", new Point(437, 152), 2f, 180));
            ben_seib.add_gameobject(new GameObject("Faces//BenFaces//m_b_p", new Rectangle(0, 0, 75, 165), new Point(483, 159), 3f));

            //Add game objects to rooms...

            gaddafi_bathroom.add_gameobject(gaddafi);
            // Hotspots and objects are added to a room in the order they will be stored there. The
            // bathroom exit covers x 59 to 298 and y 114 to 468. wilson_bathroom uses the same
            // rectangle for its own door.
            gaddafi_bathroom.add_hotspot(leave_bathroom_hs);
            // The tape image uses a full 1280 by 720 source rectangle drawn at the origin, so it
            // is a full-screen overlay rather than a small sprite.
            gaddafi_bathroom.add_gameobject(new GameObject("GameObjects//tape", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 2f));
            gaddafi_bathroom.add_hotspot(get_tape_hs);
            gaddafi_bathroom.add_hotspot(gaddafi_dhs);
            // These five TextHS rectangles and strings are repeated exactly in wilson_bathroom. A
            // change to the shared bathroom art needs both sets updated.
            gaddafi_bathroom.add_hotspot(new TextHS(new Rectangle(1046, 82, 158, 450), "What is this thing? A divider?"));
            gaddafi_bathroom.add_hotspot(new TextHS(new Rectangle(632, 554, 640, 154), "The floor. You can step on this."));
            gaddafi_bathroom.add_hotspot(new TextHS(new Rectangle(4, 450, 182, 140), "A basin. A good place to wash cats."));
            gaddafi_bathroom.add_hotspot(new TextHS(new Rectangle(412, 242, 122, 124), "Never seen a towel rack before?"));
            gaddafi_bathroom.add_hotspot(new TextHS(new Rectangle(734, 0, 172, 130), "A chandelier. Lights for rich people."));

            // The bedroom leads only back to the living room.
            gaddafi_bedroom.add_hotspot(new ExitHS(gaddafi_livingroom));
            gaddafi_bedroom.add_gameobject(new GameObject("GameObjects//uniform", new Rectangle(0, 0, 108, 208), new Point(148, 172), 2f));
            gaddafi_bedroom.add_gameobject(new GameObject("GameObjects//gaddafi_door_open", new Rectangle(0, 0, 88, 501), new Point(42, 65), 3f));
            gaddafi_bedroom.add_gameobject(new GameObject("GameObjects//gaddafi_door_closed", new Rectangle(0, 0, 276, 496), new Point(40, 68), 4f));
            gaddafi_bedroom.add_hotspot(new CustomHS(new Rectangle(49, 74, 256, 422), new CustomHS.Action(open_closet), Cursor.Type.look));
            // toggle_monitor_hs is assigned here and again in define_wilson_libya. The field keeps
            // the last instance built, while each bedroom holds its own separate instance.
            toggle_monitor_hs = new CustomHS(new Rectangle(537, 218, 114, 99), new CustomHS.Action(toggle_monitor), Cursor.Type.look);
            gaddafi_bedroom.add_hotspot(toggle_monitor_hs);
            gaddafi_bedroom.add_hotspot(new CustomHS(new Rectangle(872, 304, 71, 59), new CustomHS.Action(use_telephone), Cursor.Type.look));
            gaddafi_bedroom.add_hotspot(new TextHS(new Rectangle(1035, 54, 245, 237), "Painting Title: Abstract Gaddafi"));
            gaddafi_bedroom.add_hotspot(new CustomHS(new Rectangle(959, 301, 320, 251), new CustomHS.Action(try_sleep), Cursor.Type.look));

            // The living room links to the bedroom on the left and the bathroom on the right. Both
            // links pass the same extra "open_door" argument.
            gaddafi_livingroom.add_hotspot(new RoomChangeHS(new Rectangle(18, 259, 194, 273), gaddafi_bedroom, "open_door"));
            gaddafi_livingroom.add_hotspot(new RoomChangeHS(new Rectangle(1063, 253, 187, 277), gaddafi_bathroom, "open_door"));
            gaddafi_livingroom.add_hotspot(new TextHS(new Rectangle(390, 232, 86, 172), "Statue Title: Female Gaddafi"));
            // palace_door_chs uses the rectangle 519, 232, 229, 155, which leave_wilson_palace
            // also uses in wilson_livingroom.
            gaddafi_livingroom.add_hotspot(palace_door_chs);
            gaddafi_livingroom.add_gameobject(new GameObject("GameObjects//couch", new Rectangle(0, 0, 532, 232), new Point(348, 396), 2f));

            // The night street links back to the living room, not to the bathroom where the
            // chapter's rooms began.
            tripoli_night.add_hotspot(new ExitHS(gaddafi_livingroom));
            tripoli_night.add_hotspot(ben_seib_hs);
            // enter_hotel_hs is placed in the room while its active flag is still false.
            tripoli_night.add_hotspot(enter_hotel_hs);
            tripoli_night.add_gameobject(ben_seib);
            tripoli_night.add_hotspot(new TextHS(new Rectangle(135, 606, 141, 63), "Is that a clown shoe?"));
            tripoli_night.add_hotspot(new TextHS(new Rectangle(630, 505, 225, 111), "Poor car."));
            tripoli_night.add_hotspot(new TextHS(new Rectangle(1054, 346, 140, 271), "A letter box. That's all."));
            tripoli_night.add_hotspot(new TextHS(new Rectangle(640, 302, 117, 120), "Good advice for a funeral."));
            tripoli_night.add_hotspot(new TextHS(new Rectangle(766, 242, 166, 242), "Newspaper offices. Seem to be closed down."));
            tripoli_night.add_hotspot(new TextHS(new Rectangle(334, 0, 442, 266), "I bet the tree doesn't know a war is going on."));

            hotel.add_hotspot(leave_hotel_hs);
            // The upload_tape area covers x 870 to 1270 and y 434 to 658. It overlaps the laptops
            // TextHS added five lines later at x 881 to 1269 and y 432 to 643. Which of the two
            // answers a click depends on Room's hotspot handling.
            hotel.add_hotspot(new CustomHS(new Rectangle(870, 434, 401, 225), new CustomHS.Action(upload_tape), Cursor.Type.grab));
            hotel.add_hotspot(new TextHS(new Rectangle(45, 396, 288, 136), "Who broke these stairs?"));
            hotel.add_hotspot(new TextHS(new Rectangle(492, 397, 125, 183), "That's not where the flag belongs."));
            hotel.add_hotspot(new TextHS(new Rectangle(141, 583, 335, 136), "Who cracked this floor?"));
            hotel.add_hotspot(new TextHS(new Rectangle(731, 157, 171, 113), "Lights are broken. It's pretty bright in here though."));
            hotel.add_hotspot(new TextHS(new Rectangle(881, 432, 389, 212), "A pile of confiscated laptops."));

            // This DialogueHS reuses the rectangle of rebel_hs but opens rebel_hello instead of
            // rebel_no_gaddafi.
            rebel_leader_room.add_gameobject(rebel_leader);
            rebel_leader_room.add_hotspot(new DialogueHS(new Rectangle(470, 84, 276, 327), rebel_hello));
            rebel_leader_room.add_hotspot(new TextHS(new Rectangle(59, 130, 257, 481), "Fire. It looks very hot."));

            // militia_man's position was set to 331, 60 earlier, and its dialogue area starts at
            // 488, 25.
            militia_man_room.add_gameobject(militia_man);
            militia_man_room.add_hotspot(new DialogueHS(new Rectangle(488, 25, 331, 353), militia_hello));
        }

        /// <summary>
        /// Sets up the UN chapter. It builds three characters, reuses the existing bar room and
        /// creates warroom and cellar. Both new rooms connect only back to bar.
        /// </summary>
        public void define_UN()
        {
			//Characters...
            us_president = new Character(Character.Type.us_president);
            // iran_president and us_president are assembled from layers below. aus_president gets
            // no layers in this method.
            aus_president = new Character(Character.Type.aus_president);
            iran_president = new Character(Character.Type.iran_president);

			// The base image fills a full 1280 by 720 source rectangle, and the blink animation is
			// layered over it.
			iran_president.add_gameobject(new GameObject("Characters//iran_pres", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 1f));
            iran_president.add_gameobject(new AnimatedGameObject("Animations//MahmoudBlink//mahmoud_blink", new Point(574, 186), 2f, 120));

            us_president.add_gameobject(new GameObject("Characters//uspres_base", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 1f));
            us_president.add_gameobject(new GameObject("Faces//USPresFaces//a", new Rectangle(0, 0, 150, 140), new Point(661, 214), 2f));
            us_president.add_gameobject(new AnimatedGameObject("Animations//USPresBlink//uspres_blink", new Point(651, 156), 5f, 120));
            // The negative x shifts the whole us_president character, face and blink included, 240
            // pixels to the left of its base position.
            us_president.set_position(new Vector2(-240, 0));

            //Locations...
            bar.reload_texture();
            // bar is reused rather than rebuilt, so it must already exist, while warroom and
            // cellar are new. Both are assigned before bar's RoomChangeHS lines capture them.
            warroom = new Room(Room.ID.war_room);
            cellar = new Room(Room.ID.cellar);

            //Game Objects...

            bar.add_gameobject(new GameObject("GameObjects//bar_table", new Rectangle(0, 0, 1280, 322), new Point(0, 398), 10f));
            // aus_president is added to bar after bar_table, with no position set in this method.
            bar.add_gameobject(aus_president);

            //HS...

            bar.add_hotspot(new RoomChangeHS(new Rectangle(147, 212, 133, 242), warroom));
            // The cellar door is narrow: x 1025 to 1109 and y 175 to 427.
            bar.add_hotspot(new RoomChangeHS(new Rectangle(1025, 175, 85, 253), cellar));
            // Like every DialogueHS here, this one holds the value auspres_hello had when it was
            // built.
            bar.add_hotspot(new DialogueHS(new Rectangle(494, 17, 266, 372), auspres_hello));
            bar.add_hotspot(new TextHS(new Rectangle(1188, 126, 89, 237), "Minister for rugby."));
            bar.add_hotspot(new TextHS(new Rectangle(831, 251, 188, 148), "Cricket and tennis ministers arguing."));
            bar.add_hotspot(new TextHS(new Rectangle(313, 241, 109, 207), "Gambling minister. He's got money on the game."));
            bar.add_hotspot(new TextHS(new Rectangle(808, 119, 95, 64), "So this is what sport is."));

            // Each side room has an ExitHS back to bar, so bar is the hub of this chapter.
            warroom.add_hotspot(new ExitHS(bar));
            warroom.add_gameobject(us_president);
            warroom.add_hotspot(new DialogueHS(new Rectangle(314, 52, 312, 340), uspres_hello));
            warroom.add_hotspot(new TextHS(new Rectangle(792, 110, 421, 191), "Good thing Libya isn't on that map."));
            warroom.add_hotspot(new TextHS(new Rectangle(855, 351, 279, 361), "The chairs smell of freedom."));
            
            cellar.add_hotspot(new ExitHS(bar));
            cellar.add_hotspot(new DialogueHS(new Rectangle(508, 88, 284, 408), mahmoud_hello));
            cellar.add_gameobject(iran_president);
            cellar.add_hotspot(new TextHS(new Rectangle(941, 386, 246, 264), "Mahmoud Mosaddegh."));
            cellar.add_hotspot(new TextHS(new Rectangle(831, 126, 177, 129), "Weapon of mass water."));
            cellar.add_hotspot(new TextHS(new Rectangle(121, 122, 140, 461), "Mahmoud's sleeping quarters."));
        }

        /// <summary>
        /// Sets up the daytime Wilson chapter: the jk house, the jk living room, the day town, the
        /// newspaper office, the Wilson palace rooms and the Libyan bar. wilson_bedroom is reused,
        /// and the other rooms are created fresh.
        /// </summary>
        public void define_wilson_libya()
        {
            //LOCATIONS!
            jk_house = new Room(Room.ID.jk_house);
            // All new rooms are created before any hotspot refers to them. For example,
            // tripoli_day must exist before leave_wilson_palace is built.
            jk_livingroom = new Room(Room.ID.jk_livingroom);
            tripoli_day = new Room(Room.ID.town_centre_day);


            newspaper = new Room(Room.ID.newspaper);
            wilson_bathroom = new Room(Room.ID.wilson_bathroom);
            // Like gaddafi_bathroom, wilson_bedroom must already hold a Room when this runs.
            wilson_bedroom.reload_texture();
            wilson_livingroom = new Room(Room.ID.wilson_livingroom);
            libyan_bar = new Room(Room.ID.libyan_bar);

            //Characters...
            jonathan_tree = new Character(Character.Type.jonathan_tree);
            // moussa_small is the only character given game objects in this method.
            josh_koen = new Character(Character.Type.josh_koen);
            moussa_koussa = new Character(Character.Type.moussa_koussa);
            newspaper_girl = new Character(Character.Type.newspaper_girl);
            wilson = new Character(Character.Type.wilson);
            moussa_small = new Character(Character.Type.moussa_small);

            //HotSpots etc....

            moussa_bust_hs = new DialogueHS(new Rectangle(838, 126, 330, 327), moussa_bust);

            // moussa_small is a full-frame base image with a 120 by 120 face layered on it.
            moussa_small.add_gameobject(new GameObject("Characters//moussa_small", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 10f));
            moussa_small.add_gameobject(new GameObject("Faces//MoussaArmyFaces//b", new Rectangle(0, 0, 120, 120), new Point(914, 333), 100f));


            // The hippo and soldier animations are kept in fields rather than added inline, so
            // other code can reach them after setup.
            hippo1 = new UpDownAGO("Animations//hippo_one//hippo_one", new Point(717, 214), 2f, 70);
            hippo2 = new UpDownAGO("Animations//hippo_two//hippo_two", new Point(495, 222), 3f, 90);
            hippo3 = new UpDownAGO("Animations//hippo_three//hippo_three", new Point(88, 245), 4f, 110);
            hippo4 = new UpDownAGO("Animations//hippo_four//hippo_four", new Point(844, 430), 1005f, 130);
            hippo5 = new UpDownAGO("Animations//hippo_five//hippo_five", new Point(902, 573), 1006f, 50);
            soldier1 = new UpDownAGO("Animations//soldier_one//soldier_one", new Point(89, 319), 4f, 70);
            soldier2 = new UpDownAGO("Animations//soldier_two//soldier_two", new Point(114, 380), 5f, 90);
            soldier3 = new UpDownAGO("Animations//soldier_three//soldier_three", new Point(449, 352), 6f, 110);
            soldier4 = new UpDownAGO("Animations//soldier_four//soldier_four", new Point(559, 349), 7f, 130);
            soldier5 = new UpDownAGO("Animations//soldier_five//soldier_five", new Point(678, 342), 8f, 50);
            soldier6 = new UpDownAGO("Animations//soldier_six//soldier_six", new Point(754, 408), 9f, 80);



            // Clicking the door runs enter_josh_house rather than changing rooms directly, so that
            // method decides whether the player may enter.
            jk_house.add_hotspot(new CustomHS(new Rectangle(341, 324, 143, 239), new CustomHS.Action(enter_josh_house), Cursor.Type.go));
            jk_house.add_hotspot(new TextHS(new Rectangle(242, 162, 436, 65), "The sign sugggests Josh Koen lives here."));
            // moussa_bust_hs captures moussa_bust, which DefineMoussaCutScenes creates. That
            // method must run first or this hotspot is built with null.
            jk_house.add_hotspot(moussa_bust_hs);

            jk_house.add_gameobject(new GameObject("GameObjects//jk_closed_door", new Rectangle(0, 0, 129, 224), new Point(359, 326), 3f));
            // All six soldiers and moussa_small are added to jk_house after its hotspots.
            jk_house.add_gameobject(soldier1);
            jk_house.add_gameobject(soldier2);
            jk_house.add_gameobject(soldier3);
            jk_house.add_gameobject(soldier4);
            jk_house.add_gameobject(soldier5);
            jk_house.add_gameobject(soldier6);
            jk_house.add_gameobject(moussa_small);

            jk_livingroom.add_hotspot(new ExitHS(jk_house));
            // The key image sits at 204, 390 with a 40 by 34 source. The get_key area at x 187 to
            // 260 and y 382 to 436 fully encloses it.
            jk_livingroom.add_gameobject(new GameObject("GameObjects//jk_living_room_key", new Rectangle(0, 0, 40, 34), new Point(204, 390), 102f));
            jk_livingroom.add_gameobject(new GameObject("GameObjects//jk_tables", new Rectangle(0, 0, 1280, 456), new Point(0, 264), 100f));

            jk_livingroom.add_hotspot(new CustomHS(new Rectangle(187, 382, 74, 55), new CustomHS.Action(get_key), Cursor.Type.look));
            // The ItemHS and the CustomHS below use the identical rectangle 322, 61, 169, 310.
            // Changing one area without the other would split them apart.
            jk_livingroom.add_hotspot(new ItemHS(new Rectangle(322, 61, 169, 310), Item.Type.key, joshkoen_hello));
            jk_livingroom.add_hotspot(new CustomHS(new Rectangle(322, 61, 169, 310), new CustomHS.Action(open_josh_door), Cursor.Type.go));
            jk_livingroom.add_hotspot(new TextHS(new Rectangle(1182, 145, 97, 144), "Regional Geographic. Dedicated to Libyan geography."));
            jk_livingroom.add_hotspot(new TextHS(new Rectangle(999, 77, 55, 64), "Libyan Hippo Riding Champion."));
            jk_livingroom.add_hotspot(new TextHS(new Rectangle(851, 40, 147, 27), "Baseball bat. Probably for keeping hippos in line."));
            jk_livingroom.add_hotspot(new TextHS(new Rectangle(726, 82, 173, 66), "Books. All hippo related."));
            jk_livingroom.add_hotspot(new TextHS(new Rectangle(720, 160, 39, 101), "Hippo CPR Champion."));

            // Only the five hippos are animated in this room. Their fields were set just above.
            jk_livingroom.add_gameobject(hippo1);
            jk_livingroom.add_gameobject(hippo2);
            jk_livingroom.add_gameobject(hippo3);
            jk_livingroom.add_gameobject(hippo4);
            jk_livingroom.add_gameobject(hippo5);

            // The newspaper doorway spans x 636 to 1018 and y 246 to 508 of the day street.
            tripoli_day.add_hotspot(new RoomChangeHS(new Rectangle(636, 246, 383, 263), newspaper));
            // Leaving the day street returns to wilson_livingroom, which pairs with
            // leave_wilson_palace taking the player out.
            tripoli_day.add_hotspot(new ExitHS(wilson_livingroom));
            tripoli_day.add_gameobject(new GameObject("GameObjects//rock", new Rectangle(0, 0, 100, 100), new Point(265, 491), 2f));
            // The rock hotspot rectangle 265, 491, 100, 100 matches the rock image exactly: the
            // image is placed at 265, 491 with a 100 by 100 source.
            tripoli_day.add_hotspot(new CustomHS(new Rectangle(265, 491, 100, 100), new CustomHS.Action(get_rock), Cursor.Type.look));
            tripoli_day.add_hotspot(new TextHS(new Rectangle(309, 507, 522, 76), "A flower bed. Much nicer than burning cars."));
            tripoli_day.add_hotspot(new TextHS(new Rectangle(1060, 348, 124, 258), "It seems like a lot of hippos are missing."));
            tripoli_day.add_hotspot(new TextHS(new Rectangle(637, 302, 122, 128), "Looking good Gaddafish."));
            tripoli_day.add_hotspot(new TextHS(new Rectangle(209, 227, 389, 266), "Who needs a hotel anyway?"));
            tripoli_day.add_hotspot(new TextHS(new Rectangle(321, 4, 454, 215), "That stupid tree probably doesn't know war is over."));

            // libyan_bar gets this hotspot here, and its character and dialogue are added at the
            // end of the method.
            libyan_bar.add_hotspot(new TextHS(new Rectangle(830, 378, 387, 274), "This club reminds you of a place you've been to."));

            // The newspaper table is added before newspaper_girl, and the office's only exit leads
            // back to tripoli_day.
            newspaper.add_gameobject(new GameObject("GameObjects//newspaper_table", new Rectangle(0, 0, 1280, 326), new Point(0, 394), 100f));
            newspaper.add_gameobject(newspaper_girl);
            newspaper.add_hotspot(new ExitHS(tripoli_day));
            newspaper.add_hotspot(new DialogueHS(new Rectangle(680, 15, 208, 278), newspaper_hello));
            newspaper.add_hotspot(new TextHS(new Rectangle(807, 207, 186, 105), "What could these be?"));
            newspaper.add_hotspot(new TextHS(new Rectangle(406, 68, 171, 147), "What the hell is this?"));
            newspaper.add_hotspot(new TextHS(new Rectangle(90, 46, 87, 182), "You're damn right?"));
            newspaper.add_hotspot(new TextHS(new Rectangle(142, 243, 159, 101), "Why does she need three type writers?"));

            // This door uses the RoomChangeHS overload that also takes a cursor type. The bathroom
            // door in define_gaddafi_libya omits it.
            wilson_bathroom.add_hotspot(new RoomChangeHS(new Rectangle(59, 114, 240, 355), wilson_livingroom, Cursor.Type.go, "open_door"));

            // get_wig_hs is a field so it can be reached after setup. The full-screen wig image is
            // added right after it.
            get_wig_hs = new CustomHS(new Rectangle(541, 236, 81, 153), new CustomHS.Action(get_wig), Cursor.Type.look);

            wilson_bathroom.add_gameobject(new GameObject("GameObjects//wig", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 5f));
            wilson_bathroom.add_hotspot(get_wig_hs);
            wilson_bathroom.add_hotspot(new TextHS(new Rectangle(1046, 82, 158, 450), "What is this thing? A divider?"));
            wilson_bathroom.add_hotspot(new TextHS(new Rectangle(632, 554, 640, 154), "The floor. You can step on this."));
            wilson_bathroom.add_hotspot(new TextHS(new Rectangle(4, 450, 182, 140), "A basin. A good place to wash cats."));
            wilson_bathroom.add_hotspot(new TextHS(new Rectangle(412, 242, 122, 124), "Never seen a towel rack before?"));
            wilson_bathroom.add_hotspot(new TextHS(new Rectangle(734, 0, 172, 130), "A chandelier. Lights for rich people."));

            // This replaces the toggle_monitor_hs built in define_gaddafi_libya. The Gaddafi
            // bedroom keeps its own instance, and this field from now on refers to the Wilson one.
            toggle_monitor_hs = new CustomHS(new Rectangle(537, 218, 114, 99), new CustomHS.Action(toggle_monitor), Cursor.Type.look);
            wilson_bedroom.add_hotspot(new ExitHS(wilson_livingroom));
            wilson_bedroom.add_hotspot(toggle_monitor_hs);
            // These TextHS areas reuse the rectangles of the use_telephone, painting and try_sleep
            // hotspots in gaddafi_bedroom, but only show text here.
            wilson_bedroom.add_hotspot(new TextHS(new Rectangle(872, 304, 71, 59), "You have no friends to call."));
            wilson_bedroom.add_hotspot(new TextHS(new Rectangle(1035, 54, 245, 237), "Painting Title: Abstract Wilson Cooper"));
            wilson_bedroom.add_hotspot(new TextHS(new Rectangle(959, 301, 320, 251), "Dictators don't sleep"));
            wilson_bedroom.add_hotspot(new CustomHS(new Rectangle(386, 272, 144, 102), new CustomHS.Action(get_makeup), Cursor.Type.look));

            wilson_bedroom.add_gameobject(new GameObject("GameObjects//makeup_set", new Rectangle(0, 0, 117, 71), new Point(404, 291), 5f));
            wilson_bedroom.add_gameobject(new GameObject("GameObjects//gaddafi_door_open", new Rectangle(0, 0, 1280, 720), new Point(0, 0), 3f));

            // The palace exit is created with active set to false and added to wilson_livingroom
            // with that state.
            leave_wilson_palace = new RoomChangeHS(new Rectangle(519, 232, 229, 155), tripoli_day, "open_door");
            leave_wilson_palace.active = false;

            wilson_livingroom.add_hotspot(new RoomChangeHS(new Rectangle(18, 259, 194, 273), wilson_bedroom, "open_door"));
            wilson_livingroom.add_hotspot(new RoomChangeHS(new Rectangle(1063, 253, 187, 277), wilson_bathroom, "open_door"));
            wilson_livingroom.add_hotspot(new TextHS(new Rectangle(390, 232, 86, 172), "Statue Title: Female Gaddafi"));
            wilson_livingroom.add_hotspot(leave_wilson_palace);
            wilson_livingroom.add_gameobject(new GameObject("GameObjects//couch", new Rectangle(0, 0, 532, 232), new Point(348, 396), 2f));
            // The moussa_hello cut scene must already exist here, so DefineMoussaCutScenes has to
            // run before this method.
            wilson_livingroom.add_hotspot(new DialogueHS(new Rectangle(774, 149, 201, 322), moussa_hello));
            wilson_livingroom.add_gameobject(moussa_koussa);

            libyan_bar.add_gameobject(jonathan_tree);
            libyan_bar.add_hotspot(new DialogueHS(new Rectangle(468, 138, 250, 310), jontree_bar_hello));
        }

        /// <summary>
        /// Writes save_game to "savegame.xml" in the application's isolated store, after first
        /// recording the current room's level in it.
        /// </summary>
        public void do_save_game()
        {
            // Nothing is written while the current room's level is GaddafiLibya, so any existing
            // save file stays as it was. A null Globals.current_room would throw here.
            if (Globals.current_room.level == SaveGameData.Level.GaddafiLibya)
                return;

            // The level is copied into save_game on every save, so the file always records where
            // the player currently is.
            save_game.level = Globals.current_room.level;

            // FileMode.Create truncates an existing save or makes a new one. The using blocks
            // close the stream before the store, and serialization errors are not caught.
            using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
            using (Stream stream = isf.OpenFile("savegame.xml", FileMode.Create))
            {
                // XmlSerializer writes SaveGameData's public fields and properties, and it needs
                // the type to have a public parameterless constructor.
                XmlSerializer x = new XmlSerializer(typeof(SaveGameData));
                x.Serialize(stream, save_game);
            }
        }

        /// <summary>
        /// Removes the isolated-storage save file if one is there.
        /// </summary>
        void do_delete_game()
        {
            IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication();
            // Because of this check, calling the method when no save file exists does nothing.
            if (isf.FileExists("savegame.xml"))
                isf.DeleteFile("savegame.xml");
        }

        /// <summary>
        /// Builds the Moussa dialogue menu and its cut scenes. The resulting fields must be set
        /// before define_wilson_libya captures them in hotspots.
        /// </summary>
        void DefineMoussaCutScenes()
        {
            // moussa_chat is created first because the four chat cut scenes take it as an
            // argument. Built later, they would receive the field's old value, which is null on
            // the first run.
            moussa_chat = new DialogueOptions();
            moussa_hello = new CutScene(chat_state, new CutScene.LoadAction(MoussaHello), moussa_chat);
            moussa_what_bad = new CutScene(chat_state, new CutScene.LoadAction(MoussaWhatBad), moussa_chat);
            moussa_first = new CutScene(chat_state, new CutScene.LoadAction(MoussaFirst), moussa_chat);
            moussa_second = new CutScene(chat_state, new CutScene.LoadAction(MoussaSecond), moussa_chat);
            // moussa_what_do goes to gameplay_state and has no options, while the other four go to
            // chat_state and share moussa_chat.
            moussa_what_do = new CutScene(gameplay_state, new CutScene.LoadAction(MoussaWhatDo));

            // The items are added in the order the menu lists them. Only the first passes true as
            // its third argument.
            moussa_chat.add_dialogue_item(new DialogueItem("What bad", moussa_what_bad, true));
            moussa_chat.add_dialogue_item(new DialogueItem("First", moussa_first, false));
            moussa_chat.add_dialogue_item(new DialogueItem("Second", moussa_second, false));
            moussa_chat.add_dialogue_item(new DialogueItem("What do?", moussa_what_do, false));

            // These two cut scenes are not in the menu. moussa_bust is opened through
            // moussa_bust_hs.
            moussa_bust = new CutScene(gameplay_state, new CutScene.LoadAction(MoussaBust));
            moussa_arrest = new CutScene(gameplay_state, new CutScene.LoadAction(MoussaArrest));
        }

        /// <summary>
        /// Loads the cut scene for moussa_hello. CutScene.LoadAction calls it with the scene to
        /// fill.
        /// </summary>
        void MoussaHello(CutScene cs)
        {

            // RoomContents is the first cue added, ahead of the face animation and the dialogue
            // groups.
            cs.add_cue(new RoomContents());
            GroupCue text_and_face = new GroupCue();
            // The face animation is built, filled with its images and frame list, and only then
            // added to cs.
            FaceAnimation fa = new FaceAnimation(0, 1000000, 20, new Vector2(816, 334));
            // The faces are registered before add_graphic_frames runs. The first argument of the
            // calls below ranges from 1 to 7.
            AddMoussaSuitFaces(fa);
            fa.add_graphic_frames(2, 43);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(1, 6);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(7, 2);
            fa.add_graphic_frames(1, 7);
            fa.add_graphic_frames(2, 3);
            fa.add_graphic_frames(6, 4);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(2, 5);
            fa.add_graphic_frames(5, 2);
            fa.add_graphic_frames(3, 2);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(2, 2);
            fa.add_graphic_frames(1, 3);
            fa.add_graphic_frames(5, 1);
            fa.add_graphic_frames(2, 37);
            // fa is added to cs directly rather than to text_and_face, so it sits alongside the
            // three dialogue groups instead of inside one.
            cs.add_cue(fa);

            // The same GroupCue object is filled with a Sound and a Text and passed to CloseUp
            // three times in a row. Every cue in it starts at 0.
            text_and_face.add_cue(new Sound(0, "moussa_hello_a")); 
            text_and_face.add_cue(new Text(0, 1700, "Hi Moussa, what's up?"));
            text_and_face.CloseUp(cs);

            text_and_face.add_cue(new Sound(0, "moussa_hello_b")); 
            text_and_face.add_cue(new Text(0, 2800, "Bad things Colonel."));
            text_and_face.CloseUp(cs);

            text_and_face.add_cue(new Sound(0, "moussa_hello_c")); 
            text_and_face.add_cue(new Text(0, 700, "Fuck."));
            text_and_face.CloseUp(cs);

            // The last CloseUp call adds a group that holds only the EndCue.
            text_and_face.add_cue(new EndCue(0));
            text_and_face.CloseUp(cs);
        }
    }
}
