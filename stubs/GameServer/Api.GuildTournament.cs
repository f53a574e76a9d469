// Stand-in for the game server: the guild tournament's calls (guild_tournament/), from the tournaments held
// (Guild.Tournament.cs). The first is held once the players have made two guilds (the client shows no bracket of
// fewer, GuildTournamentDataHolder.TableData), from the time the second was made; once its final is decided it shows
// its ranks for a stand-by's length, then the next is held with the guilds made by then, the one before answered as
// the last tournament. A round's times are the guild_battle_time row "guild_tournament"'s. A match is fought as a guild
// battle (Api.GuildBattle.cs) by the members of its two guilds (the ones the guild entered, or all while it entered
// none; each side the first of them up to the other's count: GuildBattle.Side): visits, attacks (their stars kept in
// the match's battle, which decide its winner), helpers and replays.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        readonly List<GuildTournament> tournaments_ = new List<GuildTournament>();

        // The tournament held now (brought up to the clock), or null.
        GuildTournament tournament()
        {
            if (tournaments_.Count == 0 && tournamentStartAt_ != 0) tournaments_.Add(newTournament(1, tournamentStartAt_));
            GuildTournament held = tournaments_.Count > 0 ? tournaments_[tournaments_.Count - 1] : null;
            if (held == null) return null;
            held.Advance(guildsInOrder(), now());
            long next = held.EndAt + standBySeconds("guild_tournament");
            if (held.Finished && now() >= next && guilds_.Count >= tournamentMinGuilds_g)
            {
                held = newTournament(held.id + 1, next);
                tournaments_.Add(held);
                held.Advance(guildsInOrder(), now());
            }
            return held;
        }

        static GuildTournament newTournament(int id, long startAt)
        {
            return new GuildTournament(id, startAt, standBySeconds("guild_tournament"), battleSeconds("guild_tournament"));
        }

        // The tournaments ended before the one held (the latest last), for the battle log: each one's matches
        // (TournamentMatch: round, number, battle with its attacks, winner) are in its "matches".
        public List<GuildTournament> Tournaments()
        {
            tournament();
            return new List<GuildTournament>(tournaments_);
        }

        bool tournamentHeld()
        {
            return tournament() != null;
        }

        // The bracket (GuildTournamentDataHolder.TableData) as the player's guild sees it.
        Dictionary<string, object> tournamentTable(GuildTournament t, Guild own)
        {
            Dictionary<string, object> guilds = new Dictionary<string, object>();
            foreach (Guild g in t.slots) guilds[guilds.Count.ToString()] = g != null ? g.Info() : new Dictionary<string, object> { { "guild_id", 0 } };
            Dictionary<string, object> rounds = new Dictionary<string, object>();
            Dictionary<string, object> times = new Dictionary<string, object>();
            for (int r = 1; r <= GuildTournament.Rounds; r++)
            {
                Dictionary<string, object> round = new Dictionary<string, object>();
                foreach (TournamentMatch m in t.matches.FindAll(m => m.round == r))
                {
                    round[m.number.ToString()] = new Dictionary<string, object> { { "upper_guild_id", m.battle.upper.id }, { "lower_guild_id", m.battle.lower.id }, { "win_guild_id", m.winner != null ? m.winner.id : 0 } };
                }
                rounds[r.ToString()] = round;
                if (t.FirstOf(r) != null) times[r.ToString()] = t.FirstOf(r).battle.Time();
            }
            Dictionary<string, object> ranks = new Dictionary<string, object>();
            if (t.ranks != null) for (int place = 0; place < t.ranks.Length; place++) ranks[(place + 1).ToString()] = t.ranks[place] != null ? t.ranks[place].id : 0;
            return new Dictionary<string, object>
            {
                { "tournament_id", t.id },
                { "start_time", t.startAt },
                { "end_time", t.EndAt },
                { "battle_state", t.State(now()) },
                { "latest_round", t.latestRound },
                { "my_guild_id", own != null ? own.id : 0 },
                { "guilds", guilds },
                { "matches", rounds },
                { "rounds", times },
                { "ranks", ranks },
            };
        }

        // The tournament as the player sees it: not held; or its latest round's state, the player's guild's place in it
        // (a match in the round, in the bracket without one, or looking on), the bracket, the members entered and,
        // while the guild has a match, its battle.
        [Call("guild_tournament/get_state")]
        Dictionary<string, object> guildTournamentGetState(Player player, Dictionary<string, object> param)
        {
            GuildTournament t = tournament();
            if (t == null) return guildResult(battleNotHoldTournament_g);
            Guild guild = memberGuild(player);
            TournamentMatch match = guild == null ? null : t.MatchOf(guild, t.latestRound);
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "result", t.State(now()) },
                { "own_state", match != null ? tournamentFinalistExistMatch_g : guild != null && Array.IndexOf(t.slots, guild) >= 0 ? tournamentFinalistNoMatch_g : tournamentAttendance_g },
                { "authority", player.guildAuthority },
                { "is_join_battle", player.guildBattleJoin["guild_tournament"] },
                { "participate_member_num", guild != null ? guild.tournamentMembers.Count : 0 },
                { "table", tournamentTable(t, guild) },
            };
            if (guild != null && guild.tournamentMembers.Count > 0) reply["entried_members"] = memberList(guild.tournamentMembers, m => m.MemberEntry());
            if (match != null) reply["detail"] = match.battle.Detail(guild, players_.Values, "guild_tournament");
            return reply;
        }

        // The tournament before the one held, once one has ended: its bracket.
        [Call("guild_tournament/get_last_state")]
        Dictionary<string, object> guildTournamentGetLastState(Player player, Dictionary<string, object> param)
        {
            tournament();
            if (tournaments_.Count < 2) return new Dictionary<string, object>();
            return new Dictionary<string, object> { { "table", tournamentTable(tournaments_[tournaments_.Count - 2], memberGuild(player)) } };
        }

        // A match: the one watched (tournament_id, battle_round, battle_id), or the player's guild's own in the round.
        TournamentMatch tournamentMatch(Player player, Dictionary<string, object> param)
        {
            GuildTournament t = tournament();
            Guild guild = memberGuild(player);
            if (t == null) return null;
            if (!param.ContainsKey("battle_id")) return guild == null ? null : t.MatchOf(guild, t.latestRound);
            GuildTournament watched = param.ContainsKey("tournament_id") ? tournaments_.Find(x => x.id == number(param, "tournament_id")) : t;
            return watched == null ? null : watched.Match(number(param, "battle_round"), number(param, "battle_id"));
        }

        [Call("guild_tournament/get_detail_info")]
        Dictionary<string, object> guildTournamentGetDetailInfo(Player player, Dictionary<string, object> param)
        {
            TournamentMatch match = tournamentMatch(player, param);
            if (match == null) return guildResult(guildNotAllowed_g);
            return match.battle.Detail(memberGuild(player), players_.Values, "guild_tournament");
        }

        // The leader or sub-leader enters the members chosen for the guild's matches.
        [Call("guild_tournament/entry")]
        Dictionary<string, object> guildTournamentEntry(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (guild == null) return guildResult(guildNotAllowed_g);
            if (!isMaster(player)) return guildResult(battleNotMaster_g);
            guild.tournamentMembers.Clear();
            guild.tournamentMembers.AddRange(entered(guild, param));
            return guildResult(resultSuccess_g);
        }

        // ---- the match, fought as the guild battle

        // A member of either guild of the match visited from its ship: its town.
        [Call("guild_tournament/scout")]
        Dictionary<string, object> guildTournamentScout(Player player, Dictionary<string, object> param)
        {
            TournamentMatch match = tournamentMatch(player, param);
            Player target = FindPlayer(number(param, "target_id").ToString());
            if (match == null || target == null || (target.guildId != match.battle.upper.id && target.guildId != match.battle.lower.id)) return guildResult(scoutRefused_g);
            Dictionary<string, object> town = homeMapGetAll(target, null);
            town["user_id"] = int.Parse(target.userId);
            town["profile"] = profileOf(target);
            return town;
        }

        [Call("guild_tournament/set_support_friend_monsters")]
        Dictionary<string, object> guildTournamentSetSupportFriendMonsters(Player player, Dictionary<string, object> param)
        {
            return borrowFriendMonster(player, "guild_tournament", param);
        }

        [Call("guild_tournament/pvp_set_target_data")]
        Dictionary<string, object> guildTournamentPvpSetTargetData(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (guild == null) return guildResult(attackNotInGuild_g);
            GuildTournament t = tournament();
            TournamentMatch match = t == null ? null : t.MatchOf(guild, t.latestRound);
            if (match == null || match.battle.State(now()) != GuildBattle.Battle) return guildResult(attackNotBattle_g);
            if (!match.battle.Side(guild, "guild_tournament").Contains(player)) return guildResult(attackNotEntered_g);
            Player enemy = FindPlayer(number(param, "enemy_id").ToString());
            if (enemy == null || !match.battle.Side(match.battle.upper == guild ? match.battle.lower : match.battle.upper, "guild_tournament").Contains(enemy)) return guildResult(attackEnemyNotEntered_g);
            if (match.battle.attacks.Exists(a => a.defender == enemy && !a.finished)) return guildResult(attackTargetAttacked_g);
            if (match.battle.attacks.FindAll(a => a.attacker == player).Count >= guildAttacks_g) return guildResult(attackNoCount_g);
            return pvpTarget(player, enemy, 0);
        }

        [Call("guild_tournament/get_pvp_assistant_list")]
        Dictionary<string, object> guildTournamentGetPvpAssistantList(Player player, Dictionary<string, object> param)
        {
            return guildBattleGetAssistantList(player, param);
        }

        [Call("guild_tournament/set_pvp_assistant")]
        Dictionary<string, object> guildTournamentSetPvpAssistant(Player player, Dictionary<string, object> param)
        {
            return guildBattleSetAssistant(player, param);
        }

        // The attack found (pvp_set_target_data) starts in the guild's match with the deck and the helper chosen.
        [Call("guild_tournament/pvp_start")]
        Dictionary<string, object> guildTournamentPvpStart(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle found = player.pvpBattle;
            Guild guild = memberGuild(player);
            GuildTournament t = tournament();
            TournamentMatch match = guild == null || t == null ? null : t.MatchOf(guild, t.latestRound);
            if (found == null || found.key != Convert.ToString(param["battle_key"]) || match == null) return guildResult(resultNoBattle_g);
            found.started = true;
            GuildAttack attack = new GuildAttack { attacker = player, defender = FindPlayer(found.targetId), deckId = number(param, "deck_id"), startAt = now(), defenseData = found.defenseData, assistMonster = takeHelper(player, param, "assistant_id") };
            attack.offenseData = offenseOf(player, guildDeckUnits(player, "guild_tournament", attack.deckId), attack.assistMonster);
            match.battle.attacks.Add(attack);
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() }, { "room_id", attack.RoomId } };
        }

        // The player's attack running (its key) in a match of the tournament, or null.
        GuildAttack runningTournamentAttack(Player player, Dictionary<string, object> param, out GuildBattle battle)
        {
            battle = null;
            GuildTournament t = tournament();
            if (player.pvpBattle == null || player.pvpBattle.key != Convert.ToString(param["battle_key"]) || t == null) return null;
            foreach (TournamentMatch m in t.matches)
            {
                GuildAttack attack = m.battle.attacks.Find(a => a.attacker == player && !a.finished);
                if (attack != null) { battle = m.battle; return attack; }
            }
            return null;
        }

        // Its finish keeps the stars, ratio and replay in the match (its result and the bracket follow from them).
        [Call("guild_tournament/pvp_finish")]
        Dictionary<string, object> guildTournamentPvpFinish(Player player, Dictionary<string, object> param)
        {
            GuildBattle battle;
            return finishGuildAttack(player, runningTournamentAttack(player, param, out battle), param);
        }

        [Call("guild_tournament/pvp_cancel")]
        Dictionary<string, object> guildTournamentPvpCancel(Player player, Dictionary<string, object> param)
        {
            GuildBattle battle;
            GuildAttack attack = runningTournamentAttack(player, param, out battle);
            if (attack != null) battle.attacks.Remove(attack);
            player.pvpBattle = null;
            return new Dictionary<string, object>();
        }

        // The replay of an attack of the match watched (its attacker and deck).
        [Call("guild_tournament/get_battle_replay")]
        Dictionary<string, object> guildTournamentGetBattleReplay(Player player, Dictionary<string, object> param)
        {
            TournamentMatch match = tournamentMatch(player, param);
            GuildAttack attack = match == null ? null : match.battle.attacks.Find(a => a.finished && a.attacker.userId == number(param, "attacker_id").ToString() && a.deckId == number(param, "deck"));
            if (attack == null) return guildResult(resultNoBattle_g);
            return new Dictionary<string, object>
            {
                { "user_id", int.Parse(attack.defender.userId) },
                { "replay", attack.replay ?? new byte[0] },
                { "defense_data", attack.defenseData },
                { "offense_data", attack.offenseData },
                { "result", new Dictionary<string, object> { { "stars", attack.stars }, { "result_ratio", attack.ratio }, { "get_gold", 0 }, { "get_mana", 0 }, { "get_gran", 0 } } },
            };
        }
    }
}
