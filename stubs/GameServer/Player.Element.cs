// Stand-in for the game server: the elements of the town's cannons (the home map group's part of the player's state),
// kept in each cannon's entry as the client reads it ("attr": DamageParameter.ElementType, "end_at": unix seconds),
// and the element each cannon held last once its time ran out (which the settings window renews).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The element each cannon held when its time ran out, by user building id.
        public readonly Dictionary<string, int> lastElements = new Dictionary<string, int>();

        public int ElementOf(string userBuildingId)
        {
            object attr;
            return cannons.ContainsKey(userBuildingId) && cannons[userBuildingId].TryGetValue("attr", out attr) ? Convert.ToInt32(attr) : 0;
        }

        // Elements whose time has come end; each cannon keeps the one it held last.
        public void EndDueElements(long now)
        {
            foreach (KeyValuePair<string, Dictionary<string, object>> cannon in cannons)
            {
                int attr = ElementOf(cannon.Key);
                if (attr == 0 || Convert.ToInt64(cannon.Value["end_at"]) > now) continue;
                lastElements[cannon.Key] = attr;
                cannon.Value["attr"] = 0;
                cannon.Value["end_at"] = 0L;
            }
        }

        // A cannon that may take an element: built and not under works.
        public bool TakesElement(string userBuildingId)
        {
            return cannons.ContainsKey(userBuildingId) && !works.Contains(userBuildingId);
        }

        // What an element costs a cannon (its grade row's element_costs, in gran, by element; the element None takes
        // it off): nothing while the element service runs; -1 for an element the row does not price.
        public int ElementCost(string userBuildingId, int attr, long now)
        {
            Dictionary<string, object> row = Tables.Row("building_grade", buildings[userBuildingId].GradeId);
            System.Collections.IList costs = row != null && row.ContainsKey("element_costs") ? row["element_costs"] as System.Collections.IList : null;
            if (costs == null || attr < 0 || attr >= costs.Count) return -1;
            return AutochargeOn(AutoElement, now) ? 0 : Convert.ToInt32(costs[attr]);
        }

        // Sets a cannon's element (None takes it off) for the defines' ElementTime, or while the element service runs.
        public void SetElement(string userBuildingId, int attr, long now)
        {
            long[] service;
            long end = AutochargeOn(AutoElement, now) && autocharges.TryGetValue(AutoElement, out service) ? service[1] : now + (long)Tables.Number("defines", "ElementTime", "value");
            cannons[userBuildingId]["attr"] = attr;
            cannons[userBuildingId]["end_at"] = attr == 0 ? 0L : end;
            lastElements.Remove(userBuildingId);
        }
    }
}
