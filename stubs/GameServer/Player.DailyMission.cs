// Stand-in for the game server: the player's daily missions (the daily mission group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // One daily mission offered to the player: its daily_mission row, the number it offers it under, how many times
        // it is to be done and has been done, whether the player took it, when its reward was taken (unix seconds;
        // 0: not) and the gold it gives.
        public sealed class DailyMission
        {
            public string missionId;
            public int orderId;
            public int target;
            public int clear;
            public bool accepted;
            public long rewardAt;
            public int gold;
        }

        // The day's missions and when they were made (unix seconds; 0: none yet).
        public readonly List<DailyMission> dailyMissions = new List<DailyMission>();
        public long dailyMissionsAt;
    }
}
