// Stand-in for the game server: the lead mission group's calls, answered from the player's missions
// (Player.Mission.cs).
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The player's missions by state; the ones cleared since the last check are told once. With is_get_hint 1
        // the open hints come too.
        [Call("mission/check")]
        Dictionary<string, object> missionCheck(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "current", new List<int>(player.missionsCurrent) },
                { "clear", new List<int>(player.missionsCleared) },
                { "new", new List<int>(player.missionsNew) },
                { "collected", new List<int>(player.missionsCollected) },
            };
            player.missionsNew.Clear();
            if (param.ContainsKey("is_get_hint") && Convert.ToInt32(param["is_get_hint"]) == 1) reply["hint_list"] = missionHints(player);
            return reply;
        }

        // The hints open to the player.
        [Call("mission/hint_list")]
        Dictionary<string, object> missionHintList(Player player, Dictionary<string, object> param)
        {
            return missionHints(player);
        }

        static Dictionary<string, object> missionHints(Player player)
        {
            return new Dictionary<string, object> { { "list", new List<int>(player.missionHints) } };
        }
    }
}
