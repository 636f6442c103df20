/*
 * Shows one full-screen about image and returns to the menu state when Escape or the B button is
 * pressed. Its texture exists only between Enter, which loads it, and Exit, which unloads it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
  public class AboutState : BaseState, IState
  {
    private Texture2D about;
    private ContentManager Content;
    private SpriteBatch spriteBatch;

    public AboutState(ContentManager Content, SpriteBatch spriteBatch)
    {
      // A private ContentManager built on the shared service provider lets Exit unload this
      // texture without touching content loaded elsewhere.
      this.Content = new ContentManager(Content.ServiceProvider);
      this.Content.RootDirectory = "Content";
      this.spriteBatch = spriteBatch;
    }

    public void Enter()
    {
      this.about = this.Content.Load<Texture2D>("about");
    }

    public void Exit()
    {
      this.Content.Unload();
    }

    public void Update(GameTime gameTime)
    {
      if (!Controls.pressed_once(Keys.Escape) && !Controls.pressed_once(Buttons.B))
        return;
      Game1.current_state = Game1.menu_state;
    }

    public void Draw(GameTime gameTime)
    {
      this.spriteBatch.Draw(this.about, Vector2.Zero, Color.White);
    }
  }
}
