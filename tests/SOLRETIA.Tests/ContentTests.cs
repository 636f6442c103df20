using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Graphics;
using SOLRETIA;
using Xunit;
using static SOLRETIA.Tests.Harness;

namespace SOLRETIA.Tests
{
    public class ContentTests
    {
        /// <summary>
        /// Builds the three chapters and plays every cut scene the game defines to its end, its
        /// sounds through the real sound bank: a missing texture or cue fails here.
        /// </summary>
        [Fact]
        public void every_chapter_builds_and_every_cut_scene_plays_to_its_end()
        {
            run(game =>
            {
                Game1.current_state = Game1.gameplay_state;
                game.define_gaddafi_libya();
                game.define_UN();
                game.define_wilson_libya();
                FieldInfo[] scenes = typeof(Game1).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                    .Where(f => f.FieldType == typeof(CutScene)).OrderBy(f => f.Name).ToArray();
                Assert.True(scenes.Length > 50, scenes.Length.ToString());
                foreach (FieldInfo field in scenes)
                {
                    Globals.current_room = Game1.gaddafi_bathroom;
                    Game1.cutscene_state.Enter((CutScene)field.GetValue(field.IsStatic ? null : game));
                    play_scene(100);
                }
            });
        }
    }
}
