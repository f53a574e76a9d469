// Stand-in for the game server: the player's battle-chat phrases (the phrase dictionary's part of the player's state):
// the phrase of each chat item, a new player's being the defaults (Api.Other.BattleChat.cs).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The phrase by chat item id ("ChatItem_01_001"); null until first read (then the defaults).
        public SortedDictionary<string, string> battleChatWords;
    }
}
