// Stand-in for the game server: the player's limited shop offers (the shop group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The limited offers by id, each with how often it was bought and may be (cnt, max_cnt).
        public readonly Dictionary<string, Dictionary<string, object>> limitedOffers = new Dictionary<string, Dictionary<string, object>>();
        // Unix seconds the beginner's offers end at; 0: none.
        public long limitedOffersEndAt;
    }
}
