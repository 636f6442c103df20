/*
 * Represents a story character as a GameObject whose texture name, start position and draw order
 * come from static lookups keyed by Type. A character can own child GameObjects. When it has any,
 * the children stand in for its own texture in Draw and in cutscene cues, they are updated through
 * it, and they move with it in set_position. Children are kept sorted by draw_order, so they
 * update and draw in ascending draw_order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace SOLRETIA
{
    public class Character : GameObject
    {
        public enum Type
        {
            ben_seib,
            gaddafi,
            us_president,
            aus_president,
            iran_president,
            rebel_leader,
            nato_commander,
            militia_man,
            moussa_koussa,
            newspaper_girl,
            josh_koen,
            jonathan_tree,
            wilson,
            moussa_small,
            wilson_nato
        };
     
        public Type type;
        public bool visible = true;

        private List<GameObject> gameobjects = new List<GameObject>(3);

        /// <summary>
        /// The base constructor receives the three lookup results and Rectangle.Empty, so the
        /// source bound covers the whole texture.
        /// </summary>
        public Character(Type type)
            : base(find_texture_name(type), Rectangle.Empty, find_position(type), find_draw_order(type))
        {
            
        }
        /// <summary>
        /// Shifts each child by the same amount the character moves, which keeps their relative
        /// placement. For example, moving from x=100 to x=120 gives refx = -20, so a child at x=110
        /// ends at x=130. The float coordinates are truncated toward zero by the int casts.
        /// </summary>
        public void set_position(Vector2 pos)
        {
            int refx = position.X - (int)pos.X;
            int refy = position.Y - (int)pos.Y;
            position.X = (int)pos.X;
            position.Y = (int)pos.Y;
            foreach (GameObject go in gameobjects)
            {
                go.position.X -= refx;
                go.position.Y -= refy;
            }
           
        }

        /// <summary>
        /// An object already in the list is ignored. Sorting after each add keeps the list in
        /// ascending draw_order through GameObject.CompareTo, but List.Sort is unstable, so
        /// children with equal draw_order may swap places.
        /// </summary>
        public void add_gameobject(GameObject go)
        {
            if (!gameobjects.Contains(go))
            {
                gameobjects.Add(go);
                gameobjects.Sort();
            }
        }
        /// <summary>
        /// Without children, the character adds one Graphic cue for itself. Otherwise it adds one
        /// cue per child with the given cue's fire_at and remove_at: an Animation for each
        /// AnimatedGameObject and a Graphic for each other child. In that case the character itself
        /// gets no cue.
        /// </summary>
        public void add_to_cutscene(CutScene cs, Cue cue)
        {
            if (gameobjects.Count == 0)
                cs.add_cue(new Graphic(cue.fire_at, cue.remove_at, this));
            else
            {
                foreach (GameObject go in gameobjects)
                {
                    // "as" gives null for a child that is not an AnimatedGameObject, which sends
                    // it down the Graphic branch.
                    AnimatedGameObject ao = go as AnimatedGameObject;
                    if (ao != null)
                    {
                        cs.add_cue(new Animation(cue.fire_at, cue.remove_at, ao));
                    }
                    else
                    {
                        cs.add_cue(new Graphic(cue.fire_at, cue.remove_at, go));
                    }

                }
            }
        }

        /// <summary>
        /// Only the children are updated; the character itself has no per-frame state.
        /// </summary>
        public override void Update()
        {
            

            foreach (GameObject go in gameobjects)
                go.Update();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!visible)
                return;

            // The character's own texture is drawn only when it has no children, which matches how
            // add_to_cutscene treats it.
            if (gameobjects.Count == 0)
                spriteBatch.Draw(texture, position, bound, Color.White);
            foreach (GameObject go in gameobjects)
                go.Draw(spriteBatch);
        }

        /// <summary>
        /// Only the three president types get 1; every other type, including the explicit cases,
        /// gets 10.
        /// </summary>
        private static float find_draw_order(Type type)
        {
            switch (type)
            {
                case Type.gaddafi:
                    return 10;
                case Type.us_president:
                case Type.aus_president:
                case Type.iran_president:
                    return 1;
                case Type.moussa_small:
                    return 10;
                default:
                    return 10;

            }
        }
        /// <summary>
        /// Exactly one type starts at (70, 0); every other type returns the origin.
        /// </summary>
        private static Point find_position(Type type)
        {
            switch (type)
            {

                case Type.gaddafi:
                    return Point.Zero;
                case Type.us_president:
                case Type.aus_president:
                case Type.iran_president:
                    return Point.Zero;
                case Type.rebel_leader:
                    return new Point(0, 0);
                case Type.nato_commander:
                    return new Point(0, 0);
                case Type.militia_man:
                    return new Point(0, 0);
                case Type.moussa_koussa:
                    return new Point(0, 0);
                case Type.newspaper_girl:
                    return new Point(0, 0);
                case Type.josh_koen:
                    return new Point(0, 0);
                case Type.jonathan_tree:
                    return new Point(0, 0);
                case Type.ben_seib:
                    return new Point(70, 0);
                case Type.wilson:
                    return new Point(0, 0);
                case Type.wilson_nato:
                    return new Point(0, 0);
                case Type.moussa_small:
                    return new Point(0, 0);
                default:
                    return Point.Zero;

            }
        }
        /// <summary>
        /// Every declared Type member has a case here, so the default is reached only for values
        /// outside the enum. Two of the types map to the same texture path.
        /// </summary>
        private static String find_texture_name(Character.Type type)
        {
            switch (type)
            {
                case Type.wilson_nato:
                    return "Characters//wilson_telephone";
                case Type.moussa_small:
                    return "Characters//moussa_small";
                case Type.us_president:
                    return "Characters//uspres_base";
                case Type.gaddafi:
                    return "Characters//gaddafi";
                case Type.aus_president:
                    return "Characters//aus_pres";
                case Type.iran_president:
                    return "Characters//iran_pres";
                case Type.ben_seib:
                    return "Characters//iran_pres";

                case Type.rebel_leader:
                    return "Characters//rebel_leader";
                case Type.nato_commander:
                    return "Characters//nato_commander";
                case Type.militia_man:
                    return "Characters//militia_men";
                case Type.moussa_koussa:
                    return "Characters//moussa_koussa";
                case Type.newspaper_girl:
                    return "Characters//newspaper_girl";
                case Type.josh_koen:
                    return "Characters//josh_koen";
                case Type.jonathan_tree:
                    return "Characters//jon_tree";
                case Type.wilson:
                    return "Characters//wilson_uniform";
                default:
                    return "";
            }
        }
    }
}
