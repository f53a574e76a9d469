// Stand-in for the game server: the player's guild membership (the guild group's part of the player's state).
namespace GameServer
{
    public partial class Player
    {
        // A member's authority in the guild (the client's GuildDataHolder.AuthorityId and GuildMemberAuthority).
        public const int GuildLeader = 0;
        public const int GuildSubLeader = 1;
        public const int GuildMember = 8;
        public const int GuildApplicant = 9;

        // The guild the player belongs to or has applied to; 0: none.
        public int guildId;
        public string guildName = string.Empty;
        public string guildFlagId = string.Empty;
        // The member's authority in the guild (the client's GuildMemberAuthority).
        public int guildAuthority;
        // Unix seconds the player joined or applied.
        public long guildJoinAt;

        public bool HasGuild { get { return guildId != 0; } }

        // Another player who is a member (not an applicant) of the guild this player is a member of.
        public bool IsGuildMemberOf(Player other)
        {
            return other != this && HasGuild && other.guildId == guildId && guildAuthority != GuildApplicant && other.guildAuthority != GuildApplicant;
        }

        // The player in the guild under this authority (or out of any guild: null).
        public void SetGuild(Guild guild, int authority, long now)
        {
            guildId = guild == null ? 0 : guild.id;
            guildName = guild == null ? string.Empty : guild.name;
            guildFlagId = guild == null ? string.Empty : guild.flagId;
            guildAuthority = guild == null ? 0 : authority;
            guildJoinAt = now;
        }

        // The player as a guild's member list shows it (GuildMemberInfo.setInfo).
        public System.Collections.Generic.Dictionary<string, object> MemberEntry()
        {
            return new System.Collections.Generic.Dictionary<string, object>
            {
                { "user_id", int.Parse(userId) },
                { "authority", guildAuthority },
                { "name", name },
                { "level", level },
                { "battle_score", battleScore },
                { "join_at", guildJoinAt },
            };
        }
    }
}
