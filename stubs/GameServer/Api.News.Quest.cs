// Stand-in for the game server: the count of the player's present box that a battle's start checks
// (QuestSelectSafeChecker.checkInboxBattle: news/get_present_inbox).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The presents waiting in the player's present box. This server keeps no present box (the inbox group's
        // state), so a player has none.
        [Call("news/get_present_inbox")]
        Dictionary<string, object> newsGetPresentInbox(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "present_inbox", 0 } };
        }
    }
}
