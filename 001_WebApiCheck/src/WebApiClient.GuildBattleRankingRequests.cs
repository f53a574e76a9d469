/*
 * Builds and sends the request bodies for the guild battle, guild tournament, achievement, battle
 * point, ranking and mini ranking server calls. Each method puts the current SessionId under
 * session_id in a new Hashtable, adds its own fields and hands the table to httpCall together with
 * an endpoint path and the caller's Responder. The guild battle methods share one endpoint choice:
 * they read the GuildBattleMain singleton, through kind_ or IsTournament(), and pick a
 * guild_tournament path or a guild_battle path. The tournament scout and replay requests take
 * their tournament, round and match ids from the WatchingBattle held by the
 * GuildTournamentDataHolder singleton.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class WebApiClient : MonoBehaviour
{
    /// <summary>
    /// Sends the joinMemberIds list as it is under member_list. The endpoint follows kind_:
    /// Tournament goes to guild_tournament/entry, while Normal and any other value go to
    /// guild_battle/entry.
    /// </summary>
    public void setGuildBattleEntry(ArrayList joinMemberIds, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("member_list", joinMemberIds);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        // The same three-way switch appears in most guild methods below. The default branch
        // repeats the Normal branch, so a Kind value outside these two cases is treated as a
        // normal guild battle. Adding a new Kind means touching each of these switches.
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            httpCall("guild_battle/entry", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            httpCall("guild_tournament/entry", post_data, responder);
            break;
        default:
            httpCall("guild_battle/entry", post_data, responder);
            break;
        }
    }

    /// <summary>
    /// Has no tournament branch: it posts to guild_battle/cancel whatever kind_ holds.
    /// </summary>
    public void setGuildBattleCancel(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("guild_battle/cancel", post_data, responder);
    }

    /// <summary>
    /// Sends target_id in every mode. The remaining fields depend on kind_: normal battles add the
    /// guild battle id, and tournaments may add the ids of the match being watched.
    /// </summary>
    public void guildBattleScout(int targetId, int guildBattleId, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("target_id", targetId);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            // guild_battle_id is sent only on the normal and default paths. The tournament path
            // does not send guildBattleId.
            post_data.Add("guild_battle_id", guildBattleId);
            httpCall("guild_battle/scout", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            var tournament_watching = Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle;
            // When the watched match is one our side fights in, only session_id and target_id are
            // sent. When watching another match, its tournament, round and match ids are added so
            // that the request names that match. For example, watching round 2 of someone else's
            // match adds all three ids, while watching our own match adds none.
            if(!tournament_watching.IsOurFighting()) {
                post_data.Add("tournament_id", tournament_watching.TournamentId);
                post_data.Add("battle_round", tournament_watching.RoundId);
                post_data.Add("battle_id", tournament_watching.MatchId);
            }
            httpCall("guild_tournament/scout", post_data, responder);
            break;
        // Same body and endpoint as the Normal case.
        default:
            post_data.Add("guild_battle_id", guildBattleId);
            httpCall("guild_battle/scout", post_data, responder);
            break;
        }
    }

    /// <summary>
    /// Sends attacker_id and deck in every mode. Normal battles identify the battle by battleId,
    /// and tournaments identify it by the watched match. The endpoint differs by mode, but every
    /// branch passes the extra true argument to httpCall.
    /// </summary>
    public void guildBattleReplay(int battleId, int userId, int deckId, Responder responder, int tournamentId = 0, int round = 0)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("attacker_id", userId);
        post_data.Add("deck", deckId);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            post_data.Add("guild_battle_id", battleId);
            httpCall("guild_battle/get_battle_replay", post_data, true, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            // The tournament branch always adds the three WatchingBattle ids, unlike scout, which
            // skips them for our own match. The tournamentId and round arguments are not read
            // here.
            var tournament_watching = Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle;
            post_data.Add("tournament_id", tournament_watching.TournamentId);
            post_data.Add("battle_round", tournament_watching.RoundId);
            post_data.Add("battle_id", tournament_watching.MatchId);
            httpCall("guild_tournament/get_battle_replay", post_data, true, responder);
            break;
        default:
            post_data.Add("guild_battle_id", battleId);
            httpCall("guild_battle/get_battle_replay", post_data, true, responder);
            break;
        }
    }

    /// <summary>
    /// Posts assistant_id and cost. The two modes use differently named endpoints,
    /// set_user_battle_assistant and set_pvp_assistant, so both names must be kept when editing.
    /// </summary>
    public void setGuildPvPAssistantMonster(int id, int cost, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("assistant_id", id);
        post_data.Add("cost", cost);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            httpCall("guild_battle/set_user_battle_assistant", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            httpCall("guild_tournament/set_pvp_assistant", post_data, responder);
            break;
        default:
            httpCall("guild_battle/set_user_battle_assistant", post_data, responder);
            break;
        }
    }

    /// <summary>
    /// Same shape as the PvP assistant call, but the id goes under friend_id. Both modes use an
    /// endpoint named set_support_friend_monsters.
    /// </summary>
    public void setGuildBattleFriendAssistantMonster(int id, int cost, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("friend_id", id);
        post_data.Add("cost", cost);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            httpCall("guild_battle/set_support_friend_monsters", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            httpCall("guild_tournament/set_support_friend_monsters", post_data, responder);
            break;
        default:
            httpCall("guild_battle/set_support_friend_monsters", post_data, responder);
            break;
        }
    }

    /// <summary>
    /// Opens a guild PvP battle for the given battle key with the chosen assistant, assistant
    /// monster and deck. The endpoint is chosen by IsTournament() rather than by the kind_ switch
    /// used elsewhere.
    /// </summary>
    public void startGuildPvpBattle(string key, int assistantId, int assistantMonsterId, int deckId, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("battle_key", key);
        post_data.Add("assistant_id", assistantId);
        post_data.Add("assistant_monster_id", assistantMonsterId);
        post_data.Add("deck_id", deckId);

        GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
        // A true result selects guild_tournament/pvp_start, and false selects
        // guild_battle/user_battle_start.
        bool isTournament = gbMain.IsTournament();
        string api = isTournament ? "guild_tournament/pvp_start" : "guild_battle/user_battle_start";

        // Passes null, 1, ServerType.Api and ErrorBehavior.ShowDialogOneButtonRetry to httpCall.
        // finishGuildPvpBattle passes 3 at that position and cancelGuildPvpBattle passes 0.
        httpCall(api, post_data, responder, null, 1,
            WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
    }

    /// <summary>
    /// Reports a finished guild PvP battle: the star count, result ratio, gains, defenders killed,
    /// broken buildings and used traps, unit and cannon usage, logs and the replay bytes. The
    /// start, finish and cancel methods each send a key under battle_key.
    /// </summary>
    public void finishGuildPvpBattle(
            string key,
            int starCount,
            float resultRatio,
            System.Collections.ArrayList crystals,
            System.Collections.ArrayList crystalPayBuildings,
            int gold,
            int mana,
            int gran,
            System.Collections.Hashtable makersRobbed,
            int defFriendKill,
            int defGuildKill,
            int defMonsterMakerKill,
            int offenseDragonDefeat,
            int dragonHp,
            System.Collections.ArrayList brokenBuildingIds,
            System.Collections.ArrayList brokenTrapIds,
            System.Collections.ArrayList useAnimaSlots,
            System.Collections.Hashtable offenceDefeated,
            System.Collections.Hashtable continueData,
            System.Collections.Hashtable usedCannonBullet,
            System.Collections.Hashtable attackLog,
            System.Collections.Hashtable useUnitLog,
            byte[] replay,
            Responder responder)
    {
        // Hashtable.Add throws on a duplicate key, so every field name below has to be unique.
        var post_data = new Hashtable();

        post_data.Add("session_id", SessionId);
        post_data.Add("battle_key", key);
        post_data.Add("stars", starCount);
        post_data.Add("result_ratio", resultRatio);

        post_data.Add("crystals", crystals);
        // The three resource amounts are grouped in one nested table. For example, gold 500, mana
        // 0 and gran 20 are sent as resources = {gold: 500, mana: 0, gran: 20}.
        post_data.Add("resources", new Hashtable() {
            { "gold", gold },
            { "mana", mana },
            { "gran", gran },
        });
        post_data.Add("maker_resources", makersRobbed);
        // The three defender kill counts are grouped under friend, guild and my.
        post_data.Add("defense_monsters", new Hashtable() {
            { "friend", defFriendKill },
            { "guild", defGuildKill },
            { "my", defMonsterMakerKill },
        });
        post_data.Add("brokens", brokenBuildingIds);
        post_data.Add("used_traps", brokenTrapIds);
        post_data.Add("used_anima_slots", useAnimaSlots);
        post_data.Add("defeated_units", offenceDefeated);
        post_data.Add("continue", continueData);
        // The dragon's remaining HP and the number of defeated dragons go under their own
        // top-level keys, not inside a nested table.
        post_data.Add("now_dragon_hp", dragonHp);
        post_data.Add("dest_dragon_count", offenseDragonDefeat);
        post_data.Add("used_cannons", usedCannonBullet);
        post_data.Add("attack_log", attackLog);
        post_data.Add("use_unit_log", useUnitLog);
        // The replay byte array is added as it is; it is not encoded to text here.
        post_data.Add("replay", replay);
        // The entry under "one" names the replay field by its key. If the replay key is renamed,
        // this string has to change with it.
        post_data.Add("throughEncrypt", new Hashtable(){{"one", "replay"}});

        GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
        bool isTournament = gbMain.IsTournament();
        string api = isTournament ? "guild_tournament/pvp_finish" : "guild_battle/user_battle_finish";

        // Unlike start, this call passes true before the responder and another true after the
        // count of 3, with the same retry dialog behavior.
        httpCall(api, post_data, true, responder, null, 3, true,
            WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
    }

    /// <summary>
    /// Abandons the battle identified by key, with the endpoint chosen by IsTournament() as in
    /// start and finish.
    /// </summary>
    public void cancelGuildPvpBattle(string key, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("battle_key", key);

        GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
        bool isTournament = gbMain.IsTournament();
        string api = isTournament ? "guild_tournament/pvp_cancel" : "guild_battle/user_battle_cancel";

        // Passes 0 and ErrorBehavior.NeglectAndSkip, unlike the retry dialog behavior used by
        // start and finish.
        httpCall(api, post_data, responder, null, 0,
            WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.NeglectAndSkip);
    }

    /// <summary>
    /// Sends the chosen opponent under enemy_id. The endpoint names differ between the modes,
    /// user_battle_set_target_data and pvp_set_target_data.
    /// </summary>
    public void battleSetGuildPvpTarget(int targetUserId, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("enemy_id", targetUserId);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            httpCall("guild_battle/user_battle_set_target_data", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            httpCall("guild_tournament/pvp_set_target_data", post_data, responder);
            break;
        default:
            httpCall("guild_battle/user_battle_set_target_data", post_data, responder);
            break;
        }
    }

    /// <summary>
    /// Sends only the session id. The assistant list is read from the mode-specific endpoint.
    /// </summary>
    public void getGuildBattleAssistantList(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            httpCall("guild_battle/get_user_battle_assistant_list", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            httpCall("guild_tournament/get_pvp_assistant_list", post_data, responder);
            break;
        default:
            httpCall("guild_battle/get_user_battle_assistant_list", post_data, responder);
            break;
        }
    }

    /// <summary>
    /// Sends the attacker and defender ids unchanged in both modes. Only the endpoint path depends
    /// on kind_.
    /// </summary>
    public void getGuildBattleLiveView(int attacker_id, int defence_id, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("attacker_id", attacker_id);
        post_data.Add("defence_id", defence_id);

        GuildBattleMain guildBattleMain = Singleton<GuildBattleMain>.Instance;
        switch(guildBattleMain.kind_) {
        case GuildBattleMain.Kind.Normal:
            httpCall("guild_battle/get_battle_live_view", post_data, responder);
            break;
        case GuildBattleMain.Kind.Tournament:
            httpCall("guild_tournament/get_battle_live_view", post_data, responder);
            break;
        default:
            httpCall("guild_battle/get_battle_live_view", post_data, responder);
            break;
        }
    }
    
    /// <summary>
    /// Posts straight to the tournament endpoint without checking kind_.
    /// </summary>
    public void getGuildTournamentMyRank(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("guild_tournament/get_guild_my_rank", post_data, responder);
    }

    /// <summary>
    /// Only the session id is needed to fetch the list.
    /// </summary>
    public void getAchievementList(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("achievement/list", post_data, responder);
    }

    /// <summary>
    /// achievementId is a string, unlike the integer ids used elsewhere in this class, and is sent
    /// together with the level being claimed.
    /// </summary>
    public void getAchievementReward(string achievementId, int level, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("achievement_id", achievementId);
        post_data.Add("level", level);

        httpCall("achievement/set_reward", post_data, responder);
    }

    /// <summary>
    /// Sends the amount of battle points to add and the time of the action.
    /// </summary>
    public void recoveryBattlePoint
        (int addBp, DateTime actionTime, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("add_bp", addBp);
        // The DateTime is converted by ClockTimer.getUnixTime before sending, so the body holds
        // that converted value rather than a DateTime. addBattlePoint sends its time the same way.
        post_data.Add("action_time", ClockTimer.getUnixTime(actionTime));

        httpCall("user/recover_bp", post_data, responder);
    }

    /// <summary>
    /// Posts add under the same add_bp key that recoveryBattlePoint uses, but to user/add_bp.
    /// useGem is not placed in the body.
    /// </summary>
    public void addBattlePoint
        (int add, int useGem, DateTime actionTime, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("add_bp", add);
        post_data.Add("action_time", ClockTimer.getUnixTime(actionTime));

        httpCall("user/add_bp", post_data, responder);
    }

    /// <summary>
    /// Only the session id is needed.
    /// </summary>
    public void getBattlePointInfo(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("user/get_bp_info", post_data, responder);
    }

    /// <summary>
    /// startIndex and count are passed through unchanged as offset and limit. For example, the
    /// third page of 20 rows is startIndex 40 and count 20, which gives offset 40 and limit 20. The
    /// other ranking methods below follow the same paging shape.
    /// </summary>
    public void getPlayerScoreRanking(int startIndex, int count, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("offset", startIndex);
        post_data.Add("limit", count);

        httpCall("ranking/player_score", post_data, responder);
    }

    /// <summary>
    /// Same paging fields as the player ranking, sent to the _local endpoint.
    /// </summary>
    public void getPlayerScoreRankingLocal(int startIndex, int count, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("offset", startIndex);
        post_data.Add("limit", count);

        httpCall("ranking/player_score_local", post_data, responder);
    }

    /// <summary>
    /// Same paging fields, sent to ranking/masters.
    /// </summary>
    public void getPlayerScoreRankingMastersStage(int startIndex, int count, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("offset", startIndex);
        post_data.Add("limit", count);

        httpCall("ranking/masters", post_data, responder);
    }

    /// <summary>
    /// Same paging fields, used for the guild ranking.
    /// </summary>
    public void getGuildScoreRanking(int startIndex, int count, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("offset", startIndex);
        post_data.Add("limit", count);

        httpCall("ranking/guild_score", post_data, responder);
    }

    /// <summary>
    /// Same paging fields, used for the local guild ranking.
    /// </summary>
    public void getGuildScoreRankingLocal(int startIndex, int count, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("offset", startIndex);
        post_data.Add("limit", count);

        httpCall("ranking/guild_score_local", post_data, responder);
    }

    /// <summary>
    /// Despite the mini name, this posts to ranking/player_score_mini, not to a mini_ranking path.
    /// </summary>
    public void getMiniRanking(int startIndex, int count, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("offset", startIndex);
        post_data.Add("limit", count);

        httpCall("ranking/player_score_mini", post_data, responder);
    }

    /// <summary>
    /// Unlike get_rank and get_detail_light below, this call does not pass the extra true argument
    /// to httpCall.
    /// </summary>
    public void getMiniRankingDetail(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("mini_ranking/get_detail", post_data, responder);
    }

    /// <summary>
    /// Passes true to httpCall as the third argument, as get_detail_light does.
    /// </summary>
    public void getMiniRankingRank(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("mini_ranking/get_rank", post_data, true, responder);
    }

    /// <summary>
    /// Same endpoint family and call shape as getMiniRankingRank.
    /// </summary>
    public void getMiniRankingDetailLight(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("mini_ranking/get_detail_light", post_data, true, responder);
    }

    /// <summary>
    /// Posts to mini_ranking/get_vote without the extra true argument. getChampionLeagueVoteData
    /// posts to the same endpoint with it.
    /// </summary>
    public void getVote(Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);

        httpCall("mini_ranking/get_vote", postData, responder);
    }

    /// <summary>
    /// Sends the id of the user being voted for.
    /// </summary>
    public void setVote(int userId, Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);
        postData.Add("user_id", userId);

        httpCall("mini_ranking/set_vote", postData, responder);
    }

    /// <summary>
    /// open_id and group_id identify the mini ranking group that the user's log belongs to. The
    /// same pair is sent by the reward and replay calls below.
    /// </summary>
    public void getUserLogDetail(int userId, int openId, int groupId, Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);
        postData.Add("user_id", userId);
        postData.Add("open_id", openId);
        postData.Add("group_id", groupId);

        httpCall("mini_ranking/get_user_log_detail", postData, responder);
    }

    /// <summary>
    /// Registers the PvP target within a group and posts to mini_ranking/set_battle_data.
    /// </summary>
    public void miniRankingSetPvpTarget(int targetId, int groupId, Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);
        postData.Add("target_id", targetId);
        postData.Add("group_id", groupId);

        httpCall("mini_ranking/set_battle_data", postData, responder);
    }

    /// <summary>
    /// Same endpoint and body as getVote, with true passed as httpCall's third argument.
    /// </summary>
    public void getChampionLeagueVoteData(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);

        httpCall("mini_ranking/get_vote", post_data, true, responder);
    }

    /// <summary>
    /// Same body as startGuildPvpBattle. Here the endpoint is fixed to mini_ranking/battle_start
    /// rather than chosen by mode.
    /// </summary>
    public void startMiniRankingPvpBattle(
        string battleKey,
        int assistId,
        int assistantMonsterId,
        int deckId,
        Responder responder)
    {
        var gdata = new Hashtable();

        gdata.Add("session_id", SessionId);
        gdata.Add("battle_key", battleKey);
        gdata.Add("assistant_id", assistId);
        gdata.Add("assistant_monster_id", assistantMonsterId);
        gdata.Add("deck_id", deckId);

        // Uses the same count of 1 and retry dialog behavior as the guild PvP start.
        httpCall("mini_ranking/battle_start", gdata, responder, null, 1,
            WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
    }

    /// <summary>
    /// Mirrors finishGuildPvpBattle, with one extra processTime value, and always posts to
    /// mini_ranking/battle_finish.
    /// </summary>
    public void finishMiniRankingPvpBattle(
            string key,
            int starCount,
            float resultRatio,
            System.Collections.ArrayList crystals,
            System.Collections.ArrayList crystalPayBuildings,
            int gold,
            int mana,
            int gran,
            System.Collections.Hashtable makersRobbed,
            int defFriendKill,
            int defGuildKill,
            int defMonsterMakerKill,
            int offenseDragonDefeat,
            int dragonHp,
            int processTime,
            System.Collections.ArrayList brokenBuildingIds,
            System.Collections.ArrayList brokenTrapIds,
            System.Collections.ArrayList useAnimaSlots,
            System.Collections.Hashtable offenceDefeated,
            System.Collections.Hashtable continueData,
            System.Collections.Hashtable usedCannonBullet,
            System.Collections.Hashtable attackLog,
            System.Collections.Hashtable useUnitLog,
            byte[] replay,
            Responder responder)
    {
        var post_data = new Hashtable();

        post_data.Add("session_id", SessionId);
        post_data.Add("battle_key", key);
        post_data.Add("stars", starCount);
        post_data.Add("result_ratio", resultRatio);

        post_data.Add("crystals", crystals);
        post_data.Add("resources", new Hashtable() {
            { "gold", gold },
            { "mana", mana },
            { "gran", gran },
        });
        post_data.Add("maker_resources", makersRobbed);
        post_data.Add("defense_monsters", new Hashtable() {
            { "friend", defFriendKill },
            { "guild", defGuildKill },
            { "my", defMonsterMakerKill },
        });
        post_data.Add("brokens", brokenBuildingIds);
        post_data.Add("used_traps", brokenTrapIds);
        post_data.Add("used_anima_slots", useAnimaSlots);
        post_data.Add("defeated_units", offenceDefeated);
        post_data.Add("continue", continueData);

        post_data.Add("now_dragon_hp", dragonHp);
        // process_time is the one field that the guild finish request does not send.
        post_data.Add("process_time", processTime);
        post_data.Add("dest_dragon_count", offenseDragonDefeat);
        post_data.Add("used_cannons", usedCannonBullet);
        post_data.Add("attack_log", attackLog);
        post_data.Add("use_unit_log", useUnitLog);
        post_data.Add("replay", replay);
        // Names the replay field by key, as in the guild finish. It must stay in step with the
        // replay key above.
        post_data.Add("throughEncrypt", new Hashtable(){{"one", "replay"}});

        // Same httpCall arguments as the guild finish: true, a count of 3, true and the retry
        // dialog behavior.
        httpCall("mini_ranking/battle_finish", post_data, true, responder, null, 3, true,
            WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
    }

    /// <summary>
    /// Uses the same 0 and NeglectAndSkip arguments as the guild PvP cancel.
    /// </summary>
    public void cancelMiniRankingPvpBattle(string key, Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        post_data.Add("battle_key", key);

        httpCall("mini_ranking/battle_cancel", post_data, responder, null, 0,
            WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.NeglectAndSkip);
    }

    /// <summary>
    /// Only the session id is needed.
    /// </summary>
    public void getMiniRankingLogs(Responder responder)
    {
        var post_data = new Hashtable();
        post_data.Add("session_id", SessionId);
        httpCall("mini_ranking/get_log", post_data, responder);
    }

    /// <summary>
    /// Claims the reward for the mini ranking identified by openId and groupId.
    /// </summary>
    public void getMiniRankingReward(int openId, int groupId, Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);
        postData.Add("open_id", openId);
        postData.Add("group_id", groupId);

        httpCall("mini_ranking/get_reward", postData, responder);
    }

    /// <summary>
    /// side is sent under type, next to the attacker and group ids. Like the other replay requests,
    /// it passes true as httpCall's third argument.
    /// </summary>
    public void getMiniRankingReplay(int attacker, string side, int openId, int groupId, Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);
        postData.Add("attacker_id", attacker);
        postData.Add("open_id", openId);
        postData.Add("group_id", groupId);
        postData.Add("type", side);

        httpCall("mini_ranking/get_battle_replay", postData, true, responder);
    }

    /// <summary>
    /// Identifies the battle by both userId and enemyId, plus the side and group. The replay is
    /// fetched from mini_ranking/get_user_battle_replay.
    /// </summary>
    public void getUserBattleReplay(int userId, int enemyId, string side, int openId, int groupId, Responder responder)
    {
        Hashtable postData = new Hashtable();
        postData.Add("session_id", SessionId);
        postData.Add("user_id", userId);
        postData.Add("enemy_id", enemyId);
        postData.Add("open_id", openId);
        postData.Add("group_id", groupId);
        postData.Add("type", side);

        httpCall("mini_ranking/get_user_battle_replay", postData, true, responder);
    }
}
