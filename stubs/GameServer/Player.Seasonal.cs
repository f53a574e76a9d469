// Stand-in for the game server: the player's seasonal obstacles (the town group's part of the player's state): when each
// one the exObstacle table places (by its user building id) next yields its reward.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // What a seasonal obstacle yields each time (a choice): 100 gold.
        public const string SeasonalRewardItem = "item03_0000101";
        public const int SeasonalRewardAmount = 100;

        // Unix seconds each seasonal obstacle next yields at, by its user building id; one not yet taken from is due at
        // once (a choice, so a start run finds it due).
        public readonly Dictionary<string, long> seasonalNextTimes = new Dictionary<string, long>();

        public long SeasonalNextTime(string userBuildingId)
        {
            long next;
            return seasonalNextTimes.TryGetValue(userBuildingId, out next) ? next : 0;
        }
    }
}
