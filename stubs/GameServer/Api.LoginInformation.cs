// Stand-in for the game server: the login information the town shows once on the first entry of a day
// (LoginOneTimeWindow): what happened while the player was away (the report group's part of the player's state,
// left for the log screens) and the announcements' ids.
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        [Call("login_information/get")]
        Dictionary<string, object> loginInformationGet(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> logs = new Dictionary<string, object>();
            for (int i = 0; i < player.defenseLogs.Count; i++) logs[i.ToString()] = player.defenseLogs[i];
            Dictionary<string, object> infoIds = new Dictionary<string, object>();
            int n = 0;
            foreach (string id in announces_.Keys) infoIds[(n++).ToString()] = int.Parse(id);
            return new Dictionary<string, object>
            {
                { "report", new Dictionary<string, object>
                    {
                        { "battle", new Dictionary<string, object> { { "battle_score", player.defenseScore }, { "logs", logs } } },
                        { "rental", new Dictionary<string, object> { { "cnt", player.rentalCount } } },
                    } },
                { "info_ids", infoIds },
            };
        }
    }
}
