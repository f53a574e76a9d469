// Stand-in for the game server: the equipment group's calls (the bare-faced anima's dress-up: the pieces it wears in
// battle and to be seen, the pieces the player has and those on sale), answered from the player's animas and clothes
// (Player.Dragon.cs) and the equipment tables.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        static Player.Dragon dressedAnima(Player player)
        {
            return player.dragons[Player.StartDragonId];
        }

        // The pieces worn: in battle ("1") and to be seen ("2"), each by part.
        [Call("equipment/get_equipment_list")]
        Dictionary<string, object> equipmentGetEquipmentList(Player player, Dictionary<string, object> param)
        {
            Player.Dragon anima = dressedAnima(player);
            return new Dictionary<string, object>
            {
                { "equipment", new Dictionary<string, object> { { "1", anima.equipment["1"] }, { "2", anima.equipment["2"] } } },
            };
        }

        // The pieces the player has and those on sale (2: a new arrival).
        [Call("equipment/get_clothes_list")]
        Dictionary<string, object> equipmentGetClothesList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> have = new Dictionary<string, object>();
            foreach (string id in player.clothes) have[id] = 1;
            Dictionary<string, object> shop = new Dictionary<string, object>();
            foreach (KeyValuePair<string, int> id in player.clothesOnSale) shop[id.Key] = id.Value;
            return new Dictionary<string, object> { { "have_clothes", have }, { "shop_clothes", shop } };
        }

        // Pieces the player has put on (type 1: in battle, 2: to be seen, 3: both), each in its part.
        [Call("equipment/set_equipment")]
        Dictionary<string, object> equipmentSetEquipment(Player player, Dictionary<string, object> param)
        {
            int type = intParam(param, "type");
            List<int> ids = intsParam(param, "clothes_ids");
            if (type < 1 || type > 3) return refused();
            foreach (int id in ids) if (!player.clothes.Contains(id.ToString())) return refused();
            Player.Dragon anima = dressedAnima(player);
            foreach (int id in ids)
            {
                string part = ((int)Tables.Number("equipment", id.ToString(), "partsId")).ToString();
                if (type != 2) anima.equipment["1"][part] = id.ToString();
                if (type != 1) anima.equipment["2"][part] = id.ToString();
            }
            return new Dictionary<string, object> { { "equipment", anima.equipment[type == 2 ? "2" : "1"] } };
        }

        // Pieces bought: each for its equipment_shop price in its resource.
        [Call("equipment/buy_clothes")]
        Dictionary<string, object> equipmentBuyClothes(Player player, Dictionary<string, object> param)
        {
            List<int> ids = intsParam(param, "clothes_ids");
            Dictionary<string, int> cost = new Dictionary<string, int>();
            foreach (int id in ids)
            {
                Dictionary<string, object> row = Tables.Row("equipment_shop", id.ToString());
                if (row == null || !player.clothesOnSale.ContainsKey(id.ToString())) return refused();
                string resource = (string)row["buyRessource"];
                int price;
                cost.TryGetValue(resource, out price);
                cost[resource] = price + (int)Tables.Number("equipment_shop", id.ToString(), "buyPrice");
            }
            Dictionary<string, object> held = wallets(player);
            foreach (KeyValuePair<string, int> c in cost) if (!held.ContainsKey(c.Key) || (int)held[c.Key] < c.Value) return refused();
            foreach (KeyValuePair<string, int> c in cost)
            {
                if (c.Key == "gold") player.gold -= c.Value;
                else if (c.Key == "mana") player.mana -= c.Value;
                else if (c.Key == "gem") player.spendGems(c.Value);
                else player.gran -= c.Value;
            }
            foreach (int id in ids)
            {
                player.clothesOnSale.Remove(id.ToString());
                player.clothes.Add(id.ToString());
            }
            return new Dictionary<string, object> { { "resources", wallets(player) } };
        }

        // The new arrivals of these parts looked at.
        [Call("equipment/clear_shop_new_cache")]
        Dictionary<string, object> equipmentClearShopNewCache(Player player, Dictionary<string, object> param)
        {
            List<int> parts = intsParam(param, "parts");
            foreach (string id in new List<string>(player.clothesOnSale.Keys))
            {
                if (parts.Contains((int)Tables.Number("equipment", id, "partsId"))) player.clothesOnSale[id] = 1;
            }
            return new Dictionary<string, object>();
        }
    }
}
