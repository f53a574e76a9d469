// Stand-in for the game server: the achievement calls, answered from the player's achievements
// (Player.Achievement.cs) and the achievement table (a row a level: "<id>_<level, two digits>").
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        // GameAchievement.State.
        const int achievementNone_g = 0;
        const int achievementClear_g = 1;
        const int achievementRewarded_g = 2;

        // Each achievement of the table at the player's level, with how many levels there are and how many are
        // rewarded.
        [Call("achievement/list")]
        Dictionary<string, object> achievementList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            int achieved = 0;
            foreach (string id in achievementIds())
            {
                Player.Achievement a = player.FindAchievement(id);
                list[id] = achievementRow(id, a);
                achieved += a.level - 1 + (a.done ? 1 : 0);
            }
            return new Dictionary<string, object>
            {
                { "user_achievements", list }, { "total_count", Tables.Rows("achievement").Count }, { "achieved_count", achieved },
            };
        }

        // Takes the reward of a level reached: its resources and items go to the player, who goes on to the next
        // level (the last one stays, rewarded).
        [Call("achievement/set_reward")]
        Dictionary<string, object> achievementSetReward(Player player, Dictionary<string, object> param)
        {
            string id = Convert.ToString(param["achievement_id"]);
            Player.Achievement a = player.FindAchievement(id);
            Dictionary<string, object> row = Tables.Row("achievement", achievementKey(id, a.level));
            if (row == null || a.level != Convert.ToInt32(param["level"]) || achievementState(id, a) != achievementClear_g) return null;
            List<object> types = (List<object>)row["rewardResourceTypes"];
            List<object> amounts = (List<object>)row["rewardResourceAmounts"];
            for (int i = 0; i < types.Count; i++) player.Grant((string)types[i], int.Parse(Convert.ToString(amounts[i])));
            if (Tables.Row("achievement", achievementKey(id, a.level + 1)) != null) a.level++;
            else a.done = true;
            return new Dictionary<string, object>
            {
                { "user_achievements", new Dictionary<string, object> { { id, achievementRow(id, a) } } }, { "items", player.Items() },
            };
        }

        static IEnumerable<string> achievementIds()
        {
            return Tables.Rows("achievement").Values.Select(r => (string)((Dictionary<string, object>)r)["id"]).Distinct();
        }

        static string achievementKey(string id, int level)
        {
            return id + "_" + level.ToString("D2");
        }

        static int achievementState(string id, Player.Achievement a)
        {
            if (a.done) return achievementRewarded_g;
            return a.value >= Tables.Number("achievement", achievementKey(id, a.level), "targetValue") ? achievementClear_g : achievementNone_g;
        }

        static Dictionary<string, object> achievementRow(string id, Player.Achievement a)
        {
            return new Dictionary<string, object> { { "id", id }, { "level", a.level }, { "max_value", a.value }, { "state", achievementState(id, a) } };
        }
    }
}
