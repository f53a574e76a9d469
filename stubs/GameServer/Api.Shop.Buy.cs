// Stand-in for the game server: the shop's purchases with gems and resources (resource packs, the one-time resource
// offers, packages), answered from and kept in the player's state (Player.cs, Player.Purchase.cs). Gem prices follow the
// gem_convert table, as the client prices them (GemconvertTableCache).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The client's result codes of the shop's purchases (WebApiClient.CommonResult; ShopItemObjFillingExResources,
        // ShopItemObjFillingPackage name the others).
        const int shopFailed_g = -1;
        const int shopOfferAlreadyBought_g = -4;
        // A package that is not on sale, that costs more than the player holds, bought as often as it may be (choices
        // among the codes the client tells apart: it names no meaning of -101 and -102).
        const int shopPackageNotOnSale_g = -101;
        const int shopPackageShortOfResources_g = -102;
        const int shopPackageMaxedOut_g = -104;
        // gem_convert's target types (GemconvertTableCache.TargetTypeIds).
        const int gemConvertResource_g = 1;
        const int gemConvertGran_g = 3;

        // The one-time resource offers on sale, by shop id, with the fields the client reads (end, pay {gem}, add
        // {ratio, resource: amount}): the shop_resources_ex rows, on sale from the server's start for their time_sec.
        readonly Dictionary<string, Dictionary<string, object>> resourceOffers_ = resourceOffersOnSale();

        static Dictionary<string, Dictionary<string, object>> resourceOffersOnSale()
        {
            Dictionary<string, Dictionary<string, object>> offers = new Dictionary<string, Dictionary<string, object>>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("shop_resources_ex"))
            {
                Dictionary<string, object> r = (Dictionary<string, object>)row.Value;
                offers[row.Key] = new Dictionary<string, object>
                {
                    { "end", now() + Convert.ToInt64(r["time_sec"]) },
                    { "pay", new Dictionary<string, object> { { "gem", Convert.ToInt32(r["gem"]) } } },
                    { "add", new Dictionary<string, object> { { "ratio", Convert.ToInt32(r["ratio"]) }, { (string)r["resource"], Convert.ToInt32(r["amount"]) } } },
                };
            }
            return offers;
        }

        // The one-time resource offers, whether the player bought the offer, and the player's resources with the paid
        // gems the offers are paid with.
        [Call("shop/get_shop_resources_ex")]
        Dictionary<string, object> shopGetShopResourcesEx(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> resources = player.Wallets();
            resources["pgem"] = player.PaidGems;
            Dictionary<string, object> offers = new Dictionary<string, object>();
            foreach (KeyValuePair<string, Dictionary<string, object>> offer in resourceOffers_) offers[offer.Key] = offer.Value;
            return new Dictionary<string, object>
            {
                { "is_buy", player.resourceOfferBought },
                { "resources", resources },
                { "shop_resources_ex", offers },
            };
        }

        // Resources bought with gems ({name: amount}), each priced as the client prices it; the whole purchase is
        // refused when the gems fall short or a resource would pass its capacity. The reply holds the resources.
        [Call("shop/buy_resources")]
        Dictionary<string, object> shopBuyResources(Player player, Dictionary<string, object> param)
        {
            IDictionary bought = param.ContainsKey("resources") ? param["resources"] as IDictionary : null;
            if (bought == null) return null;
            int gold = player.gold, mana = player.mana, gran = player.gran, gems = 0;
            List<object[]> spent = new List<object[]>();
            foreach (DictionaryEntry e in bought)
            {
                int amount = Convert.ToInt32(e.Value);
                int price;
                switch (Convert.ToString(e.Key))
                {
                case "gold": gold += amount; price = gemsFor(gemConvertResource_g, amount); break;
                case "mana": mana += amount; price = gemsFor(gemConvertResource_g, amount); break;
                case "gran": gran += amount; price = gemsFor(gemConvertGran_g, amount); break;
                default: return null;
                }
                if (price < 0) return null;
                gems += price;
                spent.Add(new object[] { price, Convert.ToString(e.Key), amount });
            }
            if (player.gem < gems || player.GoldCapacity < gold || player.ManaCapacity < mana || player.GranCapacity < gran)
            {
                return new Dictionary<string, object> { { "result", shopFailed_g }, { "resources", player.Wallets() } };
            }
            foreach (object[] s in spent) player.spendGems((int)s[0], "msg_gemlog_07", new Dictionary<string, object> { { "0", s[1] } }, new Dictionary<string, object> { { "0", s[2] } });
            player.gold = gold;
            player.mana = mana;
            player.gran = gran;
            return new Dictionary<string, object> { { "resources", player.Wallets() } };
        }

        // A one-time resource offer (shop_id) bought with paid gems, once; the reply holds the resources.
        [Call("shop/buy_resources_ex")]
        Dictionary<string, object> shopBuyResourcesEx(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> offer;
            if (!param.ContainsKey("shop_id") || !resourceOffers_.TryGetValue(Convert.ToString(param["shop_id"]), out offer) || Convert.ToInt64(offer["end"]) < now())
            {
                return new Dictionary<string, object> { { "result", shopFailed_g } };
            }
            if (player.resourceOfferBought) return new Dictionary<string, object> { { "result", shopOfferAlreadyBought_g } };
            int price = Convert.ToInt32(((IDictionary)offer["pay"])["gem"]);
            int gold = player.gold, mana = player.mana, gran = player.gran;
            foreach (DictionaryEntry e in (IDictionary)offer["add"])
            {
                int amount = Convert.ToInt32(e.Value);
                switch (Convert.ToString(e.Key))
                {
                case "gold": gold += amount; break;
                case "mana": mana += amount; break;
                case "gran": gran += amount; break;
                }
            }
            if (player.PaidGems < price || player.GoldCapacity < gold || player.ManaCapacity < mana || player.GranCapacity < gran)
            {
                return new Dictionary<string, object> { { "result", shopFailed_g } };
            }
            player.pgem = player.PaidGems - price;
            player.spendGems(price);
            player.gold = gold;
            player.mana = mana;
            player.gran = gran;
            player.resourceOfferBought = true;
            return new Dictionary<string, object> { { "resources", player.Wallets() } };
        }

        // A package on sale (package_id) bought for its price (buyResource, buyPrice), at most max_cnt times (0: no
        // limit) within its period; its items (inbox) are given to the player's present box, with the package's label as
        // their message. The reply holds the resources.
        [Call("shop/buy_package")]
        Dictionary<string, object> shopBuyPackage(Player player, Dictionary<string, object> param)
        {
            string id = param.ContainsKey("package_id") ? Convert.ToString(param["package_id"]) : null;
            object found;
            IDictionary package = id != null && packages_.TryGetValue(id, out found) ? found as IDictionary : null;
            if (package == null || now() < Convert.ToInt64(package["p_start"]) || Convert.ToInt64(package["p_end"]) < now())
            {
                return new Dictionary<string, object> { { "result", shopPackageNotOnSale_g } };
            }
            int bought;
            player.packagesBought.TryGetValue(id, out bought);
            int max = Convert.ToInt32(package["max_cnt"]);
            if (max != 0 && max <= bought) return new Dictionary<string, object> { { "result", shopPackageMaxedOut_g } };
            string resource = Convert.ToString(package["buyResource"]);
            int price = Convert.ToInt32(package["buyPrice"]);
            switch (resource)
            {
            case "gold": if (player.gold < price) resource = null; else player.gold -= price; break;
            case "mana": if (player.mana < price) resource = null; else player.mana -= price; break;
            case "gran": if (player.gran < price) resource = null; else player.gran -= price; break;
            case "gem": if (player.gem < price) resource = null; else player.spendGems(price); break;
            default: resource = null; break;
            }
            if (resource == null) return new Dictionary<string, object> { { "result", shopPackageShortOfResources_g } };
            player.packagesBought[id] = bought + 1;
            foreach (object entry in ((IDictionary)package["inbox"]).Values)
            {
                IDictionary item = (IDictionary)entry;
                player.givePresent(Convert.ToString(item["item_id"]), Convert.ToInt32(item["amount"]), Convert.ToString(package["label"]));
            }
            return new Dictionary<string, object> { { "resources", player.Wallets() } };
        }

        // The gems an amount of a resource costs, as the client reckons it (GemconvertTableCache.toGem): the
        // gem_convert band of the target type that the amount reaches (the lowest when it reaches none); -1 when the
        // table prices no such resource.
        static int gemsFor(int targetType, int amount)
        {
            List<Dictionary<string, object>> bands = new List<Dictionary<string, object>>();
            foreach (object row in Tables.Rows("gem_convert").Values)
            {
                Dictionary<string, object> band = (Dictionary<string, object>)row;
                if ((int)(double)band["target_type_id"] == targetType) bands.Add(band);
            }
            if (bands.Count == 0) return -1;
            bands.Sort((x, y) => ((double)x["value_min"]).CompareTo((double)y["value_min"]));
            Dictionary<string, object> reached = bands[0];
            foreach (Dictionary<string, object> band in bands)
            {
                if ((double)band["value_min"] <= amount) reached = band;
            }
            return (int)Math.Ceiling((amount - (double)reached["value_min"]) / (double)reached["d"] + (double)reached["gem_min"]);
        }
    }
}
