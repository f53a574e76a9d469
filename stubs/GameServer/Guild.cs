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
        public readonly long standbyEndAt;
        public readonly long endAt;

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

        // The battle as a guild sees it (GuildBattleDataHolder.setInfo): both guilds with their members.
        public Dictionary<string, object> Detail(Guild own)
        {
            return new Dictionary<string, object>
            {
                { "guild_battle_id", id },
                { "time", Time() },
                { "own_guild", side(own == lower ? lower : upper) },
                { "enemy_guild", side(own == lower ? upper : lower) },
            };
        }

        static Dictionary<string, object> side(Guild guild)
        {
            Dictionary<string, object> info = guild.Info();
            Dictionary<string, object> members = new Dictionary<string, object>();
            foreach (Player m in guild.members) if (m.guildAuthority != Player.GuildApplicant) members[members.Count.ToString()] = m.MemberEntry();
            info["members"] = members;
            return info;
        }
    }
}
