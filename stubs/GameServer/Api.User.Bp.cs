// Stand-in for the game server: the user group's battle point calls, answered from the player's battle points
// (Player.Raid.cs). Points are bought with gems at the gem_for_bp row of the points added (the client's own price,
// UserBattlePoint.FullRecoveryGem); a purchase the player cannot pay, or of points with no row, is refused (404).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The points held, as the client reads them (UserBattlePoint.setFromHash).
        [Call("user/get_bp_info")]
        Dictionary<string, object> userGetBpInfo(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "profile", player.Profile() } };
        }

        // Buys back points up to the most: add_bp of them, or (0, as the client asks) all that are missing; more than
        // are missing is refused.
        [Call("user/recover_bp")]
        Dictionary<string, object> userRecoverBp(Player player, Dictionary<string, object> param)
        {
            int missing = Player.maxBattlePoints_g - player.RecoveredBattlePoints();
            int add = System.Convert.ToInt32(param["add_bp"]);
            return add > missing ? null : buyBattlePoints(player, add == 0 ? missing : add);
        }

        // Buys add_bp points, which may go over the most (the client shows points over it).
        [Call("user/add_bp")]
        Dictionary<string, object> userAddBp(Player player, Dictionary<string, object> param)
        {
            return buyBattlePoints(player, System.Convert.ToInt32(param["add_bp"]));
        }

        Dictionary<string, object> buyBattlePoints(Player player, int add)
        {
            Dictionary<string, object> row = Tables.Row("gem_for_bp", add.ToString());
            int price = row == null ? 0 : System.Convert.ToInt32(row["gem"]);
            if (add <= 0 || row == null || player.gem < price) return null;
            player.spendGems(price);
            player.battlePoints += add;
            return new Dictionary<string, object> { { "profile", player.Profile() }, { "resources", player.Resources() } };
        }
    }
}
