// Stand-in for the game server: the auto-charge services (Player.Autocharge.cs), bought from a building's menu, the
// main building's settings window or the repair and reload windows.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A service (type: its autocharge_function row) bought for its row's cost, when the row is on sale and the
        // service does not run already, else 404. The reply gives the money held, the services bought, the cannons
        // (their bullets and elements) and the defenders, which the service may have changed.
        [Call("shop/buy_autocharge_function")]
        Dictionary<string, object> shopBuyAutochargeFunction(Player player, Dictionary<string, object> param)
        {
            long time = now();
            int type = Convert.ToInt32(param["type"]);
            Dictionary<string, object> row = Tables.Row("autocharge_function", type.ToString());
            if (row == null || player.AutochargeOn(type, time)) return null;
            if (!player.Pay((string)row["buyResource"], (int)Tables.Number("autocharge_function", type.ToString(), "cost"))) return null;
            player.EndDueElements(time);
            player.StartAutocharge(type, time);
            Dictionary<string, object> reply = player.Autocharges();
            reply["resources"] = player.Wallets();
            reply["cannons"] = player.cannons;
            reply["defense_monster"] = player.defenseMonsters;
            return reply;
        }
    }
}
