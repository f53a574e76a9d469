// Stand-in for the game server: the player's present box and what was received from it (the inbox group's part of
// the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // A present waiting in the box, or one received (the record), with the fields the client reads.
        public class Present
        {
            public string itemId;
            public int amount;
            // A message id ("INBOX_MSG_...") or the message itself.
            public string message = string.Empty;
            public string note = string.Empty;
            public long createdAt;
            public long receivedAt;
        }

        // The presents by their id, and the received ones, oldest first.
        public readonly SortedDictionary<int, Present> inbox = new SortedDictionary<int, Present>();
        public readonly List<Present> inboxReceived = new List<Present>();
        int nextPresentId_ = 1;

        // A present put in the box (by whatever gives it: a reward, an operator); its id.
        public int givePresent(string itemId, int amount, string message)
        {
            int id = nextPresentId_++;
            inbox[id] = new Present { itemId = itemId, amount = amount, message = message, createdAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
            return id;
        }
    }
}
