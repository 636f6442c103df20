/*
 * Holds the menu: five MenuOption entries in fixed order, each with a texture chosen by its type
 * and a visibility flag. Hiding or showing an option re-lays out the visible options in one
 * column. Selection moves up and down by list index and skips hidden options by recursing. Draw
 * renders only the visible options at their computed positions.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace SOLRETIA
{
    class MenuOption
    {
        public enum Type
        {
            resume,
            new_game,
            controls,
            buy_game,
            exit,
        };
        public Type type;
      
        public bool visible;
        public Vector2 position;
        public Texture2D texture;
        

        /// <summary>
        /// The switch covers every declared Type, so each option built here gets a texture.
        /// </summary>
        public MenuOption(Type type, bool visible)
        {
            this.type = type;
            this.visible = visible;
            switch (type)
            {
                case Type.resume:
                    texture = Globals.tm.find_texture("MelnerixMenu//resume");
                    break;
                case Type.new_game:
                    texture = Globals.tm.find_texture("MelnerixMenu//new_game");
                    break;
                case Type.buy_game:
                    texture = Globals.tm.find_texture("MelnerixMenu//buy");
                    break;
                case Type.controls:
                    texture = Globals.tm.find_texture("MelnerixMenu//controls");
                    break;
                case Type.exit:
                    texture = Globals.tm.find_texture("MelnerixMenu//exit");
                    break;
            }
        }
    }
    class MenuData
    {
        /// <summary>
        /// Returns the option at selected_index whether or not it is visible. Nothing here moves
        /// the index off a hidden option until choose_first, move_up or move_down is called.
        /// </summary>
        public MenuOption selected
        {
            get
            {
                return options[selected_index];
            }
        }
        private int selected_index = 0;

        private List<MenuOption> options = new List<MenuOption>(5);

        public MenuData()
        {
            options.Add(new MenuOption(MenuOption.Type.resume, true));
            options.Add(new MenuOption(MenuOption.Type.new_game, true));
            options.Add(new MenuOption(MenuOption.Type.controls, true));
            options.Add(new MenuOption(MenuOption.Type.buy_game, true));
            options.Add(new MenuOption(MenuOption.Type.exit, true));
           
            rearrange_items();
        }
        /// <summary>
        /// Each type appears once in options, so the layout is recomputed once per call. A type not
        /// in the list leaves everything unchanged.
        /// </summary>
        public void make_invisible(MenuOption.Type type)
        {
            foreach(MenuOption mo in options)
            {
                if (mo.type == type)
                {
                    mo.visible = false;
                    rearrange_items();
                }
                    
            }
        }
        public void make_visible(MenuOption.Type type)
        {
            foreach (MenuOption mo in options)
            {
                if (mo.type == type)
                {
                    mo.visible = true;
                    rearrange_items();
                }

            }
        }
        /// <summary>
        /// Stacks the visible options at x=850, starting at y=100 and 60 pixels apart, and leaves
        /// no gap for hidden ones. For example, with resume hidden, new_game sits at 100, controls
        /// at 160, buy_game at 220 and exit at 280.
        /// </summary>
        private void rearrange_items()
        {
            int y = 100;
            foreach (MenuOption mo in options)
            {
                if (!mo.visible)
                    continue;
                mo.position = new Vector2(850, y);
                y += 60;
            }
        }
        /// <summary>
        /// Selects and returns the first visible option in list order, or returns null if every
        /// option is hidden.
        /// </summary>
        public MenuOption choose_first()
        {
            int i = 0;
            foreach (MenuOption mo in options)
            {
                if (mo.visible)
                {
                    selected_index = i;                    
                    return mo;
                }
                i++;
            }
            return null;
        }

        /// <summary>
        /// Steps up and keeps recursing past hidden options. If the top option is hidden, the index
        /// bounces to 1. For example, on new_game with resume hidden, the index goes to 0, then
        /// back to 1.
        /// </summary>
        public void move_up()
        {
            if (selected_index > 0)
                selected_index -= 1;
            if (!selected.visible)
            {
                if (selected_index == 0)
                    selected_index += 1;
                else
                    move_up();
            }
        }
        /// <summary>
        /// Mirrors move_up. For example, on buy_game with exit hidden, the index goes to 4 and then
        /// back to 3, because the last option is hidden.
        /// </summary>
        public void move_down()
        {
            if (selected_index < options.Count-1)
                selected_index += 1;
            if (!selected.visible)
            {
                if (selected_index == options.Count - 1)
                    selected_index -= 1;
                else
                    move_down();
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (MenuOption mo in options)
            {
                if(mo.visible)
                    spriteBatch.Draw(mo.texture, mo.position, Color.White);
            }
        }
    }
}
