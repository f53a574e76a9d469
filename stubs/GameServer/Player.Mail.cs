// Stand-in for the game server: the player's mailbox (the mailbox group's part of the player's state): the mails
// received and those sent, each kept by its id.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        public class Mail
        {
            public int id;
            // The sender (received mails) or the recipient (sent ones).
            public string otherId;
            public string message = string.Empty;
            public long createdAt;
            public bool read;
            // A guild's invitation: the guild's id (guild/invite); 0: a plain mail.
            public int invitedId;
        }

        public readonly SortedDictionary<int, Mail> mailsReceived = new SortedDictionary<int, Mail>();
        public readonly SortedDictionary<int, Mail> mailsSent = new SortedDictionary<int, Mail>();

        // The player as another player's lists show it (PlayerInfo: name, level, guild).
        public Dictionary<string, object> Entry()
        {
            return new Dictionary<string, object>
            {
                { "user_id", int.Parse(userId) },
                { "name", name },
                { "level", level },
                { "guild_id", guildId },
                { "guild_name", guildName },
                { "guild_flag", guildFlagId },
                { "authority", guildAuthority },
            };
        }
    }
}
