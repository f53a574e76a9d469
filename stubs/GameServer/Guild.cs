// Stand-in for the game server: a guild one of its players made (guild/set_up), kept in memory with its settings, its
// announce and its members in the order they came (the applicants among them, by their authority); a member's
// authority is kept on the member's player (Player.Guild.cs).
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
}
