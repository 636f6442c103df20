/*
 * An inventory item whose type alone sets its texture, looked up through Globals.tm, and its
 * display name, both filled in when it is constructed. An optional cutscene travels with it.
 * Equality compares only type and exact runtime class, which lets Inventory find and remove items
 * by building a new Item of the wanted type. CompareTo returns 1 for every argument.
 */
using System;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

namespace SOLRETIA
{
    public class Item : IComparable<Item>
    {
        public Texture2D texture;
        public Vector2 position;
        public enum Type {uniform, video_tape, envelope, key, makeup_set, rock, hotgirl_custume,wig};
        public Type type;
        public string name;
        public CutScene cutscene;

        public Item( Type type, CutScene cutscene )
        {
            this.type = type;
            this.cutscene = cutscene;
            set_fields( type );
        }

        /// <summary>
        /// Shorthand for an item with no cutscene. Each construction still performs a texture
        /// lookup.
        /// </summary>
        public Item( Type type ) : this( type, null ) { }

        private void set_fields( Type type )
        {
            switch ( type )
            {
                case Type.hotgirl_custume:
                    texture = Globals.tm.find_texture( "Items//costume" );
                    name = "Hot Girl Costume";
                    break;
                case Type.makeup_set:
                    texture = Globals.tm.find_texture( "Items//makeup_set" );
                    name = "Makeup Set";
                    break;
                case Type.rock:
                    texture = Globals.tm.find_texture( "Items//inventory_rock" );
                    name = "Libyan Rock";
                    break;
                case Type.uniform:
                    texture = Globals.tm.find_texture( "Items//uniform" );
                    name = "Muammar Gaddafi's Uniform";
                    break;
                case Type.video_tape:
                    texture = Globals.tm.find_texture( "Items//video_tape" );
                    name = "Fish to Human Video Tape";
                    break;
                case Type.key:
                    texture = Globals.tm.find_texture( "Items//key" );
                    name = "Key";
                    break;
                case Type.envelope:
                    texture = Globals.tm.find_texture( "Items//envelope" );
                    name = "Green Envelope";
                    break;
                 case Type.wig:
                    texture = Globals.tm.find_texture( "Items//wig_item" );
                     name = "Wig";
                     break;
            }

        }

        /// <summary>
        /// Two items of the same type are equal whatever their position, texture or cutscene. An
        /// instance of a subclass never equals a plain Item, because the runtime types must match.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( obj == null || GetType() != obj.GetType() )
                return false;

            Item other = ( Item )obj;
            return other.type == type;
        }

        public int CompareTo( Item i )
        {
            return 1;
        }
    }
}
