// Stand-in for the game server: the champion vote of the league's final round (Api.Ranking.League.cs) and its members'
// logs, which the vote screen (ChampionLeagueVoteRoot) reads: every player votes for one member of the final round while
// it is Ready (until matching_at), and may change the vote until then; each member's share of the votes is its "per".
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        // The final round held now, or the last one held (0: none yet).
        int leagueFinalNow()
        {
            int openId = leagueOpenId(now());
            return leagueFinal(openId) ? openId : openId - 1;
        }

        // The final round's members ranked, each with its share of the votes (per, a percent), the player's vote
        // (vote.target_id, 0 none) and the round's state.
        [Call("mini_ranking/get_vote")]
        Dictionary<string, object> miniRankingGetVote(Player player, Dictionary<string, object> param)
        {
            int openId = leagueFinalNow();
            if (openId < 2) return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            List<string> votes = players_.Values.Where(p => p.leagueVotes.ContainsKey(openId)).Select(p => p.leagueVotes[openId]).ToList();
            Dictionary<string, object> detail = leagueDetail(openId, player);
            foreach (Dictionary<string, object> row in detail.Values)
            {
                int count = votes.Count(v => v == Convert.ToString(row["viewer_id"]));
                row["per"] = votes.Count == 0 ? 0 : (int)Math.Round(100.0 * count / votes.Count);
            }
            string voted;
            player.leagueVotes.TryGetValue(openId, out voted);
            return new Dictionary<string, object>
            {
                { "result", 0 }, { "state", leagueMatch(openId)["state"] }, { "open_id", openId }, { "group_id", 1 }, { "detail", detail },
                { "vote", new Dictionary<string, object> { { "target_id", voted == null ? 0 : int.Parse(voted) } } },
            };
        }

        // The player's vote ("user_id", a member of the final round) cast or changed while the round is Ready; the
        // vote gives no reward (a choice: items none).
        [Call("mini_ranking/set_vote")]
        Dictionary<string, object> miniRankingSetVote(Player player, Dictionary<string, object> param)
        {
            int openId = leagueOpenId(now());
            Player target = FindPlayer(Convert.ToString(param["user_id"]));
            if (!leagueFinal(openId) || now() >= leagueMatchingAt(openId) || target == null || !leagueMembers(openId).Contains(target))
                return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            player.leagueVotes[openId] = target.userId;
            return new Dictionary<string, object> { { "result", 0 }, { "items", new Dictionary<string, object>() } };
        }

        // A member's ("user_id") attacks and defences of a period, as its own log (the vote screen's log tab).
        [Call("mini_ranking/get_user_log_detail")]
        Dictionary<string, object> miniRankingGetUserLogDetail(Player player, Dictionary<string, object> param)
        {
            Player member = FindPlayer(Convert.ToString(param["user_id"]));
            if (member == null) return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            return new Dictionary<string, object> { { "result", 0 }, { "atk_def_log", leagueLog(Convert.ToInt32(param["open_id"]), member) } };
        }

        // The replay of a battle of that log: between the member "user_id" and "enemy_id" in the period, the member's
        // attack first (the client sends no side).
        [Call("mini_ranking/get_user_battle_replay")]
        Dictionary<string, object> miniRankingGetUserBattleReplay(Player player, Dictionary<string, object> param)
        {
            string member = Convert.ToString(param["user_id"]);
            string enemy = Convert.ToString(param["enemy_id"]);
            int openId = Convert.ToInt32(param["open_id"]);
            LeagueAttack attack = leagueAttacks_.Find(a => a.openId == openId && a.attackerId == member && a.defenderId == enemy)
                ?? leagueAttacks_.Find(a => a.openId == openId && a.attackerId == enemy && a.defenderId == member);
            if (attack == null) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            return replayOf(attack.log);
        }
    }
}
