/*
 * Runs the pause menu: it draws a background, a menu column, the options and a selector, and acts
 * on the chosen option when Enter or A is pressed. Enter pauses the game's music and starts or
 * resumes the menu cue, and Exit undoes both, so the two must be called as a pair. The buy option
 * is shown only in trial mode. It leads either to the marketplace or to a warning box.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace SOLRETIA
{
  public class PauseState : BaseState, IState
  {
    private string[] msgbox_options = new string[1];
    private MenuData pause_menu_data;
    private SpriteBatch spriteBatch;
    private Game1 game;
    private Vector2 selector_pos;
    private Texture2D selector;
    private Texture2D controls;
    private Texture2D buy;
    private Texture2D exit;
    private Texture2D resume;
    private IAsyncResult result;
    private ContentManager Content;
    private Microsoft.Xna.Framework.Audio.Cue menu_music;
    private GameObject column;
    private GameObject background;

    public PauseState(ContentManager Content, SpriteBatch spriteBatch, Game1 game)
    {
      this.Content = new ContentManager(Content.ServiceProvider);
      this.Content.RootDirectory = "Content";
      // Only the selector texture comes from this state's own ContentManager, and nothing here
      // unloads it.
      this.selector = this.Content.Load<Texture2D>("MelnerixMenu//menu_selector");
      this.background = new GameObject("Animations//Menu//tripoli_burning0001", new Rectangle(0, 0, 1280, 720), Point.Zero, 0.0f);
      this.column = new GameObject("MelnerixMenu//menu_bar", new Rectangle(0, 0, 206, 720), new Point(828, 0), 0.0f);
      this.msgbox_options[0] = "Okay";
      this.pause_menu_data = new MenuData();
      this.spriteBatch = spriteBatch;
      this.game = game;
      this.set_selector_pos();
      this.menu_music = Globals.soundBank.GetCue("menu_music");
    }

    public void Update(GameTime gameTime)
    {
      // Visibility is refreshed every frame, so the buy option disappears on the next update once
      // trial mode ends.
      if (Guide.IsTrialMode)
        this.pause_menu_data.make_visible(MenuOption.Type.buy_game);
      else
        this.pause_menu_data.make_invisible(MenuOption.Type.buy_game);
      // Down is checked first, and up only when down was not pressed, so at most one move happens
      // per frame.
      if (Controls.down_once())
      {
        this.pause_menu_data.move_down();
        this.set_selector_pos();
      }
      else if (Controls.up_once())
      {
        this.pause_menu_data.move_up();
        this.set_selector_pos();
      }
      if (!Controls.pressed_once(Keys.Enter) && !Controls.pressed_once(Buttons.A))
        return;
      switch (this.pause_menu_data.selected.type)
      {
        case MenuOption.Type.resume:
          Game1.current_state = Game1.gameplay_state;
          break;
        case MenuOption.Type.controls:
          Game1.current_state = Game1.control_state;
          break;
        case MenuOption.Type.buy_game:
          if (PlayerIndexExtensions.can_buy_game(Controls.controlling_player))
          {
            Guide.ShowMarketplace(Controls.controlling_player);
            break;
          }
          // The box shows a single Okay button and runs asynchronously; complete_no_purchase ends
          // it when it closes.
          this.result = Guide.BeginShowMessageBox("Attention", "Your profile is unable to purchase this game.", this.msgbox_options, 0, MessageBoxIcon.Warning, new AsyncCallback(this.complete_no_purchase), null);
          break;
        case MenuOption.Type.exit:
          this.game.Exit();
          break;
      }
    }

    public void Draw(GameTime gameTime)
    {
      this.background.Draw(this.spriteBatch);
      this.column.Draw(this.spriteBatch);
      this.pause_menu_data.Draw(this.spriteBatch);
      this.spriteBatch.Draw(this.selector, this.selector_pos, Color.White);
    }

    public void Enter()
    {
      Globals.PauseMusic();
      // The cue that Exit paused is resumed; a new one is taken only when there is none to resume.
      if (!this.menu_music.IsPaused)
        this.menu_music = Globals.soundBank.GetCue("menu_music");
      if (this.menu_music.IsPaused)
        this.menu_music.Resume();
      else
        this.menu_music.Play();
      this.background.reload_texture();
      // The new_game entry is hidden on every entry, and then the selector is placed again in case
      // the selected entry is now invisible.
      this.pause_menu_data.make_invisible(MenuOption.Type.new_game);
      this.set_selector_pos();
    }

    public void Exit()
    {
      this.menu_music.Pause();
      Globals.ResumeMusic();
    }

    private void set_selector_pos()
    {
      // A hidden selected entry, such as buy_game after trial mode ends, falls back to the entry
      // that choose_first returns.
      if (this.pause_menu_data.selected.visible)
        this.selector_pos = this.pause_menu_data.selected.position;
      else
        this.selector_pos = this.pause_menu_data.choose_first().position;
      // The selector sits 25 pixels left of its option and 5 pixels above it, so an option at
      // (900, 300) puts the selector at (875, 295).
      this.selector_pos -= new Vector2(25f, 5f);
    }

    private void complete_no_purchase(IAsyncResult result)
    {
      Guide.EndShowMessageBox(result);
    }
  }
}
