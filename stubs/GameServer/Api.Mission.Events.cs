// Stand-in for the game server: the lead mission's reward (the events job's mission call), answered from the player's
// missions (Player.Mission.cs) and the missionConfig table.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // LeadMissionRoot: a reply it stops at.
        const int missionRefused_g = -1;

        // Takes the reward of a cleared mission: its missionConfig row's rewards go to the player and its hints open;
        // the reply holds the rewards and the player's missions as mission/check tells them.
        [Call("mission/collect_reward")]
        Dictionary<string, object> missionCollectReward(Player player, Dictionary<string, object> param)
        {
            int missionId = Convert.ToInt32(param["mission_id"]);
            Dictionary<string, object> row = Tables.Row("missionConfig", missionId.ToString());
            if (row == null || !player.missionsCleared.Remove(missionId)) return new Dictionary<string, object> { { "result", missionRefused_g } };
            player.missionsCollected.Add(missionId);
            Dictionary<string, object> rewards = new Dictionary<string, object>();
            List<object> types = (List<object>)row["reward_type"];
            List<object> amounts = (List<object>)row["reward_amount"];
            for (int i = 0; i < types.Count; i++)
            {
                player.Grant((string)types[i], Convert.ToInt32(amounts[i]));
                rewards[i.ToString()] = new Dictionary<string, object> { { "item_id", types[i] }, { "amount", amounts[i] } };
            }
            foreach (object hint in (List<object>)row["openHint"]) player.missionHints.Add(Convert.ToInt32(hint));
            Dictionary<string, object> reply = missionCheck(player, new Dictionary<string, object>());
            reply["reward_list"] = rewards;
            return reply;
        }
    }
}
