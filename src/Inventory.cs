/*
 * Holds the player's items in two lists, regular and crafting, and lays them out on screen.
 * Regular items fill a 9-column grid of 100-pixel cells from (150, 150), and crafting items use
 * the same columns starting at y 500. Selection comes from hovering an item or from arrow keys
 * moving an index in Update. Moving the selected item between the lists reruns the crafting check,
 * which turns exactly a makeup set, a rock and a wig into a costume. item_history keeps every item
 * ever added, and List Contains and Remove here match by type through Item.Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    //controls the visual component of the inventory screens
    public class Inventory
    {
        //items from 0 -> 8
        //then 8 -> 17
        //then 17 -> 25
        //ect
        public Item selected_item;
        /// <summary>
        /// An index within whichever list the selected item came from, since cursor_intersects_item
        /// also sets it for crafting items.
        /// </summary>
        int selected_item_index;

        List<Item> items = new List<Item>( 10 );
        List<Item> crafting_items = new List<Item>( 10 );

        readonly Vector2 start_pos = new Vector2( 150, 150 );

        List<Item> item_history = new List<Item>( 20 );

        public Inventory() { }

        public bool contains( Item.Type type )
        {
            foreach ( Item i in items )
            {
                if ( i.type == type )
                    return true;
            }

            foreach ( Item i in crafting_items )
            {
                if ( i.type == type )
                    return true;
            }

            return false;
        }

        public void clear_crafting()
        {
            items.AddRange( crafting_items );
            crafting_items.Clear();

            rearrange_items();
        }

        /// <summary>
        /// Tests a 100x100 box at each item's position, regular items first, and selects the first
        /// hit. A miss returns false and leaves the previous selection unchanged.
        /// </summary>
        public bool cursor_intersects_item( int x, int y )
        {
            Rectangle rect = new Rectangle();
            rect.Width = 100;
            rect.Height = 100;

            int count = 0;
            foreach ( Item i in items )
            {
                rect.X = ( int )i.position.X;
                rect.Y = ( int )i.position.Y;
                if ( rect.Contains( x, y ) )
                {
                    selected_item = i;
                    selected_item_index = count;
                    return true;
                }

                count++;
            }

            count = 0;
            foreach ( Item i in crafting_items )
            {
                rect.X = ( int )i.position.X;
                rect.Y = ( int )i.position.Y;

                if ( rect.Contains( x, y ) )
                {
                    selected_item = i;
                    selected_item_index = count;
                    return true;
                }

                count++;
            }

            return false;
        }

        public void initialise_selected_item()
        {
            if ( items.Count > 0 )
            {
                selected_item = items[ 0 ];
                selected_item_index = 0;
            }
        }

        /// <summary>
        /// Because Contains matches by type, a selected item whose type is already in the crafting
        /// list is refused and only the layout is refreshed. Remove likewise takes the first
        /// regular item of that type.
        /// </summary>
        public bool add_to_crafting()
        {
            if ( selected_item == null )
                return false;

            if ( crafting_items.Contains( selected_item ) )
            {
                rearrange_items();
                return false;
            }
            items.Remove( selected_item );

            crafting_items.Add( selected_item );

            check_for_crafting();
            rearrange_items();
            return true;
        }

        /// <summary>
        /// Works like add_to_crafting in the other direction: a selected item whose type is already
        /// among the regular items is refused and only the layout is refreshed.
        /// </summary>
        public bool add_to_regular_items()
        {
            if ( items.Contains( selected_item ) )
            {
                rearrange_items();
                return false;
            }


            items.Add( selected_item );

            crafting_items.Remove( selected_item );

            check_for_crafting();
            rearrange_items();
            return true;
        }

        /// <summary>
        /// Puts the new item in the next grid cell of the regular list without moving the others.
        /// For count 10 the row is 10 / 9 = 1 and the column is 10 % 9 = 1, which gives position
        /// (250, 250). The count 0 branch gives the same cell the formula would.
        /// </summary>
        public void add_item( Item item )
        {
            int count = items.Count;
            //add to the end matey
            if ( count == 0 )
            {
                item.position = start_pos;
            }
            else
            {
                //row starts from 0
                item.position.Y = start_pos.Y + (count / 9 ) * 100;
                //needs to be in 100's
                item.position.X = start_pos.X + ( count % 9 ) * 100;
            }

            items.Add( item );

            item_history.Add( item );
        }


        /// <summary>
        /// Recomputes every position from list order, so it has to run after any change that takes
        /// an item out of the middle of a list.
        /// </summary>
        public void rearrange_items()
        {
            int start_count = 0;

            foreach ( Item i in items )
            {
                i.position.Y = start_pos.Y + start_count / 9 * 100;
                i.position.X = start_pos.X + start_count % 9 * 100;
                start_count++;
            }

            start_count = 0;
            foreach (Item i in crafting_items )
            {
                i.position.Y = 500 + start_count / 9 * 100;
                i.position.X = start_pos.X + start_count % 9 * 100;
                start_count++;
            }

        }

        /// <summary>
        /// Refuses any type already in item_history, even if that item has since been removed, so
        /// each type can be granted this way only once.
        /// </summary>
        public bool add_item_once( Item item )
        {
            foreach ( Item i in item_history )
            {
                if ( i.type == item.type )
                    return false;
            }

            add_item( item );

            return true;
        }

        /// <summary>
        /// Contains with freshly built items works because Equals compares only type, and a count
        /// of 3 means the list holds exactly those three. They are dropped and the costume is added
        /// to the regular items, carrying Game1.wear_custume as its cutscene. It is not recorded in
        /// item_history.
        /// </summary>
        private void check_for_crafting()
        {
            if ( crafting_items.Count == 3 &&
                crafting_items.Contains( new Item( Item.Type.makeup_set ) ) &&
                crafting_items.Contains( new Item( Item.Type.rock ) ) && 
                crafting_items.Contains( new Item (Item.Type.wig))  ) 
            {
                crafting_items.Clear();
                items.Add( new Item( Item.Type.hotgirl_custume, Game1.wear_custume ) );
            }
        }

        /// <summary>
        /// Takes the cursor's held item out of both lists and returns the cursor to grab with
        /// nothing held.
        /// </summary>
        public void remove_current_item()
        {
            items.Remove( Controls.cursor.item );
            crafting_items.Remove( Controls.cursor.item );
            Controls.cursor.item = null;
            Controls.cursor.cursor_type = Cursor.Type.grab;
        }

        public void remove_item( Item item )
        {
            items.Remove( item );
            crafting_items.Remove( item );
        }

        public void remove_item( Item.Type type )
        {
            // Stepping i back after each removal rechecks the slot the next item slid into, so
            // every item of that type is removed.
            for ( int i = 0; i < items.Count; i++ )
            {
                Item item = items[i];
                if ( item.type == type )
                {
                    items.Remove( item );
                    i--;
                }
            }

            for ( int i = 0; i < crafting_items.Count; i++ )
            {
                Item item = crafting_items[i];
                if ( item.type == type )
                {
                    crafting_items.Remove( item );
                    i--;
                }
            }
        }

        /// <summary>
        /// Acts only while the cursor is over an item. That hit test also resets the selection to
        /// the hovered item every frame, so the keys move from the hovered index. With 10 regular
        /// items, Right from index 9 gives 10 and the final guard then leaves the selection as it
        /// was. Down from index 1 is refused because 10 is not below 10.
        /// </summary>
        public void Update( int x, int y )
        {
            if ( items.Count == 0 && crafting_items.Count == 0 )
                return;

            if ( !cursor_intersects_item( x, y ) )
                return;

            if ( Controls.pressed_once( Keys.Left ) || Controls.pressed_once( Buttons.DPadLeft ) )
            {
                if ( selected_item_index > 0 )
                    selected_item_index--;
            }

            if ( Controls.pressed_once( Keys.Right ) || Controls.pressed_once( Buttons.DPadRight ) )
            {
                if ( selected_item_index + 1 <= items.Count )
                    selected_item_index++;
            }

            if ( Controls.pressed_once( Keys.Down ) || Controls.pressed_once( Buttons.DPadDown ) )
            {
                if ( selected_item_index + 9 < items.Count )
                    selected_item_index += 9;
            }

            if ( Controls.pressed_once( Keys.Up ) || Controls.pressed_once( Buttons.DPadUp ) )
            {
                if ( selected_item_index - 9 >= 0 )
                    selected_item_index -= 9;
            }

            //protect the last case
            //diff of 1 allowed
            //a crafting-row selection keeps its item, since the index is then a crafting index
            if ( selected_item_index < items.Count && items.Contains( selected_item ) )
                selected_item = items[ selected_item_index ];
        }

        public void Draw( SpriteBatch spriteBatch )
        {
            foreach ( Item i in items )
            {
                spriteBatch.Draw( i.texture, i.position, Color.White );
            }

            foreach ( Item i in crafting_items )
            {
                spriteBatch.Draw( i.texture, i.position, Color.White );
            }
        }
    }
}
