// Stand-in for the game server: the player's lead missions and their hints (the mission group's part of the state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // Mission ids: under way, cleared (reward not taken), cleared since the last check, reward taken.
        public readonly List<int> missionsCurrent = new List<int>();
        public readonly List<int> missionsCleared = new List<int>();
        public readonly List<int> missionsNew = new List<int>();
        public readonly List<int> missionsCollected = new List<int>();
        // The ids of the mission hints open to the player.
        public readonly List<int> missionHints = new List<int>();
    }
}
