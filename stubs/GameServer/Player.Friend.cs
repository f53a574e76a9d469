// Stand-in for the game server: the player's friends and friend requests (the friend group's part of the player's
// state), each by the other player's user id.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        public readonly List<string> friends = new List<string>();
        // The requests sent and those received, with their message.
        public readonly Dictionary<string, string> friendRequestsSent = new Dictionary<string, string>();
        public readonly Dictionary<string, string> friendRequestsReceived = new Dictionary<string, string>();
    }
}
