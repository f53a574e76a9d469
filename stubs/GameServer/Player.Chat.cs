// Stand-in for the game server: the player's chat messages (the chat group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // Messages shown to the player once (body: a message id, options: its values), not yet delivered.
        public readonly List<Dictionary<string, object>> instantMessages = new List<Dictionary<string, object>>();
    }
}
