/*
 * Holds one location: its background texture and the part of it shown, its level, its music, its
 * hotspots and its game objects. The constructor derives all fixed data from the id through
 * find_texture_name, which returns the texture path and, as a side effect, sets bound, level and
 * music_name. Hotspots and objects are added and removed during play. Update and Draw forward to
 * the objects in their sorted order. add_cues turns the room's background and objects into
 * cutscene cues that share one time window. reload_texture fetches the background again by name,
 * for example after Globals.tm.unload_textures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Serialization;

namespace SOLRETIA
{
    public class Room
    {

        public ID id;
        public enum ID
        {
            bar, war_room, cellar,
            gaddafi_toilet,gaddafi_living_room,gaddafi_bedroom,
            nato_room, militia_man_room,rebel_leader_room,
            town_centre_night,libyan_hotel,
            wilson_bathroom, wilson_livingroom, wilson_bedroom, town_centre_day, newspaper, jk_house,jk_livingroom, libyan_bar,
        };

        public Texture2D texture;
        /// <summary>
        /// This is the source rectangle, in texture pixels, that Draw stretches over the whole
        /// screen.
        /// </summary>
        public Rectangle bound;//The bounds of the Texture that will appear on the splitscreen

        /// <summary>
        /// LoadingState switches on this value to decide which level to set up.
        /// </summary>
        public SaveGameData.Level level;

        public string texture_name;
        public string music_name = "";

        /// <summary>
        /// XmlIgnore keeps the hotspot list out of XML serialization of a Room.
        /// </summary>
        [XmlIgnore]
        public List<HotSpot> hotspots = new List<HotSpot>(5);
        /// <summary>
        /// Kept sorted on every add, so Update and Draw visit objects in the order GameObject's
        /// comparison gives; List.Sort throws if GameObject supplies no comparison.
        /// </summary>
        List<GameObject> gameobjects = new List<GameObject>(3);

        public Room(ID id)
        {
            this.id = id;
            // find_texture_name must run first, since it fills bound, level and music_name along
            // with the name used on the next line.
            texture_name = find_texture_name();
            texture = Globals.tm.find_texture(texture_name);
        }

        public void reload_texture()
        {
            // Uses the stored texture_name, so it gives the same background the constructor chose.
            texture = Globals.tm.find_texture(texture_name);
        }

        public void add_hotspot(HotSpot hs)
        {
            hotspots.Add(hs);
        }

        public void remove_all_hotspots(HotSpot.Type type)
        {
            // Removes every hotspot of the given type, including inactive ones.
            for (int i = 0; i < hotspots.Count; i++)
            {
                HotSpot hs = hotspots[i];
                if (hs.type == type)
                {
                    hotspots.Remove(hs);
                    // Stepping back after Remove keeps the item that shifted into slot i from
                    // being skipped; with matches at 0 and 1, the second is checked again at 0.
                    --i;
                }
            }
        }

        public void remove_hotspot(HotSpot hs)
        {
            for (int i = 0; i < hotspots.Count; i++)
            {
                HotSpot _hs = hotspots[i];
                // Matching is by region and type rather than by reference, so a separately built
                // hotspot with the same rectangle and type removes the stored one; only the first
                // match goes.
                if (_hs.region == hs.region && _hs.type == hs.type)
                {
                    hotspots.Remove(_hs);
                    return;
                }
            }
        }

        public void add_gameobject(GameObject go)
        {
            // A duplicate add is ignored; sorting after each add keeps the draw order valid
            // without a sort in Draw.
            if (!gameobjects.Contains(go))
            {
                gameobjects.Add(go);
                gameobjects.Sort();
            }
        }

        public void remove_gameobject(GameObject go)
        {
            // Removal is by texture name, so every object sharing go's texture_name is removed,
            // not only go.
            remove_gameobject(go.texture_name);
        }

        public void remove_gameobject(string s)
        {
            for (int i = 0; i < gameobjects.Count; i++)
            {
                GameObject go = gameobjects[i];
                if (go.texture_name == s)
                {
                    gameobjects.Remove(go);
                    // Same step-back as in remove_all_hotspots, so adjacent objects with the same
                    // name are all removed.
                    --i;
                }
            }
        }

        public bool Contains(GameObject go)
        {
            foreach (GameObject _go in gameobjects)
                if (go == _go)
                    return true;

            return false;
        }

        public void disable_hotspots()
        {
            // Applies to every hotspot whatever its type; enable_hotspots below reverses it for
            // all of them.
            foreach (HotSpot hs in hotspots)
                hs.active = false;
        }

        public void enable_hotspots()
        {
            foreach (HotSpot hs in hotspots)
                hs.active = true;
        }

        public void Update()
        {
            foreach (GameObject go in gameobjects)
                go.Update();
        }

        // Using a sprite batch, draw the background
        // texture, followed by any of the active
        // room's gameobjects
        public void Draw(SpriteBatch spriteBatch)
        {
            // The bound part of the texture fills 1280x720; the 1x1 bound of nato_room fills the
            // screen with one texel, and town_centre_night shows the region starting 720 pixels
            // down.
            spriteBatch.Draw(texture, new Rectangle(0, 0, 1280, 720), bound, Color.White);

            foreach (GameObject go in gameobjects)
                go.Draw(spriteBatch);
        }

        // Customised cues for each room
        public void add_cues(Cue cue, CutScene cs)
        {
            // Create a graphic gameobject to be displayed
            // between the start and end times passed in via
            // the cutscene cue
            cs.add_cue(new Graphic(cue.fire_at, cue.remove_at, this));

            // Each object gets a cue over the same fire_at to remove_at window as the background
            // Graphic.
            foreach (GameObject go in gameobjects)
            {
                // The AnimatedGameObject test comes first, so an object that passes both casts is
                // cued as an Animation.
                AnimatedGameObject ago = go as AnimatedGameObject;
                Character chara = go as Character;
                if (ago != null)
                    cs.add_cue(new Animation(cue.fire_at, cue.remove_at, ago)); 
                else if (chara != null)
                {
                    // Characters build their own cues from the room's cue, rather than being
                    // wrapped here.
                    chara.add_to_cutscene(cs, cue);
                }
                else
                    cs.add_cue(new Graphic(cue.fire_at, cue.remove_at, go));

            }   //Gameobjects are unique to each room
 
        }

        // The data for each room (background texture, the part of it
        // that is shown, the level it belongs to and its music) is
        // defined below, and the names of the background files will
        // be what you'd expect


        private string find_texture_name()//Set all the data here
        {
            string ret = "";
            // Each case sets bound, level and music_name as well as choosing the path; a new ID
            // needs a case here to get any of them.
            switch (id)
            {
                case Room.ID.war_room:
                    ret = "Backgrounds//warroom";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.UnitedNations;
                    music_name = "warroom_music";
                    break;
                case ID.cellar:
                    ret = "Backgrounds//cellar";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.UnitedNations;
                    music_name = "cellar_music";
                    break;
                case ID.bar:
                    ret = "Backgrounds//bar";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.UnitedNations;
                    music_name = "bar_ambient";
                    break;
                case ID.gaddafi_toilet:
                    ret = "Backgrounds//gaddafi_bathroom";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "gaddafi_palace";
                    break;
                case ID.gaddafi_living_room:
                    ret = "Backgrounds//living_room";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "gaddafi_palace";
                    break;
                case ID.gaddafi_bedroom:
                    ret = "Backgrounds//bedroom";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "gaddafi_palace";
                    break;
                case ID.rebel_leader_room:
                    ret = "Backgrounds//fire";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "fire_music";
                    break;
                case ID.nato_room:
                    ret = "black_dot";
                    // A one-pixel source rectangle, stretched by Draw to the full screen.
                    bound = new Rectangle(0, 0, 1, 1);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "warroom_music";
                    break;
                case ID.militia_man_room:
                    ret = "FilteredPhotos//tacky";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "horror_militia";
                    break;
                case ID.town_centre_night:
                    ret = "Backgrounds//tripoli_night";
                    // The source starts at y=720, so the lower 1280x720 region of the night
                    // background is shown.
                    bound = new Rectangle(0, 720, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "tripoli_night_ambient";
                    break;
                case ID.libyan_hotel:
                    ret = "Backgrounds//Tripoli_Hotel";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.GaddafiLibya;
                    music_name = "tripoli_night_ambient";
                    break;
                case ID.libyan_bar:
                    ret = "Backgrounds//nightclub";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "club_music";
                    break;
                case ID.jk_house:
                    ret = "Backgrounds//josh_house";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "suspense_josh";
                    break;
                case ID.jk_livingroom:
                    ret = "Backgrounds//jk_living_room";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "hippo";
                    break;
                case ID.town_centre_day:
                    ret = "Backgrounds//tripoli_day";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "wilson_palace";
                    break;
                case ID.newspaper:
                    ret = "Backgrounds//newspaper";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "newspaper_music";
                    break;
                case ID.wilson_bathroom:
                    ret = "Backgrounds//gaddafi_bathroom";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "wilson_palace";
                    break;
                case ID.wilson_bedroom:
                    ret = "Backgrounds//bedroom";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "wilson_palace";
                    break;
                case ID.wilson_livingroom:
                    ret = "Backgrounds//living_room";
                    bound = new Rectangle(0, 0, 1280, 720);
                    level = SaveGameData.Level.WilsonLibya;
                    music_name = "wilson_palace";
                    break;
            }

            return ret;
        }
    }
}
