using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SOLRETIA
{
    /// <summary>
    /// Plays a CutScene against a clock in milliseconds from its start: cues come at fire_at, go
    /// at remove_at, and an EndCue hands over to the scene's return state.
    /// </summary>
    public class CutSceneState : BaseState, IState
    {
        SpriteBatch spriteBatch;
        ContentManager Content;
        CutScene cs;
        TimeSpan elapsed;

        public CutSceneState(SpriteBatch spriteBatch, ContentManager Content)
        {
            this.spriteBatch = spriteBatch;
            this.Content = Content;
        }

        public long milliseconds
        {
            get { return (long)elapsed.TotalMilliseconds; }
        }

        /// <summary>
        /// Builds the scene, plays the sounds that start at 0 and makes this the current state.
        /// Music is lowered while the scene plays.
        /// </summary>
        public void Enter(CutScene cs)
        {
            this.cs = cs;
            elapsed = TimeSpan.Zero;
            cs.build();
            foreach (Cue cue in cs.currently_displayed.ToList())
                fire(cue);
            Globals.DropMusic();
            Game1.current_state = this;
        }

        public void Enter() { }

        public void Exit() { }

        void fire(Cue cue)
        {
            Sound sound = cue as Sound;
            if (sound != null)
                Globals.soundBank.PlayCue(sound.name);
        }

        public void Update(GameTime gameTime)
        {
            elapsed += gameTime.ElapsedGameTime;
            long ms = milliseconds;

            if (cs.skippable && (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A)))
            {
                end();
                return;
            }

            for (int i = 0; i < cs.still_to_come.Count; i++)
            {
                Cue cue = cs.still_to_come[i];
                if ((long)cue.fire_at <= ms)
                {
                    cs.still_to_come.RemoveAt(i--);
                    cs.currently_displayed.Add(cue);
                    fire(cue);
                }
            }

            bool ended = false;
            foreach (Cue cue in cs.currently_displayed.ToList())
            {
                if (cue is EndCue)
                    ended = true;
                else if (cue is ClearAll && !((ClearAll)cue).cleared)
                {
                    // Clears what came before it; what comes with it stays, and so does a comic,
                    // which shows nothing without a panel, for the panels to come.
                    ((ClearAll)cue).cleared = true;
                    cs.currently_displayed.RemoveAll(c => c.fire_at < cue.fire_at && !(c is Comic));
                }
                else if (cue is StopMusic && !((StopMusic)cue).stopped_music)
                {
                    ((StopMusic)cue).stopped_music = true;
                    Globals.StopMusic();
                }
                else if (cue is RemoveGraphic)
                    ((RemoveGraphic)cue).remove_graphic(cs);
            }

            cs.currently_displayed.RemoveAll(c => c.remove_at != 0 && (long)c.remove_at <= ms);

            foreach (Cue cue in cs.currently_displayed.ToList())
                cue.Update(ms);

            if (ended)
                end();
        }

        /// <summary>
        /// Stops the effects unless the scene says not to, raises the music, hands the scene's
        /// dialogue menu to the chat state, goes to the return state and runs the post action.
        /// </summary>
        void end()
        {
            if (cs.stop_sfx_after)
                Globals.StopEffects();
            Globals.RaiseMusic();
            FadeManager.FadeIn();
            if (cs.dialogue_options != null)
                Game1.chat_state.dialogue_options = cs.dialogue_options;
            Game1.current_state = cs.return_state;
            if (cs.post_action != null)
                cs.post_action();
        }

        public void Draw(GameTime gameTime)
        {
            long ms = milliseconds;
            foreach (Cue cue in cs.currently_displayed.OrderBy(c => c.draw_order))
            {
                if (cue is Graphic)
                {
                    Graphic g = (Graphic)cue;
                    spriteBatch.Draw(g.texture, g.position, g.bound, Color.White);
                }
                else if (cue is Comic)
                    draw_comic((Comic)cue, ms);
                else if (cue is Text)
                {
                    Text t = (Text)cue;
                    for (int i = 0; i < t.lines.Count; i++)
                        spriteBatch.DrawString(Fonts.SubtitleFont, t.lines[i], t.pos[i], Color.Orange);
                }
                else if (cue is CreditText)
                {
                    CreditText t = (CreditText)cue;
                    for (int i = 0; i < t.text.Count; i++)
                        spriteBatch.DrawString(Fonts.MenuFont, t.text[i], t.positions[i], Color.White);
                }
                else
                    cue.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Draws the region of the comic that the latest panel or pan shows, fitted to the screen,
        /// or stretched over it when the scene is fullscreen.
        /// </summary>
        void draw_comic(Comic comic, long ms)
        {
            Transition pan = cs.currently_displayed.OfType<Transition>().LastOrDefault();
            ViewPanel panel = cs.currently_displayed.OfType<ViewPanel>().LastOrDefault();
            if (pan == null && panel == null)
                return;

            Rectangle source = pan != null ? pan.region(ms, cs.smooth_step) : panel.panel_region;
            Rectangle destination = Globals.viewport_rect;
            if (!cs.fullscreen)
            {
                float scale = Math.Min(1280f / source.Width, 720f / source.Height);
                destination.Width = (int)(source.Width * scale);
                destination.Height = (int)(source.Height * scale);
                destination.X = (1280 - destination.Width) / 2;
                destination.Y = (720 - destination.Height) / 2;
            }
            spriteBatch.Draw(comic.texture, destination, source, Color.White);
        }
    }
}
