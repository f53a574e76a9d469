// Stand-in for the game server: the story insert events the player has read (the insert event group's part of the
// player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The last event read of each insert event group the player has begun, as its index in the group's events
        // (the insert_event_group table's eventIds); a group read to its last event is done. A new player has read
        // none: every group of the table is unread, the first tutorial group among them.
        public readonly Dictionary<string, int> insertEventRead = new Dictionary<string, int>();
    }
}
