/*
 * Reports whether the gamer signed in on a given controller may buy content. It returns false when
 * no gamer is signed in there or the gamer is not on Live.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace SOLRETIA
{
  public static class PlayerIndexExtensions
  {
    public static bool can_buy_game(this PlayerIndex player)
    {
      SignedInGamer signedInGamer = Gamer.SignedInGamers[player];
      if (signedInGamer == null || !signedInGamer.IsSignedInToLive)
        return false;
      return signedInGamer.Privileges.AllowPurchaseContent;
    }
  }
}
