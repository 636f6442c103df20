/*
 * Fades the whole screen by stepping the opacity of a black overlay once per Update and drawing
 * that overlay over the 1280x720 screen. FadeIn and FadeOut only set the direction and step size.
 * Update moves the alpha toward 0 or 1 and marks the fade done when it gets there, which
 * fade_complete reports. Initialise must run before Draw so that the overlay texture is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SOLRETIA
{
  public class FadeManager
  {
    private static float fade_alpha = 0.0f;
    private static float fade_amount = 0.03f;
    private static Texture2D white_dot;
    private static FadeManager.FadeState fade_state;

    public static bool fade_complete()
    {
      if (FadeManager.fade_alpha == 0.0f || FadeManager.fade_alpha == 1f)
        return true;
      return false;
    }

    public static void Initialise()
    {
      FadeManager.white_dot = Globals.tm.find_texture("white_dot");
    }

    public static void FadeOut(float fade_amount)
    {
      FadeManager.fade_amount = fade_amount;
      FadeManager.fade_state = FadeManager.FadeState.fade_out;
    }

    public static void FadeIn(float fade_amount)
    {
      FadeManager.fade_amount = fade_amount;
      FadeManager.fade_state = FadeManager.FadeState.fade_in;
    }

    public static void FadeIn()
    {
      FadeManager.FadeIn(0.04f);
    }

    public static void FadeOut()
    {
      FadeManager.FadeOut(0.04f);
    }

    public static void Update()
    {
      if (FadeManager.fade_state == FadeManager.FadeState.fade_in)
      {
        // Clamping makes the alpha land exactly on 0, so the equality test below can end the fade.
        // At the default step of 0.04, a fade from 1 takes about 25 updates.
        FadeManager.fade_alpha = MathHelper.Clamp(FadeManager.fade_alpha - FadeManager.fade_amount, 0.0f, 1f);
        if (FadeManager.fade_alpha != 0.0f)
          return;
        FadeManager.fade_state = FadeManager.FadeState.done;
      }
      else
      {
        if (FadeManager.fade_state != FadeManager.FadeState.fade_out)
          return;
        FadeManager.fade_alpha = MathHelper.Clamp(FadeManager.fade_alpha + FadeManager.fade_amount, 0.0f, 1f);
        if (FadeManager.fade_alpha != 1f)
          return;
        FadeManager.fade_state = FadeManager.FadeState.done;
      }
    }

    public static void Draw(SpriteBatch spriteBatch)
    {
      spriteBatch.Draw(FadeManager.white_dot, new Rectangle(0, 0, 1280, 720), Color.Black * FadeManager.fade_alpha);
    }

    public enum FadeState
    {
      fade_in,
      fade_out,
      done,
    }
  }
}
