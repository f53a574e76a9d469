// Stand-in for the game server: the battle score (the crowns) a PvP battle moves and the PvP class it puts a player in.
// A search or a revenge tells what a win gains (get_score) and a loss loses (lose_score); its finish moves both sides'
// score by that: a win (a star or more) adds get_score to the attacker's and takes as much from the defender's, a loss
// takes lose_score from the attacker's and adds it to the defender's, no score falling below 0. A player's class is the
// highest row of pvp_class whose crown the score reaches.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // What a PvP win gains and a loss loses (choices).
        const int pvpWinScore_g = 30;
        const int pvpLoseScore_g = 20;

        // A search's reply (pvpTarget's) with the score its battle moves.
        static Dictionary<string, object> scored(Dictionary<string, object> found)
        {
            Dictionary<string, object> town = (Dictionary<string, object>)found["target_data"];
            town["get_score"] = pvpWinScore_g;
            town["lose_score"] = pvpLoseScore_g;
            return found;
        }

        // A finished battle moves both sides' score (the defender gone: the attacker's only); the log keeps each change.
        static void moveScores(Player attacker, Player defender, BattleLog log)
        {
            int change = log.stars > 0 ? pvpWinScore_g : -pvpLoseScore_g;
            log.scoreChange = moveScore(attacker, change);
            if (defender != null) log.defenderScoreChange = moveScore(defender, -change);
        }

        // The player's score moved (not below 0) and its class set by it; the change made.
        static int moveScore(Player player, int change)
        {
            int before = player.battleScore;
            player.battleScore = Math.Max(0, before + change);
            int pvpClass = 0;
            foreach (KeyValuePair<string, object> row in Tables.Rows("pvp_class"))
            {
                int index = int.Parse(row.Key);
                if (Tables.Number("pvp_class", row.Key, "crown") <= player.battleScore && index > pvpClass) pvpClass = index;
            }
            player.pvpClass = pvpClass;
            return player.battleScore - before;
        }

        // The finish's result tells the attacker the score it gained (or lost) and the class it was last told of and is
        // in now (the result's class change page, shown once: the player is then told of it, as by user/pvp_info).
        static Dictionary<string, object> tellScore(Player player, Dictionary<string, object> result, BattleLog log)
        {
            result["changed_battle_score"] = log.scoreChange;
            Dictionary<string, object> profile = (Dictionary<string, object>)result["profile"];
            profile["last_pvp_class"] = player.pvpClassShown;
            profile["now_pvp_class"] = player.pvpClass;
            player.pvpClassShown = player.pvpClass;
            return result;
        }
    }
}
