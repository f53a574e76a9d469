// Stand-in for the game server: the player's guild membership (the guild group's part of the player's state).
namespace GameServer
{
    public partial class Player
    {
        // The guild the player belongs to; 0: none.
        public int guildId;
        public string guildName = string.Empty;
        public string guildFlagId = string.Empty;
        // The member's authority in the guild (the client's GuildMemberAuthority).
        public int guildAuthority;

        public bool HasGuild { get { return guildId != 0; } }
    }
}
