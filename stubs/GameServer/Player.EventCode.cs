// Stand-in for the game server: the event codes the player has entered (the event code's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // Each code entered, oldest first, with the fields the client reads (event_id, serial_code, update_time).
        public readonly List<Dictionary<string, object>> eventCodes = new List<Dictionary<string, object>>();
    }
}
