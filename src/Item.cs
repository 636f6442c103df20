using System;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

namespace SOLRETIA
{
    /// <summary>
    /// An item is identified by its type alone. Texture and display name are filled in from that
    /// type when it is built.
    /// </summary>
    public class Item : IComparable<Item>
    {
        public Texture2D texture;
        public Vector2 position;
        public enum Type {uniform, video_tape, envelope, key, makeup_set, rock, hotgirl_custume,wig};
        public Type type;
        public string name;
        public CutScene cutscene;

        /// <summary>
        /// The cutscene may be null; only the crafted costume is given one here.
        /// </summary>
        public Item( Type type, CutScene cutscene )
        {
            this.type = type;
            this.cutscene = cutscene;
            set_fields( type );
        }

        public Item( Type type ) : this( type, null ) { }

        /// <summary>
        /// Texture and name stay null for any type this switch does not list.
        /// </summary>
        private void set_fields( Type type )
        {
            string value;

            switch ( type )
            {
                case Type.hotgirl_custume:
                    value = "Items//costume";
                    texture = Globals.tm.find_texture( value );
                    name = "Hot Girl Costume";
                    break;
                case Type.makeup_set:
                    value = "Items//makeup_set";
                    texture = Globals.tm.find_texture( value );
                    name = "Makeup Set";
                    break;
                case Type.rock:
                    value = "Items//inventory_rock";
                    texture = Globals.tm.find_texture( value );
                    name = "Libyan Rock";
                    break;
                case Type.uniform:
                    value = "Items//uniform";
                    texture = Globals.tm.find_texture( value );
                    name = "Muammar Gaddafi's Uniform";
                    break;
                case Type.video_tape:
                    value = "Items//video_tape";
                    texture = Globals.tm.find_texture( value );
                    name = "Fish to Human Video Tape";
                    break;
                case Type.key:
                    value = "Items//key";
                    texture = Globals.tm.find_texture( value );
                    name = "Key";
                    break;
                case Type.envelope:
                    value = "Items//envelope";
                    texture = Globals.tm.find_texture( value );
                    name = "Green Envelope";
                    break;
                 case Type.wig:
                    value = "Items//wig_item";
                     texture = Globals.tm.find_texture( value );
                     name = "Wig";
                     break;
            }

        }

        /// <summary>
        /// Two items are equal when they share a type, so list Contains and Remove with a fresh
        /// Item match any held item of that type.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( obj == null || GetType() != obj.GetType() )
                return false;

            Item other = ( Item )obj;
            return other.type == type;
        }

        /// <summary>
        /// Every comparison reports this item as the greater one.
        /// </summary>
        public int CompareTo( Item i )
        {
            return 1;
        }
    }
}
