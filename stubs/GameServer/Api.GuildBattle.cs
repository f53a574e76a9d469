// Stand-in for the game server: the guild battle and tournament calls (guild_battle/, guild_tournament/), answered
// from the guilds the players made (Guild.cs) and each member's part (Player.GuildBattle.cs).
// The guild battle: a guild's leader or sub-leader enters it with the members chosen; two guilds entered are matched
// into a battle (a stand-by, then the battle, then its result, by the clock), where the members entered attack each
// other (each side the first of them up to the other's count: GuildBattle.Side). The tournament's members, decks and
// supports (its bracket, rounds and matches: Api.GuildTournament.cs). The durations are choices (the guild_battle_time
// rows).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // GuildBattleDataHolder.BattleState, which the client reads from a state's "result".
        const int battleNotGuildMember_g = 1;
        const int battleEntryNow_g = 2;
        const int battleEntryYet_g = 3;
        const int battleNotHoldTournament_g = 5;
        // GuildTournamentDataHolder.PlayerState.
        const int tournamentAttendance_g = 0;
        const int tournamentFinalistExistMatch_g = 1;
        const int tournamentFinalistNoMatch_g = 2;
        // The state's "isGt": a tournament held with its bracket (its finalists), which shows the tournament's button.
        const int tournamentFinalists_g = 2;
        // Refusals the petition screen names (GuildBattlePetition.getErrorMessageId): not the guild's leader.
        const int battleNotMaster_g = -11;
        // Choices: the guilds a tournament is held with.
        const int tournamentMinGuilds_g = 2;
        // GuildTournamentDataHolder.Round: the first round to the final.
        const int tournamentRounds_g = 5;
        const int supportDeck_g = 1;
        const int supportFriend_g = 2;
        const int supportDefence_g = 3;
        const int guildDeckSlots_g = 6;

        readonly List<GuildBattle> guildBattles_ = new List<GuildBattle>();
        long tournamentStartAt_;

        // A battle's stand-by and its end, in seconds from its start: the guild_battle_time row of the guild battle
        // ("guild_battle") or the tournament ("guild_tournament").
        static long standBySeconds(string kind)
        {
            return (long)Tables.Number("guild_battle_time", kind, "standby_seconds");
        }

        static long battleSeconds(string kind)
        {
            return (long)Tables.Number("guild_battle_time", kind, "battle_seconds");
        }

        static bool isMaster(Player player)
        {
            return player.guildAuthority == Player.GuildLeader || player.guildAuthority == Player.GuildSubLeader;
        }

        static Dictionary<string, object> memberList(IEnumerable<Player> members, Func<Player, Dictionary<string, object>> entry)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Player m in members) list[list.Count.ToString()] = entry(m);
            return list;
        }

        // The guilds the players made, by the order they were made.
        List<Guild> guildsInOrder()
        {
            List<Guild> guilds = new List<Guild>(guilds_.Values);
            guilds.Sort((a, b) => a.id - b.id);
            return guilds;
        }

        // ---- the guild battle

        // The player's guild battle: not in a guild; entered and being matched; matched (the battle's own state); or
        // not entered.
        int battleState(Player player, Guild guild)
        {
            if (guild == null) return battleNotGuildMember_g;
            endGuildBattle(guild);
            if (guild.battle != null) return guild.battle.State(now());
            return guild.battleEntered ? battleEntryNow_g : battleEntryYet_g;
        }

        [Call("guild_battle/get_state")]
        Dictionary<string, object> guildBattleGetState(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            Dictionary<string, object> reply = new Dictionary<string, object>
            {
                { "result", battleState(player, guild) },
                { "isGt", tournamentHeld() ? tournamentFinalists_g : 0 },
                { "reward_version", 0 },
                { "is_matching_stop", 0 },
                { "raid_cnt", raidCount(player) },
            };
            addGuildBankNews(player, reply);
            if (guild == null) return reply;
            reply["guild_id"] = guild.id;
            reply["guild_info"] = guild.Info();
            reply["user_info"] = new Dictionary<string, object> { { "authority", player.guildAuthority }, { "battle_entry", player.guildBattleJoin["guild_battle"] ? 1 : 0 } };
            if (guild.battleEntered) reply["entry_info"] = new Dictionary<string, object> { { "member", memberList(guild.battleMembers, m => m.MemberEntry()) } };
            return reply;
        }

        // The guild's members as the leader chooses who fights: each with whether it may and wishes to take part.
        Dictionary<string, object> battleMembers(Player player, string group)
        {
            Guild guild = memberGuild(player);
            if (guild == null) return guildResult(guildNotAllowed_g);
            List<Player> members = guild.members.FindAll(m => m.guildAuthority != Player.GuildApplicant);
            return new Dictionary<string, object> { { "members", memberList(members, m =>
            {
                Dictionary<string, object> entry = m.MemberEntry();
                entry["available"] = true;
                entry["entry"] = m.guildBattleJoin[group];
                return entry;
            }) } };
        }

        [Call("guild_battle/get_members")]
        Dictionary<string, object> guildBattleGetMembers(Player player, Dictionary<string, object> param)
        {
            return battleMembers(player, "guild_battle");
        }

        [Call("guild_tournament/get_members")]
        Dictionary<string, object> guildTournamentGetMembers(Player player, Dictionary<string, object> param)
        {
            return battleMembers(player, "guild_tournament");
        }

        // The member wishes to take part, or not.
        Dictionary<string, object> battleJoin(Player player, string group, Dictionary<string, object> param)
        {
            if (memberGuild(player) == null) return guildResult(guildNotAllowed_g);
            player.guildBattleJoin[group] = param.ContainsKey("entry") && Convert.ToBoolean(param["entry"]);
            return guildResult(resultSuccess_g);
        }

        [Call("guild_battle/set_battle_entry")]
        Dictionary<string, object> guildBattleSetBattleEntry(Player player, Dictionary<string, object> param)
        {
            return battleJoin(player, "guild_battle", param);
        }

        [Call("guild_tournament/set_battle_entry")]
        Dictionary<string, object> guildTournamentSetBattleEntry(Player player, Dictionary<string, object> param)
        {
            return battleJoin(player, "guild_tournament", param);
        }

        // The members of the "member_list" who are the guild's: the guild battle's names each by its "viewer_id" (with
        // its monster), the tournament's by its user id.
        List<Player> entered(Guild guild, Dictionary<string, object> param)
        {
            List<Player> members = new List<Player>();
            IEnumerable ids = param.ContainsKey("member_list") ? param["member_list"] as IEnumerable : null;
            if (ids != null) foreach (object id in ids)
            {
                Player m = FindPlayer(Convert.ToString(id is IDictionary ? ((IDictionary)id)["viewer_id"] : id));
                if (m != null && m.guildId == guild.id && m.guildAuthority != Player.GuildApplicant && !members.Contains(m)) members.Add(m);
            }
            return members;
        }

        // The leader or sub-leader enters the guild with the members chosen; it is matched with a guild entered before.
        [Call("guild_battle/entry")]
        Dictionary<string, object> guildBattleEntry(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (guild == null) return guildResult(guildNotAllowed_g);
            if (!isMaster(player)) return guildResult(battleNotMaster_g);
            if (guild.battle != null) return guildResult(guildNotAllowed_g);
            guild.battleMembers.Clear();
            guild.battleMembers.AddRange(entered(guild, param));
            guild.battleEntered = true;
            Guild enemy = guildsInOrder().Find(g => g != guild && g.battleEntered && g.battle == null);
            if (enemy != null)
            {
                long at = now();
                guild.battle = enemy.battle = new GuildBattle(guildBattles_.Count + 1, enemy, guild, at + standBySeconds("guild_battle"), at + battleSeconds("guild_battle"));
                guildBattles_.Add(guild.battle);
            }
            return guildResult(resultSuccess_g);
        }

        // The leader or sub-leader takes the entry back while the guild is not matched.
        [Call("guild_battle/cancel")]
        Dictionary<string, object> guildBattleCancel(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (guild == null) return guildResult(guildNotAllowed_g);
            if (!isMaster(player)) return guildResult(battleNotMaster_g);
            if (guild.battle != null || !guild.battleEntered) return guildResult(guildNotAllowed_g);
            guild.battleEntered = false;
            guild.battleMembers.Clear();
            return guildResult(resultSuccess_g);
        }

        // The guild's battle (the one asked for, or its own).
        [Call("guild_battle/get_guild_battle_detail_info")]
        Dictionary<string, object> guildBattleGetDetailInfo(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            int id = param.ContainsKey("guild_battle_id") ? number(param, "guild_battle_id") : guild != null && guild.battle != null ? guild.battle.id : 0;
            GuildBattle battle = guildBattles_.Find(b => b.id == id);
            if (battle == null) return guildResult(guildNotAllowed_g);
            return battle.Detail(guild, players_.Values, "guild_battle");
        }

        // ---- the members' attacks: a member of a side attacks a member of the other side while the battle is on,
        // as a PvP battle (the target's town, the battle's key); its finish keeps the stars, ratio and replay, which the
        // members of both guilds watch (get_battle_replay). No resources move.

        // GuildBattleMain.GuildPvpLockStatusType: an attack refused.
        const int attackNotInGuild_g = -10;
        const int attackNotBattle_g = -21;
        const int attackNotEntered_g = -28;
        const int attackEnemyNotEntered_g = -29;
        const int attackTargetAttacked_g = -30;
        const int attackNoCount_g = -32;
        // A member's attacks in a battle: one a guild deck (GuildDeckMax).
        const int guildAttacks_g = 2;
        // A visit refused (PoliticMapLoader's GuildPvpView: one of the codes it names).
        const int scoutRefused_g = -15;

        [Call("guild_battle/user_battle_set_target_data")]
        Dictionary<string, object> guildBattleSetTarget(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (guild == null) return guildResult(attackNotInGuild_g);
            GuildBattle battle = guild.battle;
            if (battle == null || battle.State(now()) != GuildBattle.Battle) return guildResult(attackNotBattle_g);
            if (!battle.Side(guild, "guild_battle").Contains(player)) return guildResult(attackNotEntered_g);
            Player enemy = FindPlayer(number(param, "enemy_id").ToString());
            if (enemy == null || !battle.Side(battle.upper == guild ? battle.lower : battle.upper, "guild_battle").Contains(enemy)) return guildResult(attackEnemyNotEntered_g);
            if (battle.attacks.Exists(a => a.defender == enemy && !a.finished)) return guildResult(attackTargetAttacked_g);
            if (battle.attacks.FindAll(a => a.attacker == player).Count >= guildAttacks_g) return guildResult(attackNoCount_g);
            return pvpTarget(player, enemy, 0);
        }

        // The attack found (set_target_data) starts with the deck and the helper chosen (set_user_battle_assistant).
        [Call("guild_battle/user_battle_start")]
        Dictionary<string, object> guildBattleUserBattleStart(Player player, Dictionary<string, object> param)
        {
            Player.PvpBattle found = player.pvpBattle;
            Guild guild = memberGuild(player);
            if (found == null || found.key != Convert.ToString(param["battle_key"]) || guild == null || guild.battle == null) return guildResult(resultNoBattle_g);
            found.started = true;
            GuildAttack attack = new GuildAttack { attacker = player, defender = FindPlayer(found.targetId), deckId = number(param, "deck_id"), startAt = now(), defenseData = found.defenseData, assistMonster = takeHelper(player, param, "assistant_id") };
            attack.offenseData = offenseOf(player, guildDeckUnits(player, "guild_battle", attack.deckId), attack.assistMonster);
            guild.battle.attacks.Add(attack);
            // Its room, where the attacker's battle is watched live (Api.GuildBattle.Live.cs).
            return new Dictionary<string, object> { { "result", 0 }, { "profile", player.Profile() }, { "room_id", attack.RoomId } };
        }

        // The attack running (its key), or null.
        GuildAttack runningAttack(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            if (player.pvpBattle == null || player.pvpBattle.key != Convert.ToString(param["battle_key"]) || guild == null || guild.battle == null) return null;
            return guild.battle.attacks.Find(a => a.attacker == player && !a.finished);
        }

        [Call("guild_battle/user_battle_finish")]
        Dictionary<string, object> guildBattleUserBattleFinish(Player player, Dictionary<string, object> param)
        {
            return finishGuildAttack(player, runningAttack(player, param), param);
        }

        // An attack's finish (the guild battle's or a tournament match's) keeps its stars, ratio and replay (with the side
        // it started with, its offense data).
        Dictionary<string, object> finishGuildAttack(Player player, GuildAttack attack, Dictionary<string, object> param)
        {
            if (attack == null) return guildResult(resultNoBattle_g);
            player.pvpBattle = null;
            attack.finished = true;
            attack.finishAt = now();
            attack.stars = number(param, "stars");
            attack.ratio = (int)Math.Round(Convert.ToDouble(param["result_ratio"]));
            attack.replay = param["replay"] as byte[];
            // The guild battle's bonus (ResultDataHolder reads it as resources in a guild battle): none.
            Dictionary<string, object> result = battleResult(player);
            result["bonus"] = new Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } };
            return result;
        }

        [Call("guild_battle/user_battle_cancel")]
        Dictionary<string, object> guildBattleUserBattleCancel(Player player, Dictionary<string, object> param)
        {
            GuildAttack attack = runningAttack(player, param);
            if (attack != null) memberGuild(player).battle.attacks.Remove(attack);
            player.pvpBattle = null;
            return new Dictionary<string, object>();
        }

        // The replay of an attack of the battle (its attacker, "attacker_id", and deck), for the members of its guilds:
        // as a PvP battle's replay (the defender's town as it was attacked, the attacker, the result).
        [Call("guild_battle/get_battle_replay")]
        Dictionary<string, object> guildBattleGetBattleReplay(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            GuildBattle battle = guildBattles_.Find(b => b.id == number(param, "guild_battle_id") && (b.upper == guild || b.lower == guild));
            GuildAttack attack = battle == null ? null : battle.attacks.Find(a => a.finished && a.attacker.userId == number(param, "attacker_id").ToString() && a.deckId == number(param, "deck"));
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

        // A member of the battle's guilds visited from the battle top (its ship's visit): its town, as the map loads a
        // player's (its buildings, resources and defence). A player of neither guild is not shown (-15, a choice of the
        // refusals the visit names).
        [Call("guild_battle/scout")]
        Dictionary<string, object> guildBattleScout(Player player, Dictionary<string, object> param)
        {
            GuildBattle battle = guildBattles_.Find(b => b.id == number(param, "guild_battle_id"));
            Player target = FindPlayer(number(param, "target_id").ToString());
            if (battle == null || target == null || (target.guildId != battle.upper.id && target.guildId != battle.lower.id)) return guildResult(scoutRefused_g);
            Dictionary<string, object> town = homeMapGetAll(target, null);
            town["user_id"] = int.Parse(target.userId);
            town["profile"] = profileOf(target);
            town["can_copy"] = player.IsGuildMemberOf(target) ? 1 : 0;
            return town;
        }

        // The helpers of a guild battle's attack: the other members of the player's guild, as the PvP's helpers lend
        // (ex_deck/get_assistant_list).
        [Call("guild_battle/get_user_battle_assistant_list")]
        Dictionary<string, object> guildBattleGetAssistantList(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            Dictionary<string, object> members = new Dictionary<string, object>();
            foreach (object helper in ((Dictionary<string, object>)exDeckGetAssistantList(player, param)["all"]).Values)
            {
                Player lender = FindPlayer(Convert.ToString(((Dictionary<string, object>)helper)["user_id"]));
                if (guild != null && guild.members.Contains(lender) && lender.guildAuthority != Player.GuildApplicant) members[members.Count.ToString()] = helper;
            }
            return new Dictionary<string, object> { { "guild_members", members } };
        }

        // The helper chosen for an attack (assistant_id): a member of the player's guild lending a monster, as
        // get_user_battle_assistant_list lists them; taken as assistant/select_rental_monster takes a helper (its cost
        // paid in mana, kept for the attack's start, the money held in the reply).
        [Call("guild_battle/set_user_battle_assistant")]
        Dictionary<string, object> guildBattleSetAssistant(Player player, Dictionary<string, object> param)
        {
            Guild guild = memberGuild(player);
            Player helper = FindPlayer(Convert.ToString(param["assistant_id"]));
            if (guild == null || helper == null || !guild.members.Contains(helper) || helper.guildAuthority == Player.GuildApplicant) return new Dictionary<string, object> { { "result", -1 }, { "resources", player.Resources() } };
            return assistantSelectRentalMonster(player, param);
        }

        // ---- the decks: kept as the player sends them

        // Each deck as the client reads it back (GuildBattleDeckData.LoadData): as it was sent, its slots as "monsters",
        // with the battle (guild_battle_id) or the tournament's round (use_battle_round) the player attacked with it in.
        Dictionary<string, object> guildDecks(Player player, string group)
        {
            Guild guild = memberGuild(player);
            GuildTournament t = group == "guild_tournament" ? tournament() : null;
            TournamentMatch match = t == null || guild == null ? null : t.MatchOf(guild, t.latestRound);
            GuildBattle battle = match != null ? match.battle : group == "guild_battle" && guild != null ? guild.battle : null;
            Dictionary<string, object> decks = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> kept in player.guildDecks[group])
            {
                Dictionary<string, object> deck = new Dictionary<string, object>();
                foreach (DictionaryEntry e in (IDictionary)kept.Value) deck[Convert.ToString(e.Key)] = e.Value;
                if (deck.ContainsKey("slot")) deck["monsters"] = deck["slot"];
                if (battle != null && battle.attacks.Exists(a => a.attacker == player && a.deckId.ToString() == kept.Key)) deck[match != null ? "use_battle_round" : "guild_battle_id"] = match != null ? match.round : battle.id;
                decks[kept.Key] = deck;
            }
            return new Dictionary<string, object> { { "decks", decks }, { "size", guildDeckSlots_g } };
        }

        Dictionary<string, object> guildSetDecks(Player player, string group, Dictionary<string, object> param)
        {
            IDictionary decks = param.ContainsKey("decks") ? param["decks"] as IDictionary : null;
            if (decks == null) return guildResult(guildNotAllowed_g);
            foreach (DictionaryEntry deck in decks) player.guildDecks[group][Convert.ToString(deck.Key)] = deck.Value;
            return guildDecks(player, group);
        }

        [Call("guild_battle/get_decks")]
        Dictionary<string, object> guildBattleGetDecks(Player player, Dictionary<string, object> param)
        {
            return guildDecks(player, "guild_battle");
        }

        [Call("guild_battle/set_decks")]
        Dictionary<string, object> guildBattleSetDecks(Player player, Dictionary<string, object> param)
        {
            return guildSetDecks(player, "guild_battle", param);
        }

        [Call("guild_tournament/get_decks")]
        Dictionary<string, object> guildTournamentGetDecks(Player player, Dictionary<string, object> param)
        {
            return guildDecks(player, "guild_tournament");
        }

        [Call("guild_tournament/set_deck_monsters")]
        Dictionary<string, object> guildTournamentSetDeckMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetDecks(player, "guild_tournament", param);
        }

        // ---- supports: the monsters the guild's members lend each other

        // The supports the members of the player's guild are given (by members, or by their friends): {viewer: {type:
        // {supporter, monster, viewer}}}.
        Dictionary<string, object> guildSupports(Player player, string group)
        {
            Dictionary<string, object> supports = new Dictionary<string, object>();
            Guild guild = memberGuild(player);
            if (guild != null) foreach (Player supporter in players_.Values)
            {
                foreach (Player.GuildSupport s in supporter.guildSupports[group])
                {
                    string viewer = s.viewerId.ToString();
                    if (!guild.members.Exists(m => m.userId == viewer)) continue;
                    if (!supports.ContainsKey(viewer)) supports[viewer] = new Dictionary<string, object>();
                    ((Dictionary<string, object>)supports[viewer])[s.type.ToString()] = new Dictionary<string, object>
                    {
                        { "supporter_id", int.Parse(supporter.userId) },
                        { "supporter_monster_id", s.monsterId },
                        { "viewer_id", s.viewerId },
                    };
                }
            }
            return new Dictionary<string, object> { { "result", resultSuccess_g }, { "supports", supports } };
        }

        // The player lends a monster (support of this type to this viewer), in place of one given before.
        Dictionary<string, object> guildSetSupport(Player player, string group, int type, int viewerId, int monsterId)
        {
            if (memberGuild(player) == null) return guildResult(guildNotAllowed_g);
            List<Player.GuildSupport> supports = player.guildSupports[group];
            supports.RemoveAll(s => s.type == type && s.viewerId == viewerId);
            supports.Add(new Player.GuildSupport { type = type, viewerId = viewerId, monsterId = monsterId });
            return guildSupports(player, group);
        }

        // The player takes back a support of this type (a friend's: the one the player borrowed).
        Dictionary<string, object> guildUnsetSupport(Player player, string group, int type)
        {
            if (type == supportFriend_g) foreach (Player friend in players_.Values) friend.guildSupports[group].RemoveAll(s => s.type == type && s.viewerId.ToString() == player.userId);
            else player.guildSupports[group].RemoveAll(s => s.type == type);
            return guildSupports(player, group);
        }

        [Call("guild_battle/get_guild_supports")]
        Dictionary<string, object> guildBattleGetGuildSupports(Player player, Dictionary<string, object> param)
        {
            return guildSupports(player, "guild_battle");
        }

        [Call("guild_tournament/get_guild_supports")]
        Dictionary<string, object> guildTournamentGetGuildSupports(Player player, Dictionary<string, object> param)
        {
            return guildSupports(player, "guild_tournament");
        }

        [Call("guild_battle/set_support_monsters")]
        Dictionary<string, object> guildBattleSetSupportMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetSupport(player, "guild_battle", supportDeck_g, number(param, "target_id"), number(param, "user_monster_id"));
        }

        [Call("guild_tournament/set_support_monsters")]
        Dictionary<string, object> guildTournamentSetSupportMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetSupport(player, "guild_tournament", supportDeck_g, number(param, "target_id"), number(param, "user_monster_id"));
        }

        [Call("guild_battle/set_support_my_monsters")]
        Dictionary<string, object> guildBattleSetSupportMyMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetMyDefence(player, "guild_battle", param);
        }

        [Call("guild_tournament/set_support_my_monsters")]
        Dictionary<string, object> guildTournamentSetSupportMyMonsters(Player player, Dictionary<string, object> param)
        {
            return guildSetMyDefence(player, "guild_tournament", param);
        }

        // The player's own monster defends its ship (its support of itself), paid at its rarity's monster_defence_cost
        // row as the client prices it (SummonMonsterGuildDefenseUI); a monster not held or a price beyond the money held
        // is refused. The reply holds the money held.
        Dictionary<string, object> guildSetMyDefence(Player player, string group, Dictionary<string, object> param)
        {
            Player.Monster monster;
            if (memberGuild(player) == null || !player.monsters.TryGetValue(number(param, "user_monster_id"), out monster)) return guildResult(guildNotAllowed_g);
            Dictionary<string, object> cost = Tables.Row("monster_defence_cost", ((int)Tables.Number("monster", monster.monsterId, "rare")).ToString());
            if (cost != null && !player.Pay((string)cost["costType"], Convert.ToInt32(cost["costAmount"]))) return guildResult(guildNotAllowed_g);
            Dictionary<string, object> reply = guildSetSupport(player, group, supportDefence_g, int.Parse(player.userId), monster.id);
            reply["resources"] = player.Resources();
            return reply;
        }

        // The player borrows a friend's monster (friend_id: a friend lending one, as the friend list shows it) for its
        // battle, at the cost the client reads from the rental costs (in mana): the friend's support of the player
        // (type 2), in place of one given before; the reply holds the money held.
        [Call("guild_battle/set_support_friend_monsters")]
        Dictionary<string, object> guildBattleSetSupportFriendMonsters(Player player, Dictionary<string, object> param)
        {
            return borrowFriendMonster(player, "guild_battle", param);
        }

        Dictionary<string, object> borrowFriendMonster(Player player, string group, Dictionary<string, object> param)
        {
            Player friend = FindPlayer(Convert.ToString(param["friend_id"]));
            Player.Monster lent = friend != null && player.friends.Contains(friend.userId) ? defenceMonster(friend) : null;
            int cost = number(param, "cost");
            if (memberGuild(player) == null || lent == null || cost < 0 || player.mana < cost) return new Dictionary<string, object> { { "result", guildNotAllowed_g }, { "resources", player.Resources() } };
            player.mana -= cost;
            guildUnsetSupport(player, group, supportFriend_g);
            friend.guildSupports[group].Add(new Player.GuildSupport { type = supportFriend_g, viewerId = int.Parse(player.userId), monsterId = lent.id });
            return new Dictionary<string, object> { { "result", resultSuccess_g }, { "resources", player.Resources() } };
        }

        [Call("guild_battle/unset_support")]
        Dictionary<string, object> guildBattleUnsetSupport(Player player, Dictionary<string, object> param)
        {
            return guildUnsetSupport(player, "guild_battle", number(param, "support_id"));
        }

        [Call("guild_tournament/unset_support")]
        Dictionary<string, object> guildTournamentUnsetSupport(Player player, Dictionary<string, object> param)
        {
            return guildUnsetSupport(player, "guild_tournament", number(param, "support_id"));
        }
    }
}
