// Stand-in for the game server: the shield group's purchase, answered from and kept in the player's state (Player.cs,
// Player.Purchase.cs): a shield of the shield table bought with gems out of its cooldown.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A shield (shield_id) bought at the client's action time for its gems: the player's shield lasts its time longer
        // (from then when none runs) and the shield may not be bought again for its cooldown. The reply holds the
        // shield's end and the resources (refused during the cooldown or when the gems fall short: as they are).
        [Call("shield/buy")]
        Dictionary<string, object> shieldBuy(Player player, Dictionary<string, object> param)
        {
            string id = param.ContainsKey("shield_id") ? Convert.ToString(param["shield_id"]) : null;
            Dictionary<string, object> shield = Tables.Row("shield", id);
            if (shield == null) return null;
            long at = param.ContainsKey("action_time") ? Convert.ToInt64(param["action_time"]) : now();
            int price = (int)(double)shield["gem"];
            long cooldownAt;
            player.shieldCooldowns.TryGetValue(id, out cooldownAt);
            Dictionary<string, object> reply = new Dictionary<string, object>();
            if (at < cooldownAt || player.gem < price)
            {
                reply["result"] = shopFailed_g;
            }
            else
            {
                player.spendGems(price, "msg_gemlog_09", id);
                player.shieldEndAt = Math.Max(player.shieldEndAt, at) + (long)(double)shield["time"];
                player.shieldCooldowns[id] = at + (long)(double)shield["cooldown"];
            }
            reply["shield_end_at"] = player.shieldEndAt;
            reply["resources"] = player.Wallets();
            return reply;
        }
    }
}
