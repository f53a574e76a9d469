// Stand-in for the game server: the report group's calls, answered from what the player has not yet been told
// (Player.Report.cs).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The defence battles and the lent monsters' experience since the last report; they are then reported.
        [Call("report/check_logs")]
        Dictionary<string, object> reportCheckLogs(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> logs = new Dictionary<string, object>();
            for (int i = 0; i < player.defenseLogs.Count; i++) logs[i.ToString()] = player.defenseLogs[i];
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "battle", new Dictionary<string, object> { { "battle_score", player.defenseScore }, { "total_mana", player.defenseMana }, { "logs", logs } } },
                { "rental", new Dictionary<string, object> { { "cnt", player.rentalCount }, { "mana", player.rentalMana }, { "gold", player.rentalGold }, { "gran", player.rentalGran } } },
            };
            player.defenseLogs.Clear();
            player.defenseScore = player.defenseMana = 0;
            player.rentalCount = player.rentalMana = player.rentalGold = player.rentalGran = 0;
            return reply;
        }
    }
}
