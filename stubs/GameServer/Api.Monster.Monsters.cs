// Stand-in for the game server: the monster group's calls of the monster screens (list, power-up, evolution, sale,
// breeding, legends, story book), answered from the player's monsters (Player.Monsters.cs) and the monster tables.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // A call the player's state does not allow (the client reads a negative "result").
        static Dictionary<string, object> refused()
        {
            return new Dictionary<string, object> { { "result", -1 } };
        }

        static int intParam(Dictionary<string, object> param, string key, int otherwise = 0)
        {
            return param.ContainsKey(key) && param[key] != null ? Convert.ToInt32(param[key]) : otherwise;
        }

        // A list parameter, as numbers.
        static List<int> intsParam(Dictionary<string, object> param, string key)
        {
            List<int> ids = new List<int>();
            IEnumerable list = param.ContainsKey(key) ? param[key] as IEnumerable : null;
            if (list != null && !(list is string)) foreach (object id in list) ids.Add(Convert.ToInt32(id));
            return ids;
        }

        // The ids used up, as the client's checkers read them ({"0": id, "1": id ...}).
        static Dictionary<string, object> usedIds(List<int> ids)
        {
            Dictionary<string, object> used = new Dictionary<string, object>();
            for (int i = 0; i < ids.Count; i++) used[i.ToString()] = ids[i];
            return used;
        }

        static Dictionary<string, object> legendsOf(Player.Monster m)
        {
            Dictionary<string, object> legends = new Dictionary<string, object>();
            if (m.legend != null) legends[m.id.ToString()] = m.legend;
            return legends;
        }

        // The monsters, their legend states and the breeding slots (summonMonsterCache.setDeckMonsterData).
        [Call("monster/get_list")]
        Dictionary<string, object> monsterGetList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> monsters = new Dictionary<string, object>();
            Dictionary<string, object> legends = new Dictionary<string, object>();
            foreach (Player.Monster m in player.monsters.Values)
            {
                monsters[m.id.ToString()] = m.Fields();
                if (m.legend != null) legends[m.id.ToString()] = m.legend;
            }
            return new Dictionary<string, object> { { "monsters", monsters }, { "legends", legends }, { "ic", increaseSlots(player) } };
        }

        static Dictionary<string, object> increaseSlots(Player player)
        {
            Dictionary<string, object> slots = new Dictionary<string, object>();
            foreach (KeyValuePair<int, Player.Increase> slot in player.increases)
            {
                if (slot.Value.monsterId < 0) continue;
                slots[slot.Key.ToString()] = new Dictionary<string, object>
                {
                    { "monster_id", slot.Value.monsterId }, { "increase_start_time", slot.Value.startAt }, { "increase_end_time", slot.Value.endAt },
                };
            }
            return slots;
        }

        // The level a total of experience reaches on a growth type's level rows, up to the highest level.
        static int levelOf(string growType, int exp, int maxLevel)
        {
            int level = 1;
            while (level < maxLevel && exp >= (int)Tables.Number("monster_levelup", growType + "_" + (level + 1).ToString("D3"), "total_exp")) level++;
            return level;
        }

        // Feeds the materials to the base: their material points as experience (up to the highest level's), a unit for
        // each one of the base's unit materials while below its highest stock; the Mana cost is the materials' points
        // times the base's Mana rate at its level (per 1000), as the client shows it.
        [Call("monster/powerup")]
        Dictionary<string, object> monsterPowerup(Player player, Dictionary<string, object> param)
        {
            Player.Monster baseMonster;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out baseMonster)) return refused();
            List<int> materialIds = intsParam(param, "material_ids");
            string growType = Tables.Row("monster", baseMonster.monsterId) == null ? string.Empty : (string)Tables.Row("monster", baseMonster.monsterId)["growType"];
            int points = 0;
            List<string> unitMaterials = new List<string>();
            object unitList;
            if (Tables.Row("monster", baseMonster.monsterId) != null && Tables.Row("monster", baseMonster.monsterId).TryGetValue("unitMaterials", out unitList) && unitList is IList)
            {
                foreach (object id in (IList)unitList) unitMaterials.Add(Convert.ToString(id));
            }
            int addUnits = 0;
            foreach (int id in materialIds)
            {
                Player.Monster material;
                if (id == baseMonster.id || !player.monsters.TryGetValue(id, out material) || player.MonsterInUse(id)) return refused();
                string materialGrow = (string)Tables.Row("monster", material.monsterId)["growType"];
                points += (int)Tables.Number("monster_levelup", materialGrow + "_" + material.level.ToString("D3"), "material_point");
                if (unitMaterials.Contains(material.monsterId)) addUnits++;
            }
            int cost = (int)(points * Tables.Number("monster_levelup", growType + "_" + baseMonster.level.ToString("D3"), "mana_rate_1000") / 1000.0);
            if (cost > player.mana) return refused();
            player.mana -= cost;
            foreach (int id in materialIds) player.monsters.Remove(id);
            int maxLevel = (int)Tables.Number("monster", baseMonster.monsterId, "maxLevel");
            int maxExp = (int)Tables.Number("monster_levelup", growType + "_" + maxLevel.ToString("D3"), "total_exp");
            baseMonster.exp = Math.Min(baseMonster.exp + points, maxExp);
            baseMonster.level = levelOf(growType, baseMonster.exp, maxLevel);
            baseMonster.unit = Math.Min(baseMonster.unit + addUnits, Math.Max(baseMonster.unit, (int)Tables.Number("monster", baseMonster.monsterId, "maxUnit")));
            return new Dictionary<string, object>
            {
                { "exp_result", "normal" },
                { "result_monster", baseMonster.Fields() },
                { "used_ids", usedIds(materialIds) },
                { "resources", new Dictionary<string, object> { { "mana", player.mana } } },
            };
        }

        // One level up paid with Gran (the level row's granCost).
        [Call("monster/powerup_by_gran")]
        Dictionary<string, object> monsterPowerupByGran(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out m)) return refused();
            string growType = (string)Tables.Row("monster", m.monsterId)["growType"];
            int maxLevel = (int)Tables.Number("monster", m.monsterId, "maxLevel");
            int cost = (int)Tables.Number("monster_levelup", growType + "_" + m.level.ToString("D3"), "granCost");
            if (m.level >= maxLevel || cost > player.gran) return refused();
            player.gran -= cost;
            m.level++;
            m.exp = Math.Max(m.exp, (int)Tables.Number("monster_levelup", growType + "_" + m.level.ToString("D3"), "total_exp"));
            return new Dictionary<string, object>
            {
                { "result_monster", m.Fields() },
                { "resources", new Dictionary<string, object> { { "gran", player.gran } } },
            };
        }

        // Evolution: the monster becomes its table's evoMonster at level 1, for the evoCost in Mana and the evoMaterials
        // items (item id, count ...); it keeps its id.
        [Call("monster/transform")]
        Dictionary<string, object> monsterTransform(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out m)) return refused();
            Dictionary<string, object> row = Tables.Row("monster", m.monsterId);
            string next = row != null && row.ContainsKey("evoMonster") ? row["evoMonster"] as string : null;
            if (string.IsNullOrEmpty(next) || next == "none" || Tables.Row("monster", next) == null || m.level < (int)Tables.Number("monster", m.monsterId, "maxLevel")) return refused();
            bool tutorial = intParam(param, "tutorial") == 1;
            int cost = tutorial ? 0 : (int)Tables.Number("monster", m.monsterId, "evoCost");
            if (cost > player.mana) return refused();
            Dictionary<string, object> items = useEvoMaterials(player, row);
            if (items == null) return refused();
            player.mana -= cost;
            m.monsterId = next;
            m.level = 1;
            m.exp = 0;
            player.collection.Add(next);
            return new Dictionary<string, object>
            {
                { "result_monster", m.Fields() },
                { "items", items },
                { "resources", new Dictionary<string, object> { { "mana", player.mana } } },
            };
        }

        // The items of a monster row's evoMaterials (item id, count ...) used up, their amounts left as the client reads
        // them; null, using none, when the player is short of one.
        static Dictionary<string, object> useEvoMaterials(Player player, Dictionary<string, object> row)
        {
            List<object> materials = row.ContainsKey("evoMaterials") ? row["evoMaterials"] as List<object> : null;
            Dictionary<string, object> items = new Dictionary<string, object>();
            for (int i = 0; materials != null && i + 1 < materials.Count; i += 2)
            {
                string itemId = Convert.ToString(materials[i]);
                int held;
                player.items.TryGetValue(itemId, out held);
                if (held < Convert.ToInt32(materials[i + 1])) return null;
            }
            for (int i = 0; materials != null && i + 1 < materials.Count; i += 2)
            {
                string itemId = Convert.ToString(materials[i]);
                player.items[itemId] -= Convert.ToInt32(materials[i + 1]);
                items[itemId] = new Dictionary<string, object> { { "amount", player.items[itemId] } };
            }
            return items;
        }

        // The sale of monsters not in use, each for its price as the client sums it (summonMonsterCache.calcPrice): its
        // table's sellGold times the monster_selling coefficient of its sellType and level ("t1:L5"), in percent (the
        // gold kept within its capacity).
        [Call("monster/sell")]
        Dictionary<string, object> monsterSell(Player player, Dictionary<string, object> param)
        {
            List<int> ids = intsParam(param, "monster_ids");
            int gold = 0;
            foreach (int id in ids)
            {
                if (!player.monsters.ContainsKey(id) || player.MonsterInUse(id)) return refused();
                Player.Monster m = player.monsters[id];
                int coefficient = (int)Tables.Number("monster_selling", "t" + (int)Tables.Number("monster", m.monsterId, "sellType") + ":L" + m.level, "coefficient");
                gold += (int)Tables.Number("monster", m.monsterId, "sellGold") * coefficient / 100;
            }
            foreach (int id in ids) player.monsters.Remove(id);
            player.gold = Math.Min(player.gold + gold, Math.Max(player.gold, player.GoldCapacity));
            return new Dictionary<string, object>
            {
                { "used_ids", usedIds(ids) },
                { "resources", new Dictionary<string, object> { { "gold", player.gold } } },
            };
        }

        // Breeding in a slot of the monster maker: the cost and time of the monster's breeding count (increase_cost_num,
        // increase_timecost_seconds), paid in Mana when its table's cost is 1, in Gran otherwise. Any monster the page
        // offers may be bred (one in a deck too), but not one already breeding in a slot.
        [Call("monster/increase_start")]
        Dictionary<string, object> monsterIncreaseStart(Player player, Dictionary<string, object> param)
        {
            int slotNo = intParam(param, "increase_id");
            Player.Monster m;
            Player.Increase slot;
            if (!player.monsters.TryGetValue(intParam(param, "monster_id"), out m) || slotNo < 1
                || (player.increases.TryGetValue(slotNo, out slot) && slot.monsterId >= 0) || player.MonsterBreeding(m.id)) return refused();
            Dictionary<string, object> row = Tables.Row("monster", m.monsterId);
            List<object> costs = row != null && row.ContainsKey("increase_cost_num") ? row["increase_cost_num"] as List<object> : null;
            List<object> times = row != null && row.ContainsKey("increase_timecost_seconds") ? row["increase_timecost_seconds"] as List<object> : null;
            if (costs == null || times == null || m.increaseCount >= costs.Count || m.increaseCount >= times.Count) return refused();
            int cost = Convert.ToInt32(costs[m.increaseCount]);
            bool mana = (int)Tables.Number("monster", m.monsterId, "cost") == 1;
            if (cost > (mana ? player.mana : player.gran)) return refused();
            if (mana) player.mana -= cost; else player.gran -= cost;
            long start = now();
            player.increases[slotNo] = new Player.Increase { monsterId = m.id, startAt = start, endAt = start + Convert.ToInt64(times[m.increaseCount]) };
            return new Dictionary<string, object>
            {
                { "cost_type", mana ? "mana" : "gran" },
                { "after_resource", mana ? player.mana : player.gran },
                { "increase_start_time", start },
                { "increase_end_time", player.increases[slotNo].endAt },
            };
        }

        // A breeding that has run its time: the monster gains a unit.
        [Call("monster/increase_end")]
        Dictionary<string, object> monsterIncreaseEnd(Player player, Dictionary<string, object> param)
        {
            Player.Increase slot;
            Player.Monster m;
            if (!player.increases.TryGetValue(intParam(param, "increase_id"), out slot) || !player.monsters.TryGetValue(slot.monsterId, out m)
                || Math.Max(now(), Convert.ToInt64(param.ContainsKey("action_time") ? param["action_time"] : 0L)) < slot.endAt) return refused();
            m.unit++;
            m.increaseCount++;
            slot.monsterId = -1;
            slot.startAt = slot.endAt = 0;
            return new Dictionary<string, object> { { "result_monster", m.Fields() }, { "resources", wallets(player) } };
        }

        // A breeding given up: the slot is free again (its cost is not returned).
        [Call("monster/increase_cancel")]
        Dictionary<string, object> monsterIncreaseCancel(Player player, Dictionary<string, object> param)
        {
            Player.Increase slot;
            if (!player.increases.TryGetValue(intParam(param, "increase_id"), out slot) || slot.monsterId < 0) return refused();
            slot.monsterId = -1;
            slot.startAt = slot.endAt = 0;
            return new Dictionary<string, object>();
        }

        // The legend monsters' states.
        [Call("monster/get_legends")]
        Dictionary<string, object> monsterGetLegends(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> legends = new Dictionary<string, object>();
            foreach (Player.Monster m in player.monsters.Values) if (m.legend != null) legends[m.id.ToString()] = m.legend;
            return new Dictionary<string, object> { { "legends", legends } };
        }

        // The monsters the player has ever held (the library), by monster table row.
        [Call("monster/get_collection")]
        Dictionary<string, object> monsterGetCollection(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> collection = new Dictionary<string, object>();
            int i = 0;
            foreach (string id in player.collection) collection[(i++).ToString()] = new Dictionary<string, object> { { "id", id } };
            return new Dictionary<string, object> { { "collection", collection } };
        }

        // Legend evolution: the base becomes the legend whose legend row names it as prevMonsterId (as the legend page
        // finds it), for the base's evoCost in Gran and its evoMaterials items, as the page shows them; the material
        // monsters are used up.
        [Call("monster/transform_legend")]
        Dictionary<string, object> monsterTransformLegend(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out m) || Tables.Row("monster", m.monsterId) == null) return refused();
            string next = null;
            foreach (KeyValuePair<string, object> row in Tables.Rows("legend")) if (Equals(((Dictionary<string, object>)row.Value)["prevMonsterId"], m.monsterId)) next = row.Key;
            if (next == null || (int)Tables.Number("monster", next, "rare") != Player.RareLegend) return refused();
            int cost = (int)Tables.Number("monster", m.monsterId, "evoCost");
            List<int> materialIds = intsParam(param, "material_ids");
            foreach (int id in materialIds) if (id == m.id || !player.monsters.ContainsKey(id) || player.MonsterInUse(id)) return refused();
            if (cost > player.gran) return refused();
            Dictionary<string, object> items = useEvoMaterials(player, Tables.Row("monster", m.monsterId));
            if (items == null) return refused();
            player.gran -= cost;
            foreach (int id in materialIds) player.monsters.Remove(id);
            // A lent base is no longer lent (the client asked the player first), as the reply tells.
            bool unsetRental = false;
            foreach (string slot in new List<string>(player.rentalMonsters.Keys))
            {
                if (player.rentalMonsters[slot] != m.id) continue;
                player.rentalMonsters[slot] = 0;
                unsetRental = true;
            }
            Player.Monster legend = Player.NewMonster(m.id, next);
            player.monsters[m.id] = legend;
            player.collection.Add(next);
            return new Dictionary<string, object>
            {
                { "result_monster", legend.Fields() }, { "legend", legendsOf(legend) }, { "resources", wallets(player) },
                { "items", items }, { "used_ids", usedIds(materialIds) }, { "unset_rental", unsetRental },
            };
        }

        // A legend level-up starts: its time and Gran cost are the legend_levelup row of the next level.
        [Call("monster/powerup_legend_start")]
        Dictionary<string, object> monsterPowerupLegendStart(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out m) || m.legend == null || Convert.ToInt64(m.legend["powerup_end_at"]) > 0) return refused();
            string key = m.monsterId + "_levelup_" + (m.level + 1).ToString("D3");
            int cost = (int)Tables.Number("legend_levelup", key, "cost");
            if (Tables.Row("legend_levelup", key) == null || cost > player.gran) return refused();
            player.gran -= cost;
            long start = now();
            m.legend["powerup_start_at"] = start;
            m.legend["powerup_end_at"] = start + (long)Tables.Number("legend_levelup", key, "powerupTime");
            return new Dictionary<string, object> { { "result_monster", m.Fields() }, { "legend", legendsOf(m) }, { "resources", wallets(player) } };
        }

        // A legend level-up whose time has run: the level rises.
        [Call("monster/powerup_legend_end")]
        Dictionary<string, object> monsterPowerupLegendEnd(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out m) || m.legend == null) return refused();
            long end = Convert.ToInt64(m.legend["powerup_end_at"]);
            if (end <= 0 || Math.Max(now(), Convert.ToInt64(param.ContainsKey("action_time") ? param["action_time"] : 0L)) < end) return refused();
            m.level++;
            m.legend["powerup_start_at"] = 0L;
            m.legend["powerup_end_at"] = 0L;
            return new Dictionary<string, object> { { "result_monster", m.Fields() }, { "legend", legendsOf(m) }, { "resources", wallets(player) } };
        }

        // A legend's stars recovered: full again.
        [Call("monster/recovery_legend_end")]
        Dictionary<string, object> monsterRecoveryLegendEnd(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "base_id"), out m) || m.legend == null) return refused();
            recoverLegend(m);
            return new Dictionary<string, object> { { "result_monster", m.Fields() }, { "legend", legendsOf(m) }, { "resources", wallets(player) } };
        }

        [Call("monster/recovery_legend_end_all")]
        Dictionary<string, object> monsterRecoveryLegendEndAll(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> legends = new Dictionary<string, object>();
            foreach (Player.Monster m in player.monsters.Values)
            {
                if (m.legend == null) continue;
                recoverLegend(m);
                legends[m.id.ToString()] = m.legend;
            }
            return new Dictionary<string, object> { { "legends", legends }, { "resources", wallets(player) } };
        }

        static void recoverLegend(Player.Monster m)
        {
            m.legend["unit"] = (int)Tables.Number("monster", m.monsterId, "maxUnit");
            m.legend["recover_start_at"] = 0L;
            m.legend["recover_end_at"] = 0L;
        }

        // The monster kept from sale and feeding (favorite 1) or not.
        [Call("monster/set_favorite_monster")]
        Dictionary<string, object> monsterSetFavorite(Player player, Dictionary<string, object> param)
        {
            Player.Monster m;
            if (!player.monsters.TryGetValue(intParam(param, "user_monster_id"), out m)) return refused();
            m.favorite = intParam(param, "favorite") == 1;
            return new Dictionary<string, object>();
        }

        // The stories read, by monster table row (read_monster_story_list: {monster id: story numbers}).
        [Call("monster/set_read_monster_story")]
        Dictionary<string, object> monsterSetReadStory(Player player, Dictionary<string, object> param)
        {
            IDictionary read = param.ContainsKey("read_monster_story_list") ? param["read_monster_story_list"] as IDictionary : null;
            if (read != null) foreach (DictionaryEntry e in read) player.readStories[Convert.ToString(e.Key)] = e.Value;
            return new Dictionary<string, object>();
        }
    }
}
