using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void logo_leaves_for_the_start_prompt_after_240_updates_or_at_once_on_enter()
        {
            run(game =>
            {
                Game1.current_state = Game1.logo_state;
                // Exactly 240 updates keep the logo up and the 241st moves on, so the timer
                // boundary is pinned from both sides.
                frames(240);
                Assert.Same(Game1.logo_state, Game1.current_state);
                frame();
                Assert.Same(Game1.start_prompt_state, Game1.current_state);

                Game1.current_state = Game1.logo_state;
                // Ten frames is far below 240, so only Enter can explain the switch.
                frames(10);
                press(ENTER);
                Assert.Same(Game1.start_prompt_state, Game1.current_state);
            });
        }

        [Fact]
        public void start_on_a_pad_opens_the_language_warning_and_yes_opens_the_menu()
        {
            run(game =>
            {
                Game1.current_state = Game1.start_prompt_state;
                // With no input, the start prompt stays put.
                frames(2);
                Assert.Same(Game1.start_prompt_state, Game1.current_state);
                pad_press(Buttons.Start);
                Assert.Same(Game1.lang_warn_state, Game1.current_state);
                using (var answer = answer_box("Return"))
                {
                    frame();
                    answer.WaitForExit();
                }
                Assert.Same(Game1.menu_state, Game1.current_state);
            });
        }
    }
}
