using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    /// <summary>
    /// The inventory over the game: choosing an item puts it on the cursor (or plays its own cut
    /// scene), right click or X moves it into or out of the crafting row.
    /// </summary>
    public class InventoryState : BaseState, IState
    {
        ContentManager Content;
        SpriteBatch spriteBatch;
        Rectangle title_safe;
        Texture2D white_dot;

        public InventoryState(ContentManager Content, SpriteBatch spriteBatch, Rectangle title_safe)
        {
            this.Content = Content;
            this.spriteBatch = spriteBatch;
            this.title_safe = title_safe;
            white_dot = Globals.tm.find_texture("white_dot");
            // Building this state replaces Globals.inventory with a new Inventory.
            Globals.inventory = new Inventory();
        }

        public void Enter()
        {
            Globals.inventory.initialise_selected_item();
        }

        /// <summary>
        /// Items left in the crafting row go back among the others.
        /// </summary>
        public void Exit()
        {
            Globals.inventory.clear_crafting();
        }

        public void Update(GameTime gameTime)
        {
            // The cursor is moved before its position is read. The inventory is updated with that
            // position before selected_item is read.
            Controls.set_cursor();
            int x = Controls.cursor.position.X;
            int y = Controls.cursor.position.Y;
            Globals.inventory.Update(x, y);
            Item item = Globals.inventory.selected_item;

            // A click must land on the selected item, but A acts on the selection wherever the
            // cursor is. This branch is checked first, so it wins over the ones below in the same
            // frame.
            if (item != null && ((Controls.clicked_once() && Globals.inventory.cursor_intersects_item(x, y)) || Controls.pressed_once(Buttons.A)))
            {
                item = Globals.inventory.selected_item;
                // An item with its own cut scene plays it and is not put on the cursor.
                if (item.cutscene != null)
                    Game1.cutscene_state.Enter(item.cutscene);
                else
                {
                    Controls.cursor.item = item;
                    Controls.cursor.cursor_type = Cursor.Type.item;
                    Game1.current_state = Game1.gameplay_state;
                }
            }
            else if (item != null && ((Controls.right_clicked_once() && Globals.inventory.cursor_intersects_item(x, y)) || Controls.pressed_once(Buttons.X)))
            {
                // This works as a toggle: an item that cannot go into the crafting row goes back
                // among the regular items.
                if (!Globals.inventory.add_to_crafting())
                    Globals.inventory.add_to_regular_items();
            }
            else if (Controls.pressed_once(Keys.I) || Controls.pressed_once(Buttons.Y) || Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.B))
                Game1.current_state = Game1.gameplay_state;
        }

        public void Draw(GameTime gameTime)
        {
            // The room is drawn first, then dimmed by 85% black over the title-safe area.
            Globals.current_room.Draw(spriteBatch);
            spriteBatch.Draw(white_dot, title_safe, Color.Black * 0.85f);
            spriteBatch.Draw(white_dot, new Rectangle(title_safe.X, 480, title_safe.Width, 2), Color.Gray);
            Globals.inventory.Draw(spriteBatch);
            if (Globals.inventory.selected_item != null)
                spriteBatch.DrawString(Fonts.DialogueItemFont, Globals.inventory.selected_item.name, new Vector2(150, title_safe.Y + 10), Color.Orange);
            // Drawn last so the cursor is above the inventory.
            Controls.cursor.Draw(spriteBatch);
        }
    }
}
