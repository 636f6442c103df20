using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;

namespace SOLRETIA
{
    // A hotspot is a part of the background
    // that the player can point and click at
    // to initiate a room change or for other reasons
    // e.g. to start a bit of dialogue.
    //
    // When you add a hotspot to a background, you need
    // to decide what kind of hotspot it is.
    //
    // The types that we've put in for you presently are:
    //
    // room_change - a hotspot the player travels to a
    // different room using :)
    //
    // dialogue - a hotspot that starts a CutScene (see below)
    // when the player points/clicks at it.
    //
    // custom - a hotspot that calls your definition of a method whenever
    // clicked. This is the most flexible type of hotspot: you can
    // do whatever you want in a custom hotspot.
    //
    // More types are up to you, since you can use custom or modify the
    // existing ones, but we recommend that you discuss with
    // your teaching staff before going overboard adding more types.

    [XmlInclude(typeof(RoomChangeHS))]
    [XmlInclude(typeof(ExitHS))]
    [XmlInclude(typeof(ItemHS))]
    [XmlInclude(typeof(CustomHS))]
    [XmlInclude(typeof(DialogueHS))]
    public abstract class HotSpot
    {
        /// <summary>
        /// Room.remove_all_hotspots and remove_hotspot match on this value, not on the subclass.
        /// </summary>
        [XmlRootAttribute("HotSpotType")]
        public enum Type { room_change, dialogue, view, custom, exit, item,text };

        public Type type;
        public Rectangle region;
        /// <summary>
        /// Room.disable_hotspots and enable_hotspots set this for every hotspot in a room at once.
        /// </summary>
        public bool active = true;

        public HotSpot()
        {
        }

        // Note: In general, you'll need to use full scale
        // coordinates when defining the regions for
        // any of these hotspots, since the mouse coordinates are
        // reported in those, and the Rectangle.Contains method
        // doesn't adjust coordinates based on scaling

        public HotSpot(Rectangle region, Type type)
        {
            this.region = region;
            this.type = type;
        }
    }

    // Note that there are up to 11 different hotspots in 19 rooms
    // so it would be quite onerous to create a custom
    // interface for constructing or loading hotspots into each
    // room. A simpler way is to define them by hand,
    // using simple lists of objects of the types below.

    public class TextHS : HotSpot
    {
        public string text;

        public TextHS(Rectangle region, string text)
            : base(region, HotSpot.Type.text)
        {
            this.text = text;
        }
    }

    public class RoomChangeHS : HotSpot
    {
        public Room leads_to;
        public Cursor.Type cursor_type;
        public string sfx_name;

        // When the player hovers over a hotspot, the
        // cursor will change. The cursor_type member
        // tells us what type of cursor to change it to.

        public RoomChangeHS()
        {
        }

        /// <summary>
        /// All the shorter overloads chain into the four-argument constructor. The cursor defaults
        /// to Cursor.Type.go and sfx_name to an empty name.
        /// </summary>
        public RoomChangeHS(Rectangle region,
                            Room leads_to)
            : this(region, leads_to, Cursor.Type.go, "")
        {
        }

        public RoomChangeHS(Rectangle region,
                            Room leads_to,
                            Cursor.Type cursor_type)
            : this(region, leads_to, cursor_type, "")
        {
        }

        public RoomChangeHS(Rectangle region,
                            Room leads_to,
                            string sfx_name)
            : this(region, leads_to, Cursor.Type.go, sfx_name)
        {
        }

        public RoomChangeHS(Rectangle region,
                            Room leads_to,
                            Cursor.Type cursor_type,
                            string sfx_name)
            : base(region, Type.room_change)
        {
            this.cursor_type = cursor_type;
            this.leads_to = leads_to;
            this.sfx_name = sfx_name;
        }
    }

    public class DialogueHS : HotSpot
    {
        /// <summary>
        /// Not serialized, so a DialogueHS read back from XML has no scene until one is assigned
        /// again.
        /// </summary>
        [XmlIgnore]
        public CutScene scene;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. type and region are restored
        /// from their public fields.
        /// </summary>
        public DialogueHS()
        {
        }

        public DialogueHS(Rectangle region, CutScene scene)
            : base(region, Type.dialogue)
        {
            // When the player clicks on this type of
            // hotspot, start going through the list of
            // nodes in the passed in CutScene object
            this.scene = scene;
        }
    }

    public class ExitHS : HotSpot
    {
        public Room leads_to;

        public ExitHS()
        {
        }

        /// <summary>
        /// Fixed strip along the bottom of the 1280x720 screen: 529 + 191 = 720, so it reaches the
        /// lower edge at full width.
        /// </summary>
        public ExitHS(Room leads_to)
            :base(new Rectangle(0,529,1280,191),Type.exit)
        {
            this.leads_to = leads_to;
        }
    }

    public class ItemHS : HotSpot
    {
        public Item.Type item_type;
        public CutScene cutscene;

        public ItemHS()
        {
        }

        /// <summary>
        /// Each item hotspot carries the cut scene that goes with it, alongside the item type.
        /// </summary>
        public ItemHS(Rectangle region, Item.Type item_type, CutScene cutscene)
            : base(region, Type.item)
        {
            this.item_type = item_type;
            this.cutscene = cutscene;
        }
    }

    public class CustomHS : HotSpot
    {
        // The method called when this hotspot is clicked
        public delegate void Action(HotSpot hs);

        public Action action;
        public Cursor.Type cursor_type;

        public CustomHS()
        {
        }

        public CustomHS(Rectangle region, Action action, Cursor.Type cursor_type)
            : base(region, Type.custom)
        {
            this.cursor_type = cursor_type;
            this.action = action;
        }
    }
    public class ItemGetHS : HotSpot
    {
    }
}
