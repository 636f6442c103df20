using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SOLRETIA
{
    /// <summary>
    /// One line of a dialogue menu. An item built with visible false is offered once the item
    /// before it in its menu has been chosen.
    /// </summary>
    public class DialogueItem
    {
        public string text;
        public CutScene scene;
        public bool visible;

        public DialogueItem(string text, CutScene scene, bool visible)
        {
            this.text = text;
            this.scene = scene;
            this.visible = visible;
        }
    }

    /// <summary>
    /// The menu ChatState shows after a scene: the offered items, one of them highlighted.
    /// </summary>
    public class DialogueOptions
    {
        List<DialogueItem> items = new List<DialogueItem>(5);
        int highlighted;

        public void add_dialogue_item(DialogueItem item)
        {
            items.Add(item);
        }

        public void point_to_first()
        {
            highlighted = items.FindIndex(item => item.visible);
        }

        public void move_up()
        {
            for (int i = highlighted - 1; i >= 0; i--)
                if (items[i].visible) { highlighted = i; return; }
        }

        public void move_down()
        {
            for (int i = highlighted + 1; i < items.Count; i++)
                if (items[i].visible) { highlighted = i; return; }
        }

        /// <summary>
        /// The highlighted item's scene; choosing it offers the item after it.
        /// </summary>
        public CutScene get_highlighted_scene()
        {
            if (highlighted < 0)
                return null;
            if (highlighted + 1 < items.Count)
                items[highlighted + 1].visible = true;
            return items[highlighted].scene;
        }

        /// <summary>
        /// The scene of an offered item that leads back to play, or null when there is none.
        /// </summary>
        public CutScene find_exit()
        {
            foreach (DialogueItem item in items)
                if (item.visible && item.scene.return_state == Game1.gameplay_state)
                    return item.scene;
            return null;
        }

        /// <summary>
        /// Lists the offered items upward from the bottom of the title-safe area, the highlighted
        /// one in orange.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            List<DialogueItem> shown = items.FindAll(item => item.visible);
            Vector2 position = new Vector2(Globals.title_safe_rect.X, Globals.title_safe_rect.Bottom - shown.Count * Fonts.DialogueItemFont.LineSpacing);
            foreach (DialogueItem item in shown)
            {
                spriteBatch.DrawString(Fonts.DialogueItemFont, item.text, position + Vector2.One * 2, Color.Black);
                spriteBatch.DrawString(Fonts.DialogueItemFont, item.text, position, item == items[highlighted] ? Color.Orange : Color.White);
                position.Y += Fonts.DialogueItemFont.LineSpacing;
            }
        }
    }
}
