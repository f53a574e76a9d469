// Stand-in for the game server: the dragon group's calls (the animas: the one used, their skills and skill sets,
// their level and HP), answered from the player's animas (Player.Dragon.cs) and the dragon tables.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The animas as DragonDataContainer reads them, the one used and when its HP is back.
        [Call("dragon/get_list")]
        Dictionary<string, object> dragonGetList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "user_dragons", userDragons(player) },
                { "now_dragon_id", player.nowDragonId },
                { "rt", player.dragonRecoveryAt },
                { "user_dragon_buildings", new Dictionary<string, object>() },
                { "news", new Dictionary<string, object>() },
            };
        }

        static Dictionary<string, object> userDragons(Player player)
        {
            Dictionary<string, object> dragons = new Dictionary<string, object>();
            foreach (Player.Dragon d in player.dragons.Values) dragons[d.id] = dragonFields(player, d);
            return dragons;
        }

        // The highest level of an anima: the last row of its growth type in dragon_levelup (1 without rows).
        static int dragonMaxLevel(string dragonId)
        {
            object growType;
            Dictionary<string, object> row = Tables.Row("dragon", dragonId);
            int max = 1;
            if (row == null || !row.TryGetValue("growType", out growType)) return max;
            foreach (object level in Tables.Rows("dragon_levelup").Values)
            {
                Dictionary<string, object> l = (Dictionary<string, object>)level;
                if (Equals(l["type"], growType)) max = Math.Max(max, Convert.ToInt32(l["level"]));
            }
            return max;
        }

        // The number of slots of a kind ("a", "p") its table's unlock levels give.
        static int dragonSlots(string dragonId, string kind)
        {
            Dictionary<string, object> row = Tables.Row("dragon", dragonId);
            object levels;
            return row != null && row.TryGetValue(kind == "a" ? "unlockLevelActiveSkillSlots" : "unlockLevelPassiveSkillSlots", out levels) && levels is List<object> ? ((List<object>)levels).Count : 0;
        }

        static Dictionary<string, object> dragonFields(Player player, Player.Dragon d)
        {
            d.endSkillUpgrades(now());
            Dictionary<string, object> have = new Dictionary<string, object>();
            foreach (KeyValuePair<string, int> skill in d.skillLevels)
            {
                long end;
                d.skillUpgradeEnds.TryGetValue(skill.Key, out end);
                have[skill.Key] = new Dictionary<string, object>
                {
                    { "l", skill.Value }, { "b", end }, { "u", (int)Tables.Number("dragon_skill", skill.Key, "unlockDragonLevel") },
                };
            }
            Dictionary<string, object> fields = new Dictionary<string, object>
            {
                { "is_lock", d.locked ? 1 : 0 }, { "level", d.level }, { "max_level", dragonMaxLevel(d.id) }, { "exp", d.exp },
                { "element", string.Empty },
                { "hp", (int)Tables.Number("dragon", d.id, "hp") }, { "atk", (int)Tables.Number("dragon", d.id, "atk") },
                { "def", (int)Tables.Number("dragon", d.id, "def") }, { "mov", (int)Tables.Number("dragon", d.id, "mov") },
                { "now_hp", player.dragonRecoveryAt > now() ? 0 : (int)Tables.Number("dragon", d.id, "hp") },
                { "rt", player.dragonRecoveryAt },
                { "h", have },
                { "equipment", new Dictionary<string, object> { { "1", d.equipment["1"] }, { "2", d.equipment["2"] } } },
                // The boosts the other animas' states give (HeroStatusView's pages of the bare-faced anima): none.
                { "effects", new Dictionary<string, object>() },
            };
            // The slots in use are the first skill set's (the one a deck takes by default).
            foreach (string kind in new[] { "a", "p" })
            {
                Dictionary<string, object> frames = new Dictionary<string, object>();
                for (int slot = 1; slot <= dragonSlots(d.id, kind); slot++) frames[slot.ToString()] = new Dictionary<string, object> { { "s", d.SkillIn(1, kind, slot) } };
                fields[kind] = frames;
            }
            Dictionary<string, object> sets = new Dictionary<string, object>();
            for (int set = 1; set <= (int)Tables.Number("defines", "AnimaSkillSetMax", "value"); set++)
            {
                Dictionary<string, object> skills = new Dictionary<string, object>();
                foreach (string kind in new[] { "a", "p" })
                {
                    Dictionary<string, object> slots = new Dictionary<string, object>();
                    for (int slot = 1; slot <= dragonSlots(d.id, kind); slot++) slots[slot.ToString()] = d.SkillIn(set, kind, slot);
                    skills[kind] = slots;
                }
                sets[set.ToString()] = skills;
            }
            fields["ss"] = sets;
            return fields;
        }

        // The anima the player uses (one the player has).
        [Call("dragon/set_deck")]
        Dictionary<string, object> dragonSetDeck(Player player, Dictionary<string, object> param)
        {
            string id = param.ContainsKey("dragon_id") ? Convert.ToString(param["dragon_id"]) : null;
            Player.Dragon d;
            if (id == null || !player.dragons.TryGetValue(id, out d) || d.locked) return refused();
            player.nowDragonId = id;
            return new Dictionary<string, object>();
        }

        [Call("dragon/set_a_skill")]
        Dictionary<string, object> dragonSetActiveSkill(Player player, Dictionary<string, object> param)
        {
            return setDragonSkill(player, param, "a");
        }

        [Call("dragon/set_p_skill")]
        Dictionary<string, object> dragonSetPassiveSkill(Player player, Dictionary<string, object> param)
        {
            return setDragonSkill(player, param, "p");
        }

        // A skill the anima has (or none: an empty skill id) set in a slot of one of its skill sets.
        Dictionary<string, object> setDragonSkill(Player player, Dictionary<string, object> param, string kind)
        {
            string id = param.ContainsKey("dragon_id") ? Convert.ToString(param["dragon_id"]) : null;
            string skill = param.ContainsKey("skill_id") ? Convert.ToString(param["skill_id"]) : string.Empty;
            int set = intParam(param, "skill_set_id");
            int slot = intParam(param, "slot");
            Player.Dragon d;
            if (id == null || !player.dragons.TryGetValue(id, out d) || d.locked || set < 1 || set > (int)Tables.Number("defines", "AnimaSkillSetMax", "value")
                || slot < 1 || slot > dragonSlots(id, kind) || (skill.Length > 0 && !d.skillLevels.ContainsKey(skill))) return refused();
            d.setSkill(set, kind, slot, skill);
            return new Dictionary<string, object>();
        }

        // Levels bought with gems: the experience up to the new level's total_exp, at the defines' animaExpPrice gems an
        // experience point (at least one gem); the skills the new level unlocks come with it.
        [Call("dragon/level_up")]
        Dictionary<string, object> dragonLevelUp(Player player, Dictionary<string, object> param)
        {
            string id = param.ContainsKey("dragon_id") ? Convert.ToString(param["dragon_id"]) : null;
            int add = intParam(param, "add_level");
            Player.Dragon d;
            if (id == null || !player.dragons.TryGetValue(id, out d) || d.locked || add < 1 || d.level + add > dragonMaxLevel(id)) return refused();
            object growType = Tables.Row("dragon", id)["growType"];
            int totalExp = 0;
            foreach (object level in Tables.Rows("dragon_levelup").Values)
            {
                Dictionary<string, object> l = (Dictionary<string, object>)level;
                if (Equals(l["type"], growType) && Convert.ToInt32(l["level"]) == d.level + add) totalExp = Convert.ToInt32(l["total_exp"]);
            }
            int price = Math.Max(1, (int)Math.Floor(Math.Max(0, totalExp - d.exp) * Tables.Number("defines", "animaExpPrice", "value")));
            if (price > player.gem) return refused();
            player.spendGems(price);
            d.level += add;
            d.exp = Math.Max(d.exp, totalExp);
            foreach (KeyValuePair<string, object> skill in Tables.Rows("dragon_skill"))
            {
                if ((string)((Dictionary<string, object>)skill.Value)["dragonId"] == id && Tables.Number("dragon_skill", skill.Key, "unlockDragonLevel") <= d.level
                    && !d.skillLevels.ContainsKey(skill.Key)) d.skillLevels[skill.Key] = 1;
            }
            return new Dictionary<string, object> { { "user_dragons", userDragons(player) }, { "resources", wallets(player) } };
        }

        // The dragon_skill_levelup row of a skill's next level (its growth type and level), or null.
        static Dictionary<string, object> skillLevelRow(string skill, int level)
        {
            object growType = Tables.Row("dragon_skill", skill) != null ? Tables.Row("dragon_skill", skill)["growType"] : null;
            foreach (object row in Tables.Rows("dragon_skill_levelup").Values)
            {
                Dictionary<string, object> r = (Dictionary<string, object>)row;
                if (Equals(r["type"], growType) && Convert.ToInt32(r["level"]) == level) return r;
            }
            return null;
        }

        // A skill's level-up starts at the client's action time; it takes its row's timeCost_seconds.
        [Call("dragon/upgrade_skill")]
        Dictionary<string, object> dragonUpgradeSkill(Player player, Dictionary<string, object> param)
        {
            Player.Dragon d;
            string skill = param.ContainsKey("have_skills_id") ? Convert.ToString(param["have_skills_id"]) : null;
            if (!player.dragons.TryGetValue(Convert.ToString(param.ContainsKey("dragon_id") ? param["dragon_id"] : ""), out d) || skill == null || !d.skillLevels.ContainsKey(skill)) return refused();
            d.endSkillUpgrades(now());
            Dictionary<string, object> row = skillLevelRow(skill, d.skillLevels[skill] + 1);
            if (row == null) return refused();
            d.skillUpgradeEnds[skill] = actionTime(param) + Convert.ToInt64(row["timeCost_seconds"]);
            return new Dictionary<string, object> { { "user_dragons", userDragons(player) }, { "resources", wallets(player) } };
        }

        [Call("dragon/upgrade_skill_cancel")]
        Dictionary<string, object> dragonUpgradeSkillCancel(Player player, Dictionary<string, object> param)
        {
            Player.Dragon d;
            string skill = param.ContainsKey("have_skills_id") ? Convert.ToString(param["have_skills_id"]) : null;
            if (!player.dragons.TryGetValue(Convert.ToString(param.ContainsKey("dragon_id") ? param["dragon_id"] : ""), out d) || skill == null || !d.skillUpgradeEnds.ContainsKey(skill)) return refused();
            d.skillUpgradeEnds.Remove(skill);
            return new Dictionary<string, object> { { "user_dragons", userDragons(player) }, { "resources", wallets(player) } };
        }

        // A skill's level-up ended, on time or cut short with gems (use_gem).
        [Call("dragon/upgrade_skill_finish")]
        Dictionary<string, object> dragonUpgradeSkillFinish(Player player, Dictionary<string, object> param)
        {
            Player.Dragon d;
            string skill = param.ContainsKey("have_skills_id") ? Convert.ToString(param["have_skills_id"]) : null;
            int gems = intParam(param, "use_gem");
            if (!player.dragons.TryGetValue(Convert.ToString(param.ContainsKey("dragon_id") ? param["dragon_id"] : ""), out d) || skill == null
                || !d.skillUpgradeEnds.ContainsKey(skill) || gems > player.gem) return refused();
            player.spendGems(gems);
            d.skillUpgradeEnds.Remove(skill);
            d.skillLevels[skill]++;
            return new Dictionary<string, object> { { "user_dragons", userDragons(player) }, { "resources", wallets(player) } };
        }

        // The anima's HP back at once, for the gems given.
        [Call("dragon/hp_recovery_finish")]
        Dictionary<string, object> dragonHpRecoveryFinish(Player player, Dictionary<string, object> param)
        {
            int gems = intParam(param, "use_gem");
            if (gems > player.gem) return refused();
            player.spendGems(gems);
            player.dragonRecoveryAt = 0;
            return new Dictionary<string, object> { { "user_dragons", userDragons(player) }, { "resources", wallets(player) }, { "rt", 0L } };
        }
    }
}
