// Stand-in for the game server: the user group's calls, answered from the player's state (Player.cs).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The player's resources, profile, items, shields, auto-charge services bought and options
        // (UserDataHolder.loadOwn).
        [Call("user/data")]
        Dictionary<string, object> userData(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "resources", player.Resources() },
                { "profile", player.Profile() },
                { "items", player.Items() },
                { "shields", player.Shields() },
                { "autocharge", player.Autocharges() },
                { "notification_options", player.notificationOptions },
                { "payment_options", player.paymentOptions },
                { "rewards", new Dictionary<string, object> { { "noah", player.HeroPresent() } } },
            };
        }

        // The PvP class the player is in and the one last told of (the client shows a change), and the class the
        // last month ended in; the player is then told of the class.
        [Call("user/pvp_info")]
        Dictionary<string, object> userPvpInfo(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> lastMonth = new Dictionary<string, object>();
            if (player.lastMonthPvpClass >= 0) lastMonth["pvp_class"] = player.lastMonthPvpClass;
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "current", new Dictionary<string, object> { { "last_pvp_class", player.pvpClassShown }, { "now_pvp_class", player.pvpClass } } },
                { "last_month", lastMonth },
            };
            player.pvpClassShown = player.pvpClass;
            return reply;
        }
    }
}
