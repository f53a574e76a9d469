// Stand-in for the game server: the player's daily missions (the daily mission group's part of the player's state).
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // One daily mission offered to the player: its daily_mission row and the row's mission_type, the number it offers
        // it under, how many times it is to be done and has been done, whether the player took it, when its reward was
        // taken (unix seconds; 0: not) and the gold it gives.
        public sealed class DailyMission
        {
            public string missionId;
            public int type;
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

        // The play of a kind, as the daily missions' type numbers it (the client's DailyMissionUI: 1 a story stage won,
        // 2 an event stage won, 4 a co-op stage won, 5 a PvP battle won; 6 "others": a build or upgrade started, a
        // choice): it counts once for the mission taken of that type, and raises the achievements of its type (a
        // battle won: "battle"; the others: "build").
        public const int PlayPvp = 5;
        public const int PlayEdit = 6;

        public void Played(int type)
        {
            foreach (DailyMission m in dailyMissions)
            {
                if (m.accepted && m.rewardAt == 0 && m.type == type) m.clear = System.Math.Min(m.clear + 1, m.target);
            }
            RaiseAchievements(type == PlayEdit ? "build" : "battle");
        }
    }
}
