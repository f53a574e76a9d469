// Stand-in for the game server: the tour calls, answered from the player's tours (Player.Tour.cs) and the tour tables
// (tour_list_dispatch: the resource tours, tour_list_chara: the story tours). A tour lasts its row's tourTime
// (seconds); a resource tour brings back 100 gold and 100 mana a level of its row (a choice), a story tour its row's
// gold and mana. Its reward is taken once it has ended (finishing early with gems is not taken), to the present box.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        const int tourRewardPerLevel_g = 100;
        // TourManager: a reply it shows as an error and closes the tour screen on.
        const int tourRefused_g = -1;
        // The reward's presents' message id (a choice; no text shipped).
        const string tourPresent_g = "INBOX_MSG_Tour";
        const string manaItem_g = "item03_0000201";

        // The missions of a tour's table, as ResourceTourListData and StoryTourListData read them.
        [Call("tour/get_list")]
        Dictionary<string, object> tourGetList(Player player, Dictionary<string, object> param)
        {
            int assort = Convert.ToInt32(param["assort"]);
            if (assort == 1) return storyTourList(player);
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (string id in Tables.Rows(tourTable(assort)).Keys)
            {
                int gold, mana;
                tourReward(assort, id, out gold, out mana);
                list[list.Count.ToString()] = new Dictionary<string, object> { { "mission_id", int.Parse(id) }, { "gold", gold }, { "mana", mana }, { "diff", 0 } };
            }
            return new Dictionary<string, object> { { "mission_list", list } };
        }

        // The story tours by their rows' rarity (the list's tabs, 1 to 4): each tab's count and the ones cleared, each
        // mission with the best rank the player's tours of it reached (-1: not cleared).
        static Dictionary<string, object> storyTourList(Player player)
        {
            Dictionary<string, object> achieve = new Dictionary<string, object>(), missions = new Dictionary<string, object>();
            for (int rare = 1; rare <= 4; rare++)
            {
                Dictionary<string, object> tab = new Dictionary<string, object>();
                int cleared = 0;
                foreach (KeyValuePair<string, object> row in Tables.Rows(tourTable(1)).Where(r => Tables.Number(tourTable(1), r.Key, "rare") == rare))
                {
                    int rank;
                    if (!player.storyTourRanks.TryGetValue(int.Parse(row.Key), out rank)) rank = -1;
                    if (rank > 0) cleared++;
                    tab[tab.Count.ToString()] = new Dictionary<string, object> { { "mission_id", int.Parse(row.Key) }, { "latest_result_rank", rank } };
                }
                achieve[rare.ToString()] = new Dictionary<string, object> { { "clear_count", cleared }, { "total_count", tab.Count } };
                missions[rare.ToString()] = tab;
            }
            return new Dictionary<string, object> { { "achieve_list", achieve }, { "mission_list", missions } };
        }

        // Sends the monsters on the mission, when no tour of that kind is under way.
        [Call("tour/accept")]
        Dictionary<string, object> tourAccept(Player player, Dictionary<string, object> param)
        {
            int assort = Convert.ToInt32(param["assort"]);
            string missionId = Convert.ToString(param["mission_id"]);
            Player.Tour tour = player.tours[assort];
            Dictionary<string, object> row = Tables.Row(tourTable(assort), missionId);
            if (row == null || tour.missionId != 0) return new Dictionary<string, object> { { "result", tourRefused_g } };
            List<object> monsters = (List<object>)param["monster_ids"];
            for (int i = 0; i < tour.monsters.Length; i++) tour.monsters[i] = i < monsters.Count ? Convert.ToInt32(monsters[i]) : 0;
            tour.missionId = int.Parse(missionId);
            tour.startTime = now();
            tour.endTime = tour.startTime + (long)Tables.Number(tourTable(assort), missionId, "tourTime");
            tourReward(assort, missionId, out tour.gold, out tour.mana);
            return new Dictionary<string, object> { { "accept_data", tourRow(tour) } };
        }

        // The reward of a tour that has ended: its gold and mana, presents to the box (TourManager takes only the gems of
        // the reply), shown by the result window with the rank its party reached; the monsters come back.
        [Call("tour/receive_reward")]
        Dictionary<string, object> tourReceiveReward(Player player, Dictionary<string, object> param)
        {
            int assort = Convert.ToInt32(param["assort"]);
            Player.Tour tour = player.tours[assort];
            if (tour.missionId == 0 || now() < tour.endTime) return new Dictionary<string, object> { { "result", tourRefused_g } };
            player.givePresent(goldItem_g, tour.gold, tourPresent_g);
            player.givePresent(manaItem_g, tour.mana, tourPresent_g);
            Dictionary<string, object> resource = new Dictionary<string, object>
            {
                { "gold", new Dictionary<string, object> { { "amount", tour.gold } } }, { "mana", new Dictionary<string, object> { { "amount", tour.mana } } },
            };
            int rank = tourRank(player, assort, tour);
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "rank", rank }, { "reward", new Dictionary<string, object> { { "resource", resource } } }, { "resources", player.Resources() },
            };
            if (assort == 1) storyTourRank(player, tour, rank, reply);
            player.tours[assort] = new Player.Tour();
            return reply;
        }

        // A story tour's rank: the best one reached before (latest_rank, 0: none) and, when this one is better, it is kept,
        // each rank newly reached gives its reward (the row's rewardLotteryId1 to 4 for C to S: the reward01_tour row of
        // that lottery, a present) and the reply names the mission's monster (its bestChara).
        static void storyTourRank(Player player, Player.Tour tour, int rank, Dictionary<string, object> reply)
        {
            int latest;
            player.storyTourRanks.TryGetValue(tour.missionId, out latest);
            reply["latest_rank"] = latest;
            if (rank <= latest) return;
            player.storyTourRanks[tour.missionId] = rank;
            string mission = tour.missionId.ToString();
            for (int r = latest + 1; r <= rank; r++)
            {
                string reward = Tables.Rows("reward01_tour").Keys.First(k => Tables.Number("reward01_tour", k, "lotteryId") == Tables.Number(tourTable(1), mission, "rewardLotteryId" + r));
                player.givePresent((string)Tables.Row("reward01_tour", reward)["itemId"], (int)Tables.Number("reward01_tour", reward, "count"), tourPresent_g);
            }
            int best = Convert.ToInt32(((List<object>)Tables.Row(tourTable(1), mission)["bestChara"])[0]);
            reply["mission_monster_id"] = Tables.Rows("monster").Keys.First(k => (int)Tables.Number("monster", k, "id_num") == best);
        }

        // The rank the party reached, as the confirmation rates it (TourConfirmWindow): each monster's tourPoint times its
        // level, times the row's pointUp for a recommended one (bestChara); a rank (C 1 to S 4) a clearPoint reached.
        static int tourRank(Player player, int assort, Player.Tour tour)
        {
            Dictionary<string, object> row = Tables.Row(tourTable(assort), tour.missionId.ToString());
            List<object> best = (List<object>)row["bestChara"];
            List<object> pointUp = (List<object>)row["pointUp"];
            double points = 0;
            foreach (int id in tour.monsters)
            {
                Player.Monster m;
                if (!player.monsters.TryGetValue(id, out m)) continue;
                double point = Tables.Number("monster", m.monsterId, "tourPoint") * m.level;
                int k = best.FindIndex(b => Convert.ToInt32(b) == (int)Tables.Number("monster", m.monsterId, "id_num"));
                points += k >= 0 ? point * Convert.ToInt32(pointUp[k]) : point;
            }
            return ((List<object>)row["clearPoint"]).Take(4).Count(p => Convert.ToDouble(p) <= points);
        }

        // Calls the tour back: the monsters come back with nothing.
        [Call("tour/cancel")]
        Dictionary<string, object> tourCancel(Player player, Dictionary<string, object> param)
        {
            player.tours[Convert.ToInt32(param["assort"])] = new Player.Tour();
            return new Dictionary<string, object>();
        }

        static string tourTable(int assort)
        {
            return assort == 0 ? "tour_list_dispatch" : "tour_list_chara";
        }

        static void tourReward(int assort, string missionId, out int gold, out int mana)
        {
            if (assort == 0)
            {
                gold = mana = tourRewardPerLevel_g * (int)Tables.Number(tourTable(assort), missionId, "lv");
                return;
            }
            gold = (int)Tables.Number(tourTable(assort), missionId, "gold");
            mana = (int)Tables.Number(tourTable(assort), missionId, "mana");
        }
    }
}
