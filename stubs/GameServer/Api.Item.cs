// Stand-in for the game server: the item exchange of the items screen (exchange/exchange_item, ExchangeItemView),
// answered from the player's kept items and the itemExchange table the client lists its exchanges from.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The client's ResultCode of an exchange.
        const int exchangeTooFewItems_g = -1;
        const int exchangeNoTarget_g = -2;

        // An itemExchange row (exchange_id) taken num times: its beforeItemAmount of its beforeItemId each time for its
        // afterItemAmount of its afterItemId, kept with the items (inboxFlag 0) or put in the present box with the row's
        // message (1). The reply, as ExchangeItemData reads it: where the item went (is_inbox), the amount of the item
        // used that is left (use_items), the item got's amounts before and after and its own exchanges (get_items).
        [Call("exchange/exchange_item")]
        Dictionary<string, object> exchangeExchangeItem(Player player, Dictionary<string, object> param)
        {
            int num = intParam(param, "num");
            Dictionary<string, object> row = Tables.Row("itemExchange", Convert.ToString(param["exchange_id"]));
            if (row == null || num < 1) return new Dictionary<string, object> { { "result", exchangeNoTarget_g } };
            string used = Convert.ToString(row["beforeItemId"]);
            string got = Convert.ToString(row["afterItemId"]);
            int cost = Convert.ToInt32(row["beforeItemAmount"]) * num;
            int held;
            player.items.TryGetValue(used, out held);
            if (held < cost) return new Dictionary<string, object> { { "result", exchangeTooFewItems_g } };

            player.items[used] = held - cost;
            int amount = Convert.ToInt32(row["afterItemAmount"]) * num;
            int inbox = Convert.ToInt32(row["inboxFlag"]);
            int before = 0;
            if (inbox == 0)
            {
                player.items.TryGetValue(got, out before);
                player.items[got] = before + amount;
            }
            else player.givePresent(got, amount, Convert.ToString(row["message"]));
            return new Dictionary<string, object>
            {
                { "result", 0 },
                { "is_inbox", inbox },
                { "use_items", new Dictionary<string, object> { { used, new Dictionary<string, object> { { "amount", held - cost } } } } },
                { "get_items", new Dictionary<string, object> { { got, new Dictionary<string, object> { { "before_amount", before }, { "amount", before + amount }, { "exchange", exchangesOf(got) } } } } },
            };
        }

        // The itemExchange rows that take an item, by their target's place (afterItemSortId), as the client lists them.
        static Dictionary<string, object> exchangesOf(string itemId)
        {
            Dictionary<string, object> rows = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("itemExchange"))
            {
                Dictionary<string, object> cells = (Dictionary<string, object>)row.Value;
                if (Convert.ToString(cells["beforeItemId"]) != itemId) continue;
                rows[Convert.ToInt32(cells["afterItemSortId"]).ToString()] = new Dictionary<string, object>
                {
                    { "id", int.Parse(row.Key) },
                    { "beforeItemAmount", Convert.ToInt32(cells["beforeItemAmount"]) },
                    { "afterItemId", Convert.ToString(cells["afterItemId"]) },
                };
            }
            return rows;
        }
    }
}
