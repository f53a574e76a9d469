// Stand-in for the game server: the player's town (home map): its buildings with their places and timed upgrades,
// the obstacles among them, the makers' and labor houses' timers, and the capacities the buildings give. Places are
// town-grid cells (the 40x40 town, not the field around it), as the client sends and checks them
// (PoliticBuilding.TownGridPos).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // One building of the town.
        public class Building
        {
            public string buildingId;
            public int grade;
            // The town-grid cell of its corner, on the edit map shown (currentMap).
            public int x;
            public int y;
            // Unix seconds the running upgrade ends at; 0: none runs.
            public long buildupAt;

            // Its grade's row of the building_grade table ("bld1_001" at grade 1: "bld1_001_01").
            public string GradeId { get { return buildingId + "_" + grade.ToString("D2"); } }
            public int Category { get { return (int)Tables.Number("building", buildingId, "categoryId"); } }
        }

        // The building table's category ids the server looks at (the client's PoliticBuildingCategory).
        public const int CategoryGoldTank = 16;
        public const int CategoryManaTank = 18;
        public const int CategoryGranTank = 20;
        public const int CategoryObstacle = 58;
        public const int CategoryObstacleNoLawn = 61;

        // A new player's town (a choice: no table names it): the main building, and the monster maker, friend building
        // and guild building whose defence monsters the town's start looks up (EditStateInit.setAssistantData: the
        // guild's once the player is in a guild; its menu also opens the guild screen), a labor house
        // whose labor works on the player's first builds, a gold tank the harvested gold goes into, and the magic maker
        // where the player's anima lives (its building menu opens the anima screens), each at grade 1 on its town-grid
        // cell.
        static readonly object[][] startTown_g =
        {
            new object[] { "bld1_001", 18, 18 },
            new object[] { "bld1_016", 12, 18 },
            new object[] { "bld1_018", 25, 18 },
            new object[] { "bld1_012", 18, 24 },
            new object[] { "bld1_011", 12, 24 },
            new object[] { "bld1_015", 18, 12 },
            new object[] { "bld1_019", 25, 24 },
        };
        // What an obstacle grown at its kind's highest grade yields when removed (a choice): 100 gold. One of grade 1
        // (bought as decoration) yields nothing, as the client shows it (PoliticBuildingObstacle.HasReward).
        const string obstacleRewardItem_g = "item03_0000101";
        const int obstacleRewardAmount_g = 100;

        // The buildings by user building id ("bld1_001_u1").
        public readonly Dictionary<string, Building> buildings = new Dictionary<string, Building>();
        // The makers', labor houses' and obstacles' own data by user building id, with the fields the client reads
        // (makers: amount, start_at, boostend_at; labors: target_id, buildup_at; obstacles: rewards).
        public readonly Dictionary<string, Dictionary<string, object>> makers = new Dictionary<string, Dictionary<string, object>>();
        public readonly Dictionary<string, Dictionary<string, object>> labors = new Dictionary<string, Dictionary<string, object>>();
        public readonly Dictionary<string, Dictionary<string, object>> obstacles = new Dictionary<string, Dictionary<string, object>>();
        // The edit map shown (its buildings' places are x and y).
        public int currentMap = 1;
        // Unix seconds obstacles were last added at.
        public long buildObstacleAt;

        void startTown()
        {
            foreach (object[] b in startTown_g) addBuilding((string)b[0], 1, (int)b[1], (int)b[2]);
        }

        // Adds a built building under the first free user building id of its kind, and returns that id.
        public string addBuilding(string buildingId, int grade, int x, int y)
        {
            string userBuildingId;
            int number = 0;
            do
            {
                userBuildingId = buildingId + "_u" + (++number);
            } while (buildings.ContainsKey(userBuildingId));
            Building building = new Building { buildingId = buildingId, grade = grade, x = x, y = y };
            buildings[userBuildingId] = building;
            if (building.Category == CategoryObstacle || building.Category == CategoryObstacleNoLawn)
            {
                Dictionary<string, object> rewards = new Dictionary<string, object>();
                if (grade >= 2)
                {
                    rewards["1"] = new Dictionary<string, object> { { "itemId", obstacleRewardItem_g }, { "amount", obstacleRewardAmount_g } };
                }
                obstacles[userBuildingId] = new Dictionary<string, object> { { "rewards", rewards } };
            }
            addParts(userBuildingId, building, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            return userBuildingId;
        }

        // The capacities, as the client sums them (PoliticBuildingManager.calcMoneyMax): the main building's (the
        // defines' nestGoldCapacity and nestManaCapacity; none of gran) and each tank's (its grade's resourceCapacity).
        public int GoldCapacity { get { return (int)Tables.Number("defines", "nestGoldCapacity", "value") + tankCapacity(CategoryGoldTank); } }
        public int ManaCapacity { get { return (int)Tables.Number("defines", "nestManaCapacity", "value") + tankCapacity(CategoryManaTank); } }
        public int GranCapacity { get { return tankCapacity(CategoryGranTank); } }

        int tankCapacity(int category)
        {
            int capacity = 0;
            foreach (Building building in buildings.Values)
            {
                if (building.Category == category) capacity += (int)Tables.Number("building_grade", building.GradeId, "resourceCapacity");
            }
            return capacity;
        }

        // The buildings, as the client reads them: {user building id: {building_id, grade, x, y, buildup_at}}.
        public Dictionary<string, object> Buildings()
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (KeyValuePair<string, Building> b in buildings) reply[b.Key] = BuildingFields(b.Value);
            return reply;
        }

        public static Dictionary<string, object> BuildingFields(Building b)
        {
            return new Dictionary<string, object>
            {
                { "building_id", b.buildingId }, { "grade", b.grade }, { "x", b.x }, { "y", b.y }, { "buildup_at", b.buildupAt },
            };
        }
    }
}
