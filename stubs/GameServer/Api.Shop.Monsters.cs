// Stand-in for the game server: shop/buy_evolution_item (the shop group's call, written here for the monsters job's
// evolution): the items an evolution needs and the player lacks, bought with gems at their item table price, as the
// evolution's confirmation prices them (SummonMonsterEvolutionConfirmation.resourceAndItemBuyFlow).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        [Call("shop/buy_evolution_item")]
        Dictionary<string, object> shopBuyEvolutionItem(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_monster_id"), out m)) return refused();
            Dictionary<string, object> row = Tables.Row("monster", m.monsterId);
            List<object> materials = row != null && row.ContainsKey("evoMaterials") ? row["evoMaterials"] as List<object> : null;
            Dictionary<string, int> lacking = new Dictionary<string, int>();
            int price = 0;
            for (int i = 0; materials != null && i + 1 < materials.Count; i += 2)
            {
                string itemId = Convert.ToString(materials[i]);
                int held;
                player.items.TryGetValue(itemId, out held);
                int short_ = Convert.ToInt32(materials[i + 1]) - held;
                if (short_ <= 0) continue;
                lacking[itemId] = short_;
                price += (int)Tables.Number("item", itemId, "gem") * short_;
            }
            if (lacking.Count == 0 || price > player.gem) return refused();
            player.spendGems(price);
            foreach (KeyValuePair<string, int> item in lacking)
            {
                int held;
                player.items.TryGetValue(item.Key, out held);
                player.items[item.Key] = held + item.Value;
            }
            return new Dictionary<string, object> { { "resources", wallets(player) } };
        }
    }
}
