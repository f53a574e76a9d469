// Stand-in for the game server: the player's gem log (the other menu's coin history, other/get_gem_info): an entry for
// each change of the gems held, newest first.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // A gem change: when (unix seconds), the id of its gem_log row and the params the row's message takes.
        public sealed class GemLogEntry
        {
            public long execAt;
            public string logId;
            public Dictionary<string, object> logParams;
        }

        // The gem_log rows of the changes that no row of their own names: gems spent, gems given.
        public const string GemsSpentLog = "msg_gemlog_16";
        public const string GemsGivenLog = "msg_gemlog_24";

        // Newest first.
        public readonly List<GemLogEntry> gemLog = new List<GemLogEntry>();

        // Keeps a gem change: the gems moved (params "0"), then the row's other params ("1", "2" ...).
        public void LogGems(string logId, int gems, params object[] logParams)
        {
            if (gems == 0) return;
            Dictionary<string, object> p = new Dictionary<string, object> { { "0", gems } };
            for (int i = 0; i < logParams.Length; i++) p[(i + 1).ToString()] = logParams[i];
            gemLog.Insert(0, new GemLogEntry { execAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), logId = logId, logParams = p });
        }
    }
}
