// Stand-in for the game server: the inbox group's calls (the present box), answered from the player's presents
// (Player.Inbox.cs): a received present's resources (item category "param") or items go to the player; a monster
// present is sold for its monster's sell price (the client's own sum, summonMonsterCache.calcPrice).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The presents in the box: {id: {item_id, amount, message, note, created_at}}.
        [Call("inbox/get_list")]
        Dictionary<string, object> inboxGetList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (KeyValuePair<int, Player.Present> p in player.inbox) list[p.Key.ToString()] = present(p.Value, "created_at", p.Value.createdAt);
            return new Dictionary<string, object> { { "inbox", list } };
        }

        // The received presents, the last inboxHistoryMax (defines) kept: {n: {item_id, amount, message, note, received_at}}.
        [Call("inbox/get_received")]
        Dictionary<string, object> inboxGetReceived(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            for (int i = 0; i < player.inboxReceived.Count; i++) list[i.ToString()] = present(player.inboxReceived[i], "received_at", player.inboxReceived[i].receivedAt);
            return new Dictionary<string, object> { { "received", list } };
        }

        // Receives one present or a list (inbox_id): the resources and items they bring; "received" names the ids taken
        // (a monster present is not taken: this server keeps no monsters for the box to add to).
        [Call("inbox/receive")]
        Dictionary<string, object> inboxReceive(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> received = new Dictionary<string, object>();
            Dictionary<string, object> items = new Dictionary<string, object>();
            foreach (int id in callIds(param["inbox_id"]))
            {
                Player.Present p;
                if (!player.inbox.TryGetValue(id, out p)) continue;
                string category = itemColumn(p.itemId, "category");
                if (category == "monster") continue;
                if (category == "param") addResource(player, itemColumn(p.itemId, "subCategory"), p.amount);
                else
                {
                    int held;
                    player.items.TryGetValue(p.itemId, out held);
                    player.items[p.itemId] = held + p.amount;
                    items[p.itemId] = new Dictionary<string, object> { { "amount", player.items[p.itemId] } };
                }
                player.inbox.Remove(id);
                p.receivedAt = now();
                player.inboxReceived.Add(p);
                if (player.inboxReceived.Count > (int)Tables.Number("defines", "inboxHistoryMax", "value")) player.inboxReceived.RemoveAt(0);
                received[received.Count.ToString()] = id;
            }
            return new Dictionary<string, object> { { "received", received }, { "resources", wallets(player) }, { "items", items } };
        }

        // Sells a monster present (inbox_id) for its monster's price in gold.
        [Call("inbox/sell")]
        Dictionary<string, object> inboxSell(Player player, Dictionary<string, object> param)
        {
            sellPresents(player, callIds(param["inbox_id"]));
            return new Dictionary<string, object> { { "resources", wallets(player) } };
        }

        // Sells the monster presents listed (inbox_ids).
        [Call("inbox/sells")]
        Dictionary<string, object> inboxSells(Player player, Dictionary<string, object> param)
        {
            sellPresents(player, callIds(param["inbox_ids"]));
            return new Dictionary<string, object> { { "resources", wallets(player) } };
        }

        void sellPresents(Player player, List<int> ids)
        {
            foreach (int id in ids)
            {
                Player.Present p;
                if (!player.inbox.TryGetValue(id, out p) || itemColumn(p.itemId, "category") != "monster") continue;
                // The item's monster (parameterId) at the level of its first option, as the client prices it.
                Dictionary<string, object> item = Tables.Row("item", p.itemId);
                string monsterId = Convert.ToString(item["parameterId"]);
                IList options = item.ContainsKey("options") ? item["options"] as IList : null;
                int level = options != null && options.Count > 0 ? Convert.ToInt32(options[0]) : 1;
                double coefficient = Tables.Number("monster_selling", "t" + Tables.Number("monster", monsterId, "sellType") + ":L" + level, "coefficient");
                int price = (int)Tables.Number("monster", monsterId, "sellGold") * (int)coefficient / 100;
                player.gold = Math.Min(player.GoldCapacity, player.gold + price * p.amount);
                player.inbox.Remove(id);
            }
        }

        // The resources as the box's replies give them: each wallet by its money type's name (inboxMain sets each).
        static Dictionary<string, object> wallets(Player player)
        {
            return new Dictionary<string, object> { { "gold", player.gold }, { "mana", player.mana }, { "gem", player.gem }, { "gran", player.gran } };
        }

        static Dictionary<string, object> present(Player.Present p, string timeField, long time)
        {
            return new Dictionary<string, object> { { "item_id", p.itemId }, { "amount", p.amount }, { "message", p.message }, { "note", p.note }, { timeField, time } };
        }

        // The ids a call names under one key: one id or a list of them.
        static List<int> callIds(object value)
        {
            List<int> ids = new List<int>();
            IList list = value as IList;
            if (list == null) ids.Add(Convert.ToInt32(value));
            else foreach (object id in list) ids.Add(Convert.ToInt32(id));
            return ids;
        }

        static string itemColumn(string itemId, string column)
        {
            Dictionary<string, object> row = Tables.Row("item", itemId);
            object value;
            return row != null && row.TryGetValue(column, out value) ? Convert.ToString(value) : string.Empty;
        }

        // A resource (the client's money type name: gold, mana, gran; any "...gem") added within its capacity.
        static void addResource(Player player, string name, int amount)
        {
            if (name == "gold") player.gold = Math.Min(player.GoldCapacity, player.gold + amount);
            else if (name == "mana") player.mana = Math.Min(player.ManaCapacity, player.mana + amount);
            else if (name == "gran") player.gran = Math.Min(player.GranCapacity, player.gran + amount);
            else if (name.Contains("gem"))
            {
                player.gem = Math.Min(Player.GemCapacity, player.gem + amount);
                player.LogGems(Player.GemsGivenLog, amount);
            }
        }
    }
}
