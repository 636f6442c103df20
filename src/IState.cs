/*
 * Every game state implements this: entry and exit hooks, plus per-frame Update and Draw.
 */
using Microsoft.Xna.Framework;

namespace SOLRETIA
{
    public interface IState
    {
        void Enter();
        void Exit();

        void Update(GameTime gameTime);
        void Draw(GameTime gameTime);

    }
}
