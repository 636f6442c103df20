/*
 * Adds nothing to AnimatedGameObject beyond an empty public constructor.
 */
namespace SOLRETIA
{
  public class MenuSmoke : AnimatedGameObject
  {
    public MenuSmoke()
    {
    }
  }
}
