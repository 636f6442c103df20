/*
 * Declares an empty abstract base class for game states to derive from.
 */
namespace SOLRETIA
{
    public abstract class BaseState
    {

    }
}
