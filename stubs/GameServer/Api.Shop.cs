// Stand-in for the game server: the shop group's calls. The store answers unpaid (nothing paid is granted).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The packages on sale, by id, with the fields the client reads (label, p_start, p_end, infoWin, cnt,
        // max_cnt ...); this server has put none on sale.
        readonly Dictionary<string, object> packages_ = new Dictionary<string, object>();

        // The packages on sale, the player's limited offers and when the beginner's offers end.
        [Call("shop/get_package")]
        Dictionary<string, object> shopGetPackage(Player player, Dictionary<string, object> param)
        {
            // Each package with how often the player bought it (Player.Purchase.cs).
            Dictionary<string, object> packages = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> package in packages_)
            {
                Dictionary<string, object> fields = new Dictionary<string, object>((Dictionary<string, object>)package.Value);
                int bought;
                player.packagesBought.TryGetValue(package.Key, out bought);
                fields["cnt"] = bought;
                packages[package.Key] = fields;
            }
            Dictionary<string, object> limited = new Dictionary<string, object>();
            foreach (KeyValuePair<string, Dictionary<string, object>> offer in player.limitedOffers) limited[offer.Key] = offer.Value;
            return new Dictionary<string, object>
            {
                { "packages", packages },
                { "limited", limited },
                { "lto_end_at", player.limitedOffersEndAt },
            };
        }
    }
}
