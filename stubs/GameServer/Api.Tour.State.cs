// Stand-in for the game server: tour/get_state, the state of the player's two tours (the resource tour "daily" and the
// story tour "chara"), answered from the player's tours (Player.Tour.cs), which the monster cache's tour decks and the
// tour screen read: the mission under way, its time and the monsters away on it (tour/get_state is the monsters
// group's call, answered here from the state the tour calls of Api.Tour.cs keep).
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        [Call("tour/get_state")]
        Dictionary<string, object> tourGetState(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "daily", tourRow(player.tours[0]) }, { "chara", tourRow(player.tours[1]) } };
        }

        // A tour as TouringInfo and TourDeckData read it (ver 1: the slots under "slot1".."slot6"); end_time 0: none under
        // way.
        static Dictionary<string, object> tourRow(Player.Tour tour)
        {
            Dictionary<string, object> row = new Dictionary<string, object>
            {
                { "ver", 1 }, { "mission_id", tour.missionId }, { "start_time", tour.startTime }, { "end_time", tour.endTime },
                { "reward_gold", tour.gold }, { "reward_mana", tour.mana },
            };
            for (int i = 0; i < tour.monsters.Length; i++) row["slot" + (i + 1)] = tour.monsters[i];
            return row;
        }
    }
}
