// Stand-in for the game server: the mini ranking (league) it holds, which the ranking group's mini_ranking calls read.
// One plain league (type 0, round 0) of one group, held period after period from the server's start: Open for
// LeagueOpenSeconds, then End for LeagueEndSeconds; after each, its final round (round 1) of its top LeagueFinalMembers:
// Ready for FinalReadySeconds (the players vote for a champion), Matching for FinalMatchingSeconds, Open for
// FinalOpenSeconds, End for FinalEndSeconds (choices, said in the README). Each is a held period whose number is its
// open_id: odd the league's, even the final rounds. Every kept player is a member of the league, its top ones of the final;
// an attack is a member's battle against another member, once a period, kept with the points it gave the attacker;
// members rank by their points (ties by user id, as the other rankings).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    partial class Api
    {
        public const long LeagueOpenSeconds = 300;
        public const long LeagueEndSeconds = 120;
        public const long FinalReadySeconds = 120;
        public const long FinalMatchingSeconds = 30;
        public const long FinalOpenSeconds = 300;
        public const long FinalEndSeconds = 120;
        public const int LeagueFinalMembers = 3;
        const long leagueCycleSeconds_g = LeagueOpenSeconds + LeagueEndSeconds + FinalReadySeconds + FinalMatchingSeconds + FinalOpenSeconds + FinalEndSeconds;
        // When the first period opened (the server's start); a test moves it back to reach a later phase.
        public long LeagueEpoch = now();

        // An attack of a league period: who attacked whom, its points to the attacker and whether it won.
        public class LeagueAttack
        {
            public int openId;
            public string attackerId;
            public string defenderId;
            public int score;
            public bool win;
            public int stars;
            public int destroyRatio;
            public long at;
            // The battle as a log of both players, with its replay (not among the PvP battle logs).
            public BattleLog log;
        }
        readonly List<LeagueAttack> leagueAttacks_ = new List<LeagueAttack>();

        // The period held at a time: its number (1 from the server's start; odd a league's period, even its final round).
        int leagueOpenId(long time)
        {
            long held = time - LeagueEpoch;
            return (int)(held / leagueCycleSeconds_g * 2 + (held % leagueCycleSeconds_g < LeagueOpenSeconds + LeagueEndSeconds ? 1 : 2));
        }

        static bool leagueFinal(int openId)
        {
            return openId % 2 == 0;
        }

        // When a period's first phase begins (a league's Open, a final round's Ready).
        long leagueHeldAt(int openId)
        {
            long cycle = LeagueEpoch + (openId - 1) / 2 * leagueCycleSeconds_g;
            return leagueFinal(openId) ? cycle + LeagueOpenSeconds + LeagueEndSeconds : cycle;
        }

        // Votes end and matching begins (a league's is its start).
        long leagueMatchingAt(int openId)
        {
            return leagueHeldAt(openId) + (leagueFinal(openId) ? FinalReadySeconds : 0);
        }

        // Its Open phase: start and end.
        long leagueStartAt(int openId)
        {
            return leagueMatchingAt(openId) + (leagueFinal(openId) ? FinalMatchingSeconds : 0);
        }

        long leagueEndAt(int openId)
        {
            return leagueStartAt(openId) + (leagueFinal(openId) ? FinalOpenSeconds : LeagueOpenSeconds);
        }

        // The match block the client reads (LeagueBattleCommonData.SetData, MiniRankingRoot.setNowRankingData).
        Dictionary<string, object> leagueMatch(int openId)
        {
            long time = now();
            int state = time < leagueMatchingAt(openId) ? 4 : time < leagueStartAt(openId) ? 5 : time < leagueEndAt(openId) ? 1 : 3;
            return new Dictionary<string, object>
            {
                { "state", state }, { "type", 0 }, { "round", leagueFinal(openId) ? 1 : 0 }, { "matching_at", leagueMatchingAt(openId) },
                { "start_at", leagueStartAt(openId) }, { "end_at", leagueEndAt(openId) },
            };
        }

        bool leagueOpen(int openId)
        {
            return now() >= leagueStartAt(openId) && now() < leagueEndAt(openId);
        }

        // A period's members: every kept player in a league's, its top ones in the final round after it.
        List<Player> leagueMembers(int openId)
        {
            if (!leagueFinal(openId)) return players_.Values.ToList();
            return leagueRanked(openId - 1).Take(LeagueFinalMembers).ToList();
        }

        // "join" as the client reads it in a final round: 1 a member of it, 0 one out of it (who only votes).
        int leagueJoin(int openId, Player player)
        {
            return leagueFinal(openId) && leagueMembers(openId).Contains(player) ? 1 : 0;
        }

        // The members of a period ranked by their points (ties by user id).
        List<Player> leagueRanked(int openId)
        {
            return leagueMembers(openId).OrderByDescending(p => leagueScore(openId, p.userId)).ThenBy(p => p.userId).ToList();
        }

        int leagueScore(int openId, string userId)
        {
            return leagueAttacks_.Where(a => a.openId == openId && a.attackerId == userId).Sum(a => a.score);
        }

        // A member's row as MiniRankingListItem and MiniRankingObject_Ranking read it, seen by the viewer: whether the
        // viewer attacked it this period and the points that gave.
        Dictionary<string, object> leagueRow(int openId, Player p, int rank, Player viewer)
        {
            List<LeagueAttack> attacks = leagueAttacks_.Where(a => a.openId == openId).ToList();
            LeagueAttack byViewer = attacks.FirstOrDefault(a => a.attackerId == viewer.userId && a.defenderId == p.userId);
            bool member = p.guildAuthority != Player.GuildApplicant;
            return new Dictionary<string, object>
            {
                { "viewer_id", Convert.ToInt64(p.userId) }, { "name", p.name }, { "level", p.level }, { "rank", rank },
                { "guild_id", member ? p.guildId : 0 }, { "guild_name", member ? p.guildName : string.Empty },
                { "score", leagueScore(openId, p.userId) },
                { "atk_count", attacks.Count(a => a.attackerId == p.userId) }, { "v_atk_cnt", attacks.Count(a => a.attackerId == p.userId && a.win) },
                { "def_count", attacks.Count(a => a.defenderId == p.userId) }, { "v_def_cnt", attacks.Count(a => a.defenderId == p.userId && !a.win) },
                { "is_battle", byViewer != null }, { "my_score", byViewer != null ? byViewer.score : 0 },
            };
        }

        Dictionary<string, object> leagueDetail(int openId, Player viewer)
        {
            Dictionary<string, object> detail = new Dictionary<string, object>();
            List<Player> ranked = leagueRanked(openId);
            for (int i = 0; i < ranked.Count; i++) detail[i.ToString()] = leagueRow(openId, ranked[i], i + 1, viewer);
            return detail;
        }

        // The player's attacks and defences of a period, newest first, as the replay tab reads them
        // (MiniRankingObject_Replay): the other member, who attacked, the result and the attacker's points.
        Dictionary<string, object> leagueLog(int openId, Player player)
        {
            Dictionary<string, object> log = new Dictionary<string, object>();
            foreach (LeagueAttack a in leagueAttacks_.Where(a => a.openId == openId && (a.attackerId == player.userId || a.defenderId == player.userId)).OrderByDescending(a => a.at))
            {
                bool own = a.attackerId == player.userId;
                log[log.Count.ToString()] = new Dictionary<string, object>
                {
                    { "enemy_id", Convert.ToInt64(own ? a.defenderId : a.attackerId) }, { "is_owner_atk", own }, { "is_replay", a.log.replay != null },
                    { "destroy_ratio", a.destroyRatio }, { "stars", a.stars }, { "start_time", a.at }, { "my_score", a.score },
                };
            }
            return log;
        }

        int leagueRank(int openId, Player player)
        {
            return leagueRanked(openId).IndexOf(player) + 1;
        }

        // The league decks as deck/get_deck_all answers them (as its normal decks): the decks set for the period open now.
        Dictionary<string, object> leagueDeckAll(Player player)
        {
            int openId = leagueOpenId(now());
            if (player.leagueDeckOpenId != openId || !leagueOpen(openId)) player.leagueDecks.Clear();
            Dictionary<string, object> decks = new Dictionary<string, object>();
            foreach (KeyValuePair<int, Player.Deck> deck in player.leagueDecks) decks[deck.Key.ToString()] = deck.Value.Fields("monsters");
            return new Dictionary<string, object> { { "decks", decks }, { "size", deckSlots(player) } };
        }

        // The league decks changed (as deck/set_decks), for the period open now; none is set outside it (-22: the
        // client clears its league decks).
        [Call("mini_ranking/set_decks")]
        Dictionary<string, object> miniRankingSetDecks(Player player, Dictionary<string, object> param)
        {
            int openId = leagueOpenId(now());
            if (!leagueOpen(openId)) return new Dictionary<string, object> { { "result", -22 } };
            if (player.leagueDeckOpenId != openId) player.leagueDecks.Clear();
            player.leagueDeckOpenId = openId;
            return setDecks(player, param, player.leagueDecks, "LeagueDeckMax");
        }

        // A league attack's points to the attacker (a choice): 100 a star won and one a percent of the town destroyed.
        const int leaguePointsAStar_g = 100;
        // The refusals of a league attack (PoliticMapLoader.openErrorMessageWindow): -11 the period is over; -1 (a
        // choice) a member not attackable (the player itself, one not kept, one attacked already this period).
        const int leagueOver_g = -11;
        const int leagueNoTarget_g = -1;

        // A member to attack ("target_id"), once a period, by a member: its town, as battle/pvp/get_target answers it.
        [Call("mini_ranking/set_battle_data")]
        Dictionary<string, object> miniRankingSetBattleData(Player player, Dictionary<string, object> param)
        {
            int openId = leagueOpenId(now());
            if (!leagueOpen(openId)) return new Dictionary<string, object> { { "result", leagueOver_g } };
            Player target = FindPlayer(Convert.ToString(param["target_id"]));
            List<Player> members = leagueMembers(openId);
            if (!members.Contains(player) || !members.Contains(target) || target == player || leagueAttacks_.Exists(a => a.openId == openId && a.attackerId == player.userId && a.defenderId == target.userId))
                return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            Dictionary<string, object> reply = pvpTarget(player, target, 0);
            player.leagueBattleOpenId = openId;
            return reply;
        }

        [Call("mini_ranking/battle_start")]
        Dictionary<string, object> miniRankingBattleStart(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle battle = player.pvpBattle;
            if (battle == null || battle.key != Convert.ToString(param["battle_key"])) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            battle.started = true;
            battle.assistMonster = takeHelper(player, param, "assistant_id");
            battle.units = deckUnits(player, player.leagueDecks, number(param, "deck_id"));
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() } };
        }

        // The attack's end: kept for the period it was found in, with its points, its replay and both towns (as
        // battle/pvp/finish keeps its log); the result reads the points (event_score) and the league's
        // reward of a battle (event_reward: none).
        [Call("mini_ranking/battle_finish")]
        Dictionary<string, object> miniRankingBattleFinish(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle battle = player.pvpBattle;
            if (battle == null || battle.key != Convert.ToString(param["battle_key"])) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            player.pvpBattle = null;
            BattleLog log = finishedLog(player, battle, param);
            LeagueAttack attack = new LeagueAttack
            {
                openId = player.leagueBattleOpenId, attackerId = player.userId, defenderId = battle.targetId, stars = log.stars,
                destroyRatio = (int)Math.Round(log.ratio), win = log.stars > 0, score = log.stars * leaguePointsAStar_g + (int)Math.Round(log.ratio), at = now(), log = log,
            };
            leagueAttacks_.Add(attack);
            Dictionary<string, object> result = battleResult(player);
            result["event_reward"] = new Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } };
            result["event_score"] = attack.score;
            return result;
        }

        [Call("mini_ranking/battle_cancel")]
        Dictionary<string, object> miniRankingBattleCancel(Player player, Dictionary<string, object> param)
        {
            player.pvpBattle = null;
            return new Dictionary<string, object>();
        }

        // A member's town visited from its row (MiniRankingRoot.openMenu), as the map loads a player's; one not kept is
        // refused.
        [Call("mini_ranking/scout")]
        Dictionary<string, object> miniRankingScout(Player player, Dictionary<string, object> param)
        {
            Player target = FindPlayer(Convert.ToString(param["target_id"]));
            if (target == null) return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            Dictionary<string, object> town = homeMapGetAll(target, null);
            town["user_id"] = int.Parse(target.userId);
            town["profile"] = profileOf(target);
            return town;
        }

        // The replay of an attack of the player's league log (its period "open_id"): "offense" the player's attack on the
        // member "attacker_id" (the log's other member), "defense" that member's attack on the player; as a PvP battle's
        // replay (battle/pvp's get_replay).
        [Call("mini_ranking/get_battle_replay")]
        Dictionary<string, object> miniRankingGetBattleReplay(Player player, Dictionary<string, object> param)
        {
            string other = Convert.ToString(param["attacker_id"]);
            bool offense = Convert.ToString(param["type"]) == "offense";
            int openId = Convert.ToInt32(param["open_id"]);
            LeagueAttack attack = leagueAttacks_.Find(a => a.openId == openId && a.attackerId == (offense ? player.userId : other) && a.defenderId == (offense ? other : player.userId));
            if (attack == null) return new Dictionary<string, object> { { "result", resultNoBattle_g } };
            return replayOf(attack.log);
        }

        // A period's rank reward (a choice): gold as a present to the box, 300 for the first, 200 the second, 100 the rest.
        const string leagueRewardPresent_g = "INBOX_MSG_MiniRanking";
        static int leagueRewardGold(int rank)
        {
            return rank == 1 ? 300 : rank == 2 ? 200 : 100;
        }

        // A period held and ended.
        bool leagueEnded(int openId)
        {
            return openId >= 1 && now() >= leagueEndAt(openId);
        }

        // The rank reward of an ended period ("open_id") to a member of it, taken once (MiniRankingRewardReceived shows its items).
        [Call("mini_ranking/get_reward")]
        Dictionary<string, object> miniRankingGetReward(Player player, Dictionary<string, object> param)
        {
            int openId = Convert.ToInt32(param["open_id"]);
            if (!leagueEnded(openId) || leagueRank(openId, player) == 0 || player.leagueRewards.Contains(openId)) return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            player.leagueRewards.Add(openId);
            int gold = leagueRewardGold(leagueRank(openId, player));
            player.givePresent(goldItem_g, gold, leagueRewardPresent_g);
            return new Dictionary<string, object>
            {
                { "result", 0 },
                { "reward_list", new Dictionary<string, object> { { "0", new Dictionary<string, object> { { "itemId", goldItem_g }, { "amount", gold } } } } },
            };
        }

        // The ended periods the player was a member of, newest first, as the reward tab lists them (MiniRankingObject_Receive): the player's rank
        // and points, and whether its reward waits (is_reward 0) or was taken (1).
        Dictionary<string, object> leagueLogList(Player player)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            for (int openId = leagueOpenId(now()); openId >= 1; openId--)
            {
                if (!leagueEnded(openId) || leagueRank(openId, player) == 0) continue;
                list[list.Count.ToString()] = new Dictionary<string, object>
                {
                    { "open_id", openId }, { "group_id", 1 }, { "type", 0 }, { "rank", leagueRank(openId, player) },
                    { "score", leagueScore(openId, player.userId) }, { "start_at", leagueStartAt(openId) }, { "end_at", leagueEndAt(openId) },
                    { "is_reward", player.leagueRewards.Contains(openId) ? 1 : 0 },
                };
            }
            return list;
        }

        // An ended period's standings and the player's log of it, as the reward tab's detail reads them.
        [Call("mini_ranking/get_log_detail")]
        Dictionary<string, object> miniRankingGetLogDetail(Player player, Dictionary<string, object> param)
        {
            int openId = Convert.ToInt32(param["open_id"]);
            if (!leagueEnded(openId)) return new Dictionary<string, object> { { "result", leagueNoTarget_g } };
            return new Dictionary<string, object>
            {
                { "result", 0 }, { "match", leagueMatch(openId) }, { "nest_grade", player.NestGrade },
                { "detail", leagueDetail(openId, player) }, { "atk_def_log", leagueLog(openId, player) },
            };
        }

        // The league now as the town entry reads it (EditStateInit.miniRanking, MiniRankingWindow): the window
        // opens a league period's news on the player's first look at it, its result on the first look once it ended
        // (none of a final round: a choice).
        [Call("mini_ranking/get_detail_light")]
        Dictionary<string, object> miniRankingGetDetailLight(Player player, Dictionary<string, object> param)
        {
            int openId = leagueOpenId(now());
            bool open = leagueOpen(openId) && !leagueFinal(openId);
            bool ended = leagueEnded(openId) && !leagueFinal(openId);
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "result", 0 }, { "match", leagueMatch(openId) }, { "join", leagueJoin(openId, player) }, { "group_id", 1 }, { "open_id", openId },
                { "is_first_view", open && player.leagueFirstViewed != openId },
                { "is_result_view", ended && player.leagueResultViewed != openId },
                { "is_standby_view", false },
            };
            // A final round's members are not sent: the window shows none of it.
            if (!leagueFinal(openId)) reply["detail"] = leagueDetail(openId, player);
            if (open) player.leagueFirstViewed = openId;
            if (ended) player.leagueResultViewed = openId;
            return reply;
        }
    }
}
