// Stand-in for the game server: the shop group's calls. The store answers unpaid (nothing paid is granted).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The packages on sale, by id, with the fields the client reads (label, p_start, p_end, infoWin, cnt,
        // max_cnt ...): the shop_package rows, on sale from the server's start for their time_limited hours (9999: for
        // good, until 2100), each for its price (buyResource, buyPrice) holding one item (item_id, amount).
        readonly Dictionary<string, object> packages_ = packagesOnSale();

        static Dictionary<string, object> packagesOnSale()
        {
            Dictionary<string, object> packages = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("shop_package"))
            {
                Dictionary<string, object> r = (Dictionary<string, object>)row.Value;
                string hours = Convert.ToString(r["time_limited"]);
                packages[row.Key] = new Dictionary<string, object>
                {
                    { "label", r["label"] }, { "p_start", now() }, { "p_end", hours == "9999" ? forGood_g : now() + long.Parse(hours) * 3600 },
                    { "infoWin", Convert.ToInt32(r["infoWin"]) }, { "max_cnt", Convert.ToInt32(r["max_cnt"]) }, { "buyResource", r["buyResource"] },
                    { "buyPrice", Convert.ToInt32(r["buyPrice"]) }, { "image_id", string.Empty }, { "img_msg", r["img_msg"] },
                    { "inbox", new Dictionary<string, object> { { "0", new Dictionary<string, object> { { "item_id", r["item_id"] }, { "amount", Convert.ToInt32(r["amount"]) } } } } },
                };
            }
            return packages;
        }

        // 2100-01-01 UTC, the end the client takes as none (ShopItemObjFillingPackage.isNoLimitTime).
        const long forGood_g = 4102444800;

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
