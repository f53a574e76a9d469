// Stand-in for the game server: the report form (report_problem/send: what is reported, problem_id, and about whom,
// target_id), as the global chat's menu sends it; the reports are kept, nothing more is done with them.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // Each report: the reporter, the problem and the target.
        readonly List<string[]> problemReports_ = new List<string[]>();

        [Call("report_problem/send")]
        Dictionary<string, object> reportProblemSend(Player player, Dictionary<string, object> param)
        {
            problemReports_.Add(new[] { player.userId, Convert.ToString(param["problem_id"]), Convert.ToString(param["target_id"]) });
            return new Dictionary<string, object>();
        }
    }
}
