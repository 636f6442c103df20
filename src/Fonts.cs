/*
 * Loads the three sprite fonts into static fields when an instance is constructed, so one must be
 * created before any code, such as subtitle wrapping, reads them.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SOLRETIA
{
  public class Fonts
  {
    public static SpriteFont MenuFont;
    public static SpriteFont SubtitleFont;
    public static SpriteFont DialogueItemFont;
    
    public Fonts(ContentManager Content)
    {
      Fonts.MenuFont = Content.Load<SpriteFont>("MenuFont");
      Fonts.SubtitleFont = Content.Load<SpriteFont>("SubtitleFont");
      Fonts.DialogueItemFont = Content.Load<SpriteFont>("DialogueItemFont");
    }
  }
}
