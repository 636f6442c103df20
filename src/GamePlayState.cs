/*
 * Drives normal room exploration each frame. Update positions the cursor and updates the room.
 * get_cursor then picks a cursor type from the first active hotspot under the cursor, the
 * inventory, pause and item-toggle keys are read, and a click goes to a hotspot whose type matches
 * that cursor type, so the cursor shown is the action a click performs. Switching to the inventory
 * or pause state only reassigns Game1.current_state, so the rest of this frame's Update, click
 * handling included, still runs. Draw layers the room background, room, text and cursor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    public class GamePlayState : BaseState, IState
    {
        SpriteBatch spriteBatch;
        /// <summary>
        /// Fetched once from Globals.tm and stretched into solid bars by draw_rect.
        /// </summary>
        Texture2D white_dot;

        public GamePlayState( SpriteBatch spriteBatch )
        {
            this.spriteBatch = spriteBatch;
            white_dot = Globals.tm.find_texture( "white_dot" );
        }

        public void Enter() { }

        public void Exit() { }

        private void check_inventory()
        {
            if ( Controls.pressed_once( Keys.I ) || Controls.pressed_once( Buttons.Y ) )
            {
                Game1.current_state = Game1.inventory_state;
            }
        }

        private void check_pause()
        {
            if ( Controls.pressed_once( Buttons.Start ) || Controls.pressed_once( Keys.Escape ) )
            {
                Game1.current_state = Game1.pause_state;
            }
        }

        /// <summary>
        /// Right click or B toggles between the item cursor and the grab cursor. Switching to item
        /// needs a held item, otherwise nothing changes. The new type survives the next get_cursor
        /// call, which leaves an item cursor as it is.
        /// </summary>
        private void check_item_scroll()
        {
            if ( Controls.right_clicked_once() || Controls.pressed_once( Buttons.B ) )
            {
                if ( Controls.cursor.cursor_type == Cursor.Type.item )
                    Controls.cursor.cursor_type = Cursor.Type.grab;
                else if ( Controls.cursor.item != null )
                {
                    Controls.cursor.cursor_type = Cursor.Type.item;
                }
            }
        }

        public void Update( GameTime gameTime )
        {
            Controls.set_cursor();
            Globals.current_room.Update();

            // Runs before check_item_scroll, so a toggle made this frame is what the click handler
            // below sees.
            Controls.cursor.cursor_type = get_cursor();

            check_inventory();
            check_pause();
            check_item_scroll();

            if ( Controls.clicked_once() || Controls.pressed_once( Buttons.A ) )
            {
                // Every click clears displayed text first, even one that hits no hotspot.
                Globals.clear_text();
                // Only the first active hotspot under the cursor that matches the cursor type acts.
                // Each branch breaks, so one click never fires two hotspots.
                for ( int i = 0; i < Globals.current_room.hotspots.Count; i++ )
                {
                    HotSpot hs = Globals.current_room.hotspots[ i ];
                    if ( hs.region.Contains( Controls.cursor.position.X, Controls.cursor.position.Y ) && hs.active )
                    {
                        if ( hs.type == HotSpot.Type.text && Controls.cursor.cursor_type == Cursor.Type.look )
                        {
                            TextHS te = ( TextHS )hs;
                            Globals.set_display_text( te.text );
                            break;
                        }

                        if ( hs.type == HotSpot.Type.room_change &&
                            ( Controls.cursor.cursor_type == Cursor.Type.go ||
                            Controls.cursor.cursor_type == Cursor.Type.go_left ||
                            Controls.cursor.cursor_type == Cursor.Type.go_right ) )
                        {
                            RoomChangeHS rc = ( RoomChangeHS )hs;
                            // Leaving the loop right after this matters, because the loop reads
                            // Globals.current_room.hotspots on each pass and would otherwise go on
                            // through the new room's hotspots.
                            Globals.current_room = rc.leads_to;

                            if ( rc.sfx_name != "" )
                            {
                                Globals.soundBank.PlayCue( rc.sfx_name );
                            }
                            break;
                        }



                        if ( hs.type == HotSpot.Type.dialogue && Controls.cursor.cursor_type == Cursor.Type.talk )
                        {
                            DialogueHS dia = ( DialogueHS )hs;
                            Game1.cutscene_state.Enter( dia.scene );
                            break;
                        }

                        if ( hs.type == HotSpot.Type.exit && Controls.cursor.cursor_type == Cursor.Type.exit )
                        {
                            ExitHS exit_hs = ( ExitHS )hs;
                            Globals.current_room = exit_hs.leads_to;
                            break;
                        }

                        // An item cursor over an item hotspot always ends the search here, so a
                        // held item of the wrong type uses up the click without trying later
                        // hotspots.
                        if ( hs.type == HotSpot.Type.item && Controls.cursor.cursor_type == Cursor.Type.item )
                        {
                            ItemHS item_hs = ( ItemHS )hs;
                            if ( item_hs.item_type == Controls.cursor.item.type )
                            {
                                Game1.cutscene_state.Enter( item_hs.cutscene );
                            }
                            break;
                        }

                        // Custom hotspots act under any cursor type and pass themselves to their
                        // own action delegate.
                        if ( hs.type == HotSpot.Type.custom )
                        {
                            CustomHS custom_hs = ( CustomHS )hs;
                            custom_hs.action( custom_hs );
                            break;
                        }
                    }
                }
            }
        }

        public void Draw( GameTime gameTime )
        {
            // The bound sub-rectangle of the room texture is stretched over the full 1280x720
            // screen before the room draws its own contents on top.
            spriteBatch.Draw( Globals.current_room.texture, new Rectangle( 0, 0, 1280, 720 ), Globals.current_room.bound, Color.White );
            Globals.current_room.Draw( spriteBatch );
            Globals.draw_text( spriteBatch );
            Controls.cursor.Draw( spriteBatch );
        }

        /// <summary>
        /// Outlines rect with four 2-pixel bars cut from white_dot. The right and bottom bars start
        /// at X + w and Y + h, so for rect (10, 10, 50, 30) they are (60, 10, 2, 30) and (10, 40,
        /// 50, 2), just outside the rectangle.
        /// </summary>
        public void draw_rect( Rectangle rect, Color col )
        {
            int X = rect.X;
            int Y = rect.Y;
            int w = rect.Width;
            int h = rect.Height;
            spriteBatch.Draw( white_dot, new Rectangle( X, Y, w, 2 ), col );
            spriteBatch.Draw( white_dot, new Rectangle( X, Y, 2, h ), col );
            spriteBatch.Draw( white_dot, new Rectangle( X + w, Y, 2, h ), col );
            spriteBatch.Draw( white_dot, new Rectangle( X, Y + h, w, 2 ), col );
        }

        /// <summary>
        /// An item cursor is kept until check_item_scroll clears it. Otherwise the first active
        /// hotspot in list order that contains the cursor sets the type. Item hotspots have no case
        /// here, so the search skips past them, and grab is returned when nothing matches.
        /// </summary>
        private Cursor.Type get_cursor()
        {
            if ( Controls.cursor.cursor_type == Cursor.Type.item )
                return Cursor.Type.item;

            foreach ( HotSpot hs in Globals.current_room.hotspots )
            {
                if ( hs.region.Contains( Controls.cursor.position.X, Controls.cursor.position.Y ) && hs.active )
                {
                    if ( hs.type == HotSpot.Type.custom )
                    {
                        CustomHS custom_hs = ( CustomHS )hs;
                        return custom_hs.cursor_type;
                    }

                    if ( hs.type == HotSpot.Type.dialogue )
                    {
                        return Cursor.Type.talk;
                    }

                    if ( hs.type == HotSpot.Type.text )
                    {
                        return Cursor.Type.look;
                    }

                    if ( hs.type == HotSpot.Type.room_change )
                    {
                        RoomChangeHS rc = ( RoomChangeHS )hs;
                        return rc.cursor_type;
                    }

                    if ( hs.type == HotSpot.Type.exit )
                    {
                        return Cursor.Type.exit;
                    }
                }
            }

            return Cursor.Type.grab;

        }
    }
}
