// Stand-in for the game server: the main building's grade rewards (cs_upgrade_reward group): each row of the reward_cslv
// table (keyed by the nest grade that earns it) is offered once the main building reaches its grade, until it is taken;
// taking it puts its item in the present box (the client then reads the box's count), once.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The present's message id (a choice; no text shipped).
        const string nestRewardPresent_g = "INBOX_MSG_CsUpgradeReward";

        // The grade rewards offered (PoliticBuildingNest.loadNestRewardByHashRealTime, once the client ends the main
        // building's upgrade by its own timer, before it sends the finish: a grade whose works' time has come counts).
        [Call("cs_upgrade_reward/get_list")]
        Dictionary<string, object> csUpgradeRewardGetList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "reward_list", nestRewards(player, 0) } };
        }

        // One offered reward taken by its id (a tap on the main building's reward balloon).
        [Call("cs_upgrade_reward/accept")]
        Dictionary<string, object> csUpgradeRewardAccept(Player player, Dictionary<string, object> param)
        {
            int id = number(param, "reward_id");
            Dictionary<string, object> taken = nestRewards(player, id);
            if (taken.Count == 0) return null;
            Dictionary<string, object> reward = (Dictionary<string, object>)((Dictionary<string, object>)((Dictionary<string, object>)taken["0"])["rewards"])["0"];
            player.givePresent((string)reward["itemId"], (int)reward["amount"], nestRewardPresent_g);
            player.nestRewardsTaken.Add(id);
            return new Dictionary<string, object> { { "receive_reward", taken } };
        }

        // The rewards of the grades the main building has reached, not yet taken (only the one of this id, when one is
        // given), in their grades' order, as DropData reads each: {"crystal_id", "rewards": {"0": {id, itemId, amount, cslv}}}.
        static Dictionary<string, object> nestRewards(Player player, int onlyId)
        {
            List<string> rows = new List<string>(Tables.Rows("reward_cslv").Keys);
            rows.Sort((x, y) => Tables.Number("reward_cslv", x, "cslv").CompareTo(Tables.Number("reward_cslv", y, "cslv")));
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (string row in rows)
            {
                int id = (int)Tables.Number("reward_cslv", row, "id");
                int grade = (int)Tables.Number("reward_cslv", row, "cslv");
                if (grade > reachedNestGrade(player) || player.nestRewardsTaken.Contains(id) || onlyId != 0 && id != onlyId) continue;
                Dictionary<string, object> reward = new Dictionary<string, object>
                {
                    { "id", id }, { "itemId", Tables.Row("reward_cslv", row)["item_id"] }, { "amount", (int)Tables.Number("reward_cslv", row, "amount") },
                    { "cslv", grade }, { "is_new", 0 },
                };
                list[list.Count.ToString()] = new Dictionary<string, object>
                {
                    { "crystal_id", (int)Tables.Number("reward_cslv", row, "crystal") },
                    { "rewards", new Dictionary<string, object> { { "0", reward } } },
                };
            }
            return list;
        }

        // The main building's grade, with the grade its running upgrade reaches once its time has come.
        static int reachedNestGrade(Player player)
        {
            foreach (KeyValuePair<string, Player.Building> b in player.buildings)
            {
                if (b.Value.Category != Player.CategoryNest) continue;
                return b.Value.grade + (player.works.Contains(b.Key) && b.Value.buildupAt <= now() ? 1 : 0);
            }
            return 1;
        }
    }
}
