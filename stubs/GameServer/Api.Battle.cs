// Stand-in for the game server: the battle group's calls of the quest select screen (the battle kinds open to the
// player) and of the story and event quests (battle/quest/*, battle/event/*), answered from the quest tables and the
// player's quest record (Player.Battle.cs). The story areas are the rows of quest_1_list, the event areas those of
// quest_2_list, and an area's stages the rows of quest_<area>_list.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The quest tables' numbers (PoliticQuestSettings.QuestType).
        const int questStory_g = 1;
        const int questEvent_g = 2;
        const int questCoop_g = 4;

        // Each kind of battle, open while its table holds something to play (PvP always); the raids are of type 2
        // (GLOBAL_RAID: the global raids listed before the player's own) while a global raid lives or the result of one the
        // player joined waits, else 1 (LOCAL_RAID). Each living global raid is announced to the player once (its boss id in
        // nview_union_raidboss, whose union_raidboss_list row the quest select's announcement shows).
        [Call("user/get_battle_unlock_info")]
        Dictionary<string, object> userGetBattleUnlockInfo(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object>
            {
                { "unlock_info", new Dictionary<string, object>
                    {
                        { "pvp", new Dictionary<string, object>() },
                        { "quest", openInfo(Tables.Rows("quest_" + questStory_g + "_list").Count > 0) },
                        { "event_quest", openInfo(Tables.Rows("quest_" + questEvent_g + "_list").Count > 0) },
                        { "raidboss", new Dictionary<string, object> { { "open", Tables.Rows("raidboss_call").Count > 0 ? 1 : 0 }, { "type", globalRaidLives(player) ? 2 : 1 }, { "is_new", 0 } } },
                        { "coop_quest", openInfo(Tables.Rows("quest_" + questCoop_g + "_list").Count > 0) },
                    } },
                { "nview_union_raidboss", globalRaidAnnouncements(player) },
            };
        }

        // Whether the living global raids are announced (a test's players may look at the quest select as players who saw them).
        public bool AnnounceGlobalRaids = true;

        Dictionary<string, object> globalRaidAnnouncements(Player player)
        {
            Dictionary<string, object> bosses = new Dictionary<string, object>();
            if (!AnnounceGlobalRaids) return bosses;
            foreach (Raid raid in globalRaids())
            {
                if (!raid.IsOver(now()) && player.globalRaidsAnnounced.Add(raid.id)) bosses[bosses.Count.ToString()] = raid.bossId;
            }
            return bosses;
        }

        static Dictionary<string, object> openInfo(bool open)
        {
            return new Dictionary<string, object> { { "open", open ? 1 : 0 }, { "is_new", 0 } };
        }

        // The story areas, each with how far the player has got in it.
        [Call("battle/quest/area_list")]
        Dictionary<string, object> battleQuestAreaList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "areas", questAreas(player, questStory_g) } };
        }

        // A story area's stages, each with the player's best stars and clears.
        [Call("battle/quest/area_stage_list")]
        Dictionary<string, object> battleQuestAreaStageList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "stages", questStages(player, Convert.ToString(param["area_id"])) } };
        }

        [Call("battle/event/event_list")]
        Dictionary<string, object> battleEventList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "events", questAreas(player, questEvent_g) } };
        }

        [Call("battle/event/event_stage_list")]
        Dictionary<string, object> battleEventStageList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "stages", questStages(player, Convert.ToString(param["event_id"])) } };
        }

        // A story stage's battle begins: the player's battle is that stage until it finishes or is cancelled.
        [Call("battle/quest/start")]
        Dictionary<string, object> battleQuestStart(Player player, Dictionary<string, object> param)
        {
            return startQuest(player, Convert.ToString(param["area_id"]), Convert.ToString(param["stage_id"]), param);
        }

        // The battle's end: the stars won (the best kept) and the resources gained (within capacity).
        [Call("battle/quest/finish")]
        Dictionary<string, object> battleQuestFinish(Player player, Dictionary<string, object> param)
        {
            return finishQuest(player, Convert.ToString(param["area_id"]), Convert.ToString(param["stage_id"]), param);
        }

        [Call("battle/quest/cancel")]
        Dictionary<string, object> battleQuestCancel(Player player, Dictionary<string, object> param)
        {
            player.questBattle = null;
            return new Dictionary<string, object>();
        }

        // A continue bought in a battle (kind: 0 a quest, 1 co-op, 2 raid, 3 PvP, 4 global raid): a slot's units (a
        // monster of the battle's deck (deck_id; co-op: the co-op deck), the helper's (slot 6), or the anima's (-1)) put
        // back for the gems of the continue_cost row of the monster's rarity (continue_cost_for_dragon's "dragon") at
        // the continue's count, as the client charges its wallet. One the player cannot pay or of no monster known is
        // refused.
        [Call("battle/quest/continue_battle")]
        Dictionary<string, object> battleQuestContinueBattle(Player player, Dictionary<string, object> param)
        {
            System.Collections.IList continued = (System.Collections.IList)param["continue_monsters"];
            int slot = Convert.ToInt32(continued[0]);
            string column = "cost_" + Math.Min(Math.Max(Convert.ToInt32(continued[1]), 1), continueCosts_g);
            int cost;
            if (slot == continueAnimaSlot_g)
            {
                cost = (int)Tables.Number("continue_cost_for_dragon", "dragon", column);
            }
            else
            {
                string monsterId = null;
                if (slot == continueHelperSlot_g)
                {
                    if (player.battleHelper != null && player.battleHelper.ContainsKey("monster_id")) monsterId = (string)player.battleHelper["monster_id"];
                }
                else
                {
                    Player.Deck deck = null;
                    if (Convert.ToInt32(param["kind"]) == 1) deck = player.coopDeck;
                    else player.decks.TryGetValue(Convert.ToInt32(param["deck_id"]), out deck);
                    Player.Monster m;
                    if (deck != null && slot >= 0 && slot < deck.slots.Length && player.monsters.TryGetValue(deck.slots[slot], out m)) monsterId = m.monsterId;
                }
                if (monsterId == null) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
                cost = (int)Tables.Number("continue_cost", "rare" + (int)Tables.Number("monster", monsterId, "rare"), column);
            }
            if (player.gem < cost) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            player.spendGems(cost);
            return new Dictionary<string, object>();
        }

        // The continue cost table's columns (cost_1 to cost_5: a later continue costs the last), the slots of the helper
        // and the anima as the client numbers them.
        const int continueCosts_g = 5;
        const int continueHelperSlot_g = 6;
        const int continueAnimaSlot_g = -1;

        // The anima's HP and the units put down so far, while an event, raid or coop battle runs.
        [Call("battle/quest/sync_battling_status")]
        Dictionary<string, object> battleQuestSyncBattlingStatus(Player player, Dictionary<string, object> param)
        {
            player.battleDragonHp = Convert.ToInt32(param["now_dragon_hp"]);
            return new Dictionary<string, object>();
        }

        [Call("battle/event/start")]
        Dictionary<string, object> battleEventStart(Player player, Dictionary<string, object> param)
        {
            return startQuest(player, Convert.ToString(param["event_id"]), Convert.ToString(param["stage_id"]), param);
        }

        [Call("battle/event/finish")]
        Dictionary<string, object> battleEventFinish(Player player, Dictionary<string, object> param)
        {
            return finishQuest(player, Convert.ToString(param["event_id"]), Convert.ToString(param["stage_id"]), param);
        }

        [Call("battle/event/cancel")]
        Dictionary<string, object> battleEventCancel(Player player, Dictionary<string, object> param)
        {
            player.questBattle = null;
            return new Dictionary<string, object>();
        }

        // The client's result code of a battle the server does not know (a finish of no started battle).
        const int resultNoBattle_g = -1;

        Dictionary<string, object> startQuest(Player player, string areaId, string stageId, Dictionary<string, object> param)
        {
            if (Tables.Row("quest_" + areaId + "_list", stageId) == null) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            player.questBattle = areaId + "/" + stageId;
            player.battleHelper = takeHelper(player, param, "assistant_id");
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() }, { "resources", player.Resources() } };
        }

        Dictionary<string, object> finishQuest(Player player, string areaId, string stageId, Dictionary<string, object> param)
        {
            if (player.questBattle != areaId + "/" + stageId) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            player.questBattle = null;
            int stars = Convert.ToInt32(param["stars"]);
            int best;
            player.questStars.TryGetValue(stageId, out best);
            if (stars > 0)
            {
                player.questStars[stageId] = Math.Max(best, stars);
                int clears;
                player.questClears.TryGetValue(stageId, out clears);
                player.questClears[stageId] = clears + 1;
                player.Played(Tables.Row("quest_" + questStory_g + "_list", areaId) != null ? questStory_g : questEvent_g);
            }
            System.Collections.IDictionary gained = param["resources"] as System.Collections.IDictionary;
            if (gained != null)
            {
                player.gold = Math.Min(player.GoldCapacity, player.gold + Convert.ToInt32(gained["gold"]));
                player.mana = Math.Min(player.ManaCapacity, player.mana + Convert.ToInt32(gained["mana"]));
                player.gran = Math.Min(player.GranCapacity, player.gran + Convert.ToInt32(gained["gran"]));
            }
            return battleResult(player);
        }

        // A battle's result as the client reads it: the resources and their capacities, the profile, and nothing
        // else gained (monsters, animas, crystals, a bonus).
        Dictionary<string, object> battleResult(Player player)
        {
            Dictionary<string, object> resources = player.Resources();
            Dictionary<string, object> max = new Dictionary<string, object>();
            foreach (string money in new[] { "gold", "mana", "gem", "gran" }) max[money] = resources["max_" + money];
            return new Dictionary<string, object>
            {
                { "result", 0 },
                { "resources", new Dictionary<string, object> { { "gold", player.gold }, { "mana", player.mana }, { "gem", player.gem }, { "gran", player.gran } } },
                { "max_resources", max },
                { "profile", player.Profile() },
                { "monsters", new Dictionary<string, object>() },
                { "user_dragons", new Dictionary<string, object>() },
                { "unlock_user_dragons", new Dictionary<string, object>() },
                { "bonus", 0 },
                { "collected_crystals", new Dictionary<string, object>() },
            };
        }

        // The areas of a quest table: cleared when every stage is; the status the client's QuestStatus numbers
        // (0 none, 2 cleared).
        Dictionary<string, object> questAreas(Player player, int questType)
        {
            Dictionary<string, object> areas = new Dictionary<string, object>();
            foreach (string areaId in Tables.Rows("quest_" + questType + "_list").Keys)
            {
                bool cleared = true;
                foreach (string stageId in Tables.Rows("quest_" + areaId + "_list").Keys) cleared &= player.questStars.ContainsKey(stageId);
                areas[areaId] = new Dictionary<string, object> { { "stage_status", cleared ? 2 : 0 }, { "cleared", cleared }, { "is_new", false }, { "end_at", 0 } };
            }
            return areas;
        }

        // Every stage of an area is open to play, in the table's order (the client's current stage is the open one of
        // the highest sort).
        Dictionary<string, object> questStages(Player player, string areaId)
        {
            Dictionary<string, object> stages = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("quest_" + areaId + "_list"))
            {
                Dictionary<string, object> stage = (Dictionary<string, object>)row.Value;
                int stars, clears;
                player.questStars.TryGetValue(row.Key, out stars);
                player.questClears.TryGetValue(row.Key, out clears);
                stages[row.Key] = new Dictionary<string, object>
                {
                    { "gold", stage["gold"] },
                    { "mana", stage["mana"] },
                    { "max_star", stars },
                    { "clear_count", clears },
                    { "is_new", clears == 0 },
                    { "sort", stages.Count + 1 },
                };
            }
            return stages;
        }
    }
}
