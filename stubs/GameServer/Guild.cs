// Stand-in for the game server: a guild one of its players made (guild/set_up), kept in memory with its settings, its
// announce and its members in the order they came (the applicants among them, by their authority); a member's
// authority is kept on the member's player (Player.Guild.cs). Its guild battle: whether it has entered, the members it
// entered, and the battle it was matched into (GuildBattle, below); the members it entered for the tournament.
using System.Collections.Generic;

namespace GameServer
{
    public class Guild
    {
        public readonly int id;
        public string name;
        public int renamedCount;
        public string description;
        public string policy;
        public string policyDetail = string.Empty;
        public string flagId;
        // How it takes new members (the client's GuildDataHolder.ConsentType): 0 at once, 1 once accepted, 2 nobody.
        public int admission;
        public int requiredTrophy;
        public int countryId;
        public int level = 1;
        public int exp;
        public string announce = string.Empty;
        // Unix seconds; 0: never set.
        public long announceUpdated;
        // The members and applicants, as they came.
        public readonly List<Player> members = new List<Player>();
        // The guild battle: entered (and being matched), with these members; the battle it was matched into.
        public bool battleEntered;
        public readonly List<Player> battleMembers = new List<Player>();
        public GuildBattle battle;
        // The tournament: the members entered for its battles; none: not entered.
        public readonly List<Player> tournamentMembers = new List<Player>();

        public Guild(int id)
        {
            this.id = id;
        }

        // The guild's code (a search by code finds it): its id in hexadecimal.
        public string Gcode { get { return id.ToString("X"); } }

        public Player Leader { get { return members.Find(m => m.guildAuthority == Player.GuildLeader); } }

        // The members, applicants left out.
        public int MemberCount { get { return members.FindAll(m => m.guildAuthority != Player.GuildApplicant).Count; } }

        // What the client reads of a guild (GuildInfo.setInfo).
        public Dictionary<string, object> Info()
        {
            int totalTrophy = 0;
            foreach (Player m in members) if (m.guildAuthority != Player.GuildApplicant) totalTrophy += m.battleScore;
            return new Dictionary<string, object>
            {
                { "guild_id", id },
                { "name", name },
                { "renamed_count", renamedCount },
                { "description", description },
                { "policy_detail", policyDetail },
                { "policy", policy },
                { "flag_id", flagId },
                { "admission_procedure", admission },
                { "total_trophy", totalTrophy },
                { "required_trophy", requiredTrophy },
                { "members", MemberCount },
                { "level", level },
                { "exp", exp },
                { "gcode", Gcode },
                { "country_id", countryId },
            };
        }
    }

    // A guild battle between two guilds (a guild battle's match, or a match of the tournament's round): its stand-by
    // (the defences are set) ends at standbyEndAt, its battle at endAt.
    public class GuildBattle
    {
        // GuildBattleDataHolder.BattleState of a battle.
        public const int StandBy = 100;
        public const int Battle = 101;
        public const int Result = 103;

        public readonly int id;
        public readonly Guild upper;
        public readonly Guild lower;
        public long standbyEndAt;
        public long endAt;
        // The members' attacks, as they started.
        public readonly List<GuildAttack> attacks = new List<GuildAttack>();

        public GuildBattle(int id, Guild upper, Guild lower, long standbyEndAt, long endAt)
        {
            this.id = id;
            this.upper = upper;
            this.lower = lower;
            this.standbyEndAt = standbyEndAt;
            this.endAt = endAt;
        }

        public int State(long now)
        {
            return now < standbyEndAt ? StandBy : now < endAt ? Battle : Result;
        }

        public Dictionary<string, object> Time()
        {
            return new Dictionary<string, object> { { "standby_end_at", standbyEndAt }, { "end_at", endAt } };
        }

        // The battle as a guild sees it (GuildBattleDataHolder.setInfo): both guilds with their members, each with the
        // supports the players (supporters) give it in the battle's group ("guild_battle", "guild_tournament").
        public Dictionary<string, object> Detail(Guild own, IEnumerable<Player> supporters, string group)
        {
            return new Dictionary<string, object>
            {
                { "guild_battle_id", id },
                { "time", Time() },
                { "own_guild", side(own == lower ? lower : upper, supporters, group) },
                { "enemy_guild", side(own == lower ? upper : lower, supporters, group) },
                { "logs", logs() },
            };
        }

        // The attacks finished (GuildBattleIndividualLog), by the order they started.
        Dictionary<string, object> logs()
        {
            Dictionary<string, object> logs = new Dictionary<string, object>();
            foreach (GuildAttack a in attacks.FindAll(a => a.finished)) logs[logs.Count.ToString()] = new Dictionary<string, object>
            {
                { "viewer_id", int.Parse(a.attacker.userId) }, { "deck", a.deckId }, { "defender_id", int.Parse(a.defender.userId) }, { "stars", a.stars },
                { "result_ratio", a.ratio }, { "start_time", a.startAt }, { "finish_time", a.finishAt }, { "is_replay", a.replay != null },
            };
            return logs;
        }

        // A side: the guild with its members who fight and the stars and attacks (won: a star or more) its members took.
        Dictionary<string, object> side(Guild guild, IEnumerable<Player> supporters, string group)
        {
            Dictionary<string, object> info = guild.Info();
            Dictionary<string, object> members = new Dictionary<string, object>();
            foreach (Player m in Side(guild, group))
            {
                Dictionary<string, object> entry = memberEntry(m);
                entry["support"] = supports(m, supporters, group);
                members[members.Count.ToString()] = entry;
            }
            info["member_list"] = members;
            info["stars"] = this.Stars(guild);
            List<GuildAttack> made = attacks.FindAll(a => a.finished && a.attacker.guildId == guild.id);
            int won = made.FindAll(a => a.stars > 0).Count;
            info["attack_info"] = new Dictionary<string, object> { { "total_attack", made.Count }, { "win", won }, { "lose", made.Count - won } };
            // The other side's members by the best attack taken on each (3, 2 or 1 stars), and the attacks' averages
            // (stars, destruction ratio, seconds from start to finish), to a tenth.
            List<GuildAttack> best = GuildBattleResult.bestAttacks(this, guild);
            info["best_count"] = new Dictionary<string, object> { { "star_3", best.FindAll(a => a.stars == 3).Count }, { "star_2", best.FindAll(a => a.stars == 2).Count }, { "star_1", best.FindAll(a => a.stars == 1).Count } };
            info["average"] = new Dictionary<string, object> { { "stars", average(made, a => a.stars) }, { "ratio", average(made, a => a.ratio) }, { "second", average(made, a => a.finishAt - a.startAt) } };
            return info;
        }

        static double average(List<GuildAttack> made, System.Func<GuildAttack, long> value)
        {
            long sum = 0;
            foreach (GuildAttack a in made) sum += value(a);
            return made.Count == 0 ? 0 : System.Math.Round((double)sum / made.Count, 1);
        }

        // The members a guild fights with in the battle of its group ("guild_battle": the ones it entered;
        // "guild_tournament": the ones it entered, or all while it entered none), the first of them up to the other side's
        // count: both sides hold as many (the client draws both with the own side's count, and reads both at a ship).
        public List<Player> Side(Guild guild, string group)
        {
            if (sides_ != null) return sides_[guild];
            List<Player> side = Entered(guild, group);
            return side.GetRange(0, System.Math.Min(side.Count, Entered(guild == upper ? lower : upper, group).Count));
        }

        // The sides as they fought, kept when the battle ends (its guilds then enter anew), so that its log shows them.
        Dictionary<Guild, List<Player>> sides_;

        public void KeepSides()
        {
            sides_ = new Dictionary<Guild, List<Player>> { { upper, Side(upper, "guild_battle") }, { lower, Side(lower, "guild_battle") } };
        }

        public static List<Player> Entered(Guild guild, string group)
        {
            List<Player> members = group == "guild_battle" ? guild.battleMembers : guild.tournamentMembers.Count > 0 ? guild.tournamentMembers : guild.members;
            return members.FindAll(m => m.guildId == guild.id && m.guildAuthority != Player.GuildApplicant);
        }

        // The monsters lent to a member, by support type (GuildMemberInfo.SupporterList: 1 a guild member's, 2 a
        // friend's, 3 its own defence): the supporter and the monster.
        static Dictionary<string, object> supports(Player m, IEnumerable<Player> supporters, string group)
        {
            Dictionary<string, object> given = new Dictionary<string, object>();
            foreach (Player supporter in supporters)
            {
                foreach (Player.GuildSupport s in supporter.guildSupports[group])
                {
                    Player.Monster monster;
                    if (s.viewerId.ToString() != m.userId || !supporter.monsters.TryGetValue(s.monsterId, out monster)) continue;
                    given[s.type.ToString()] = new Dictionary<string, object> { { "supporter_id", int.Parse(supporter.userId) }, { "monster", monster.Fields() } };
                }
            }
            return given;
        }

        // A member as the battle shows it (GuildMemberInfo): the best attack it took (its stars, ratio, attacker and deck,
        // whether a replay is kept), the attacks it made and whether it is being attacked now.
        Dictionary<string, object> memberEntry(Player m)
        {
            Dictionary<string, object> entry = m.MemberEntry();
            GuildAttack best = null;
            foreach (GuildAttack a in attacks)
            {
                if (a.defender == m && a.finished && (best == null || a.stars > best.stars || (a.stars == best.stars && a.ratio > best.ratio))) best = a;
            }
            if (best != null)
            {
                entry["max_stars"] = best.stars;
                entry["max_ratio"] = best.ratio;
                entry["max_attacker"] = int.Parse(best.attacker.userId);
                entry["max_stars_attacker"] = best.attacker.name;
                entry["max_deck"] = best.deckId;
                entry["max_is_replay"] = best.replay != null;
                entry["max_start_at"] = best.startAt;
            }
            List<GuildAttack> made = attacks.FindAll(a => a.attacker == m);
            // Its two attacks' targets (none: no name), the stars its attacks took, the attacks on it and those it held off.
            entry["target_name_1"] = entry["target_name_2"] = string.Empty;
            int stars = 0;
            foreach (GuildAttack a in made) stars += a.finished ? a.stars : 0;
            entry["stars"] = stars;
            entry["defence"] = attacks.FindAll(a => a.defender == m && a.finished).Count;
            entry["defence_win"] = attacks.FindAll(a => a.defender == m && a.finished && a.stars == 0).Count;
            for (int i = 0; i < made.Count; i++)
            {
                entry["target_id_" + (i + 1)] = int.Parse(made[i].defender.userId);
                entry["target_name_" + (i + 1)] = made[i].defender.name;
                entry["target_stars_" + (i + 1)] = made[i].stars;
                entry["target_ratio_" + (i + 1)] = made[i].ratio;
            }
            entry["attack_count"] = made.Count;
            entry["battle_state"] = attacks.Exists(a => a.defender == m && !a.finished) ? 1 : 0;
            // An attack on the member running: its room, where it is watched live (Api.GuildBattle.Live.cs).
            GuildAttack running = attacks.Find(a => a.defender == m && !a.finished);
            if (running != null)
            {
                entry["room_id"] = running.RoomId;
                entry["room_attacker_id"] = int.Parse(running.attacker.userId);
            }
            return entry;
        }
    }

    // A member's attack on a member of the other guild, from its start (the deck it fights with) to its finish (the
    // stars and destruction ratio won, the replay the attacker sent, the defender's town as it was attacked).
    public class GuildAttack
    {
        public Player attacker;
        public Player defender;
        public int deckId;
        public long startAt;
        public long finishAt;
        public bool finished;
        public int stars;
        public int ratio;
        public byte[] replay;
        public Dictionary<string, object> defenseData;
        public Dictionary<string, object> offenseData;
        public Dictionary<string, object> assistMonster;	// the helper's monster it fought with (empty: none)

        // The realtime server's room of the attack, watched live while it runs: its attacker's and its start's.
        public string RoomId { get { return "guild_attack_" + attacker.userId + "_" + startAt; } }
    }
}
