// Stand-in for the game server: what editing the own town changes in the player's town (Player.Town.cs): works
// (builds, upgrades, removals) with their cost, time and labor, the makers' money, traps and cannons, each read from
// the building_grade, trap and cannon tables the client reads. Times are the unix seconds the client acted at
// (action_time).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        public const int CategoryGoldMaker = 15;
        public const int CategoryManaMaker = 17;
        public const int CategoryGranMaker = 19;
        public const int CategoryLaborHouse = 22;
        public const int CategoryTrap = 24;
        public const int CategoryCharm = 57;

        // Traps by user building id: {"is_used": bool}; cannons: {"amount": bullets}; each cannon's facing.
        public readonly Dictionary<string, Dictionary<string, object>> traps = new Dictionary<string, Dictionary<string, object>>();
        public readonly Dictionary<string, Dictionary<string, object>> cannons = new Dictionary<string, Dictionary<string, object>>();
        public readonly Dictionary<string, int> directions = new Dictionary<string, int>();
        // The buildings whose works (build, upgrade or removal) run, until they are finished or cancelled.
        public readonly HashSet<string> works = new HashSet<string>();

        // The building id of a user building id ("bld1_010_u2" is "bld1_010").
        public static string BuildingIdOf(string userBuildingId)
        {
            string[] parts = userBuildingId.Split('_');
            return parts.Length >= 2 ? parts[0] + "_" + parts[1] : userBuildingId;
        }

        public static bool IsMakerCategory(int category)
        {
            return category == CategoryGoldMaker || category == CategoryManaMaker || category == CategoryGranMaker;
        }

        // The works that reach a grade: its grade row's cost (money name, amount), time and whether a labor works on it.
        public static string GradeId(string buildingId, int grade) { return buildingId + "_" + grade.ToString("D2"); }

        public static KeyValuePair<string, int> Cost(string gradeId)
        {
            Dictionary<string, object> row = Tables.Row("building_grade", gradeId);
            System.Collections.IList types = row != null && row.ContainsKey("costTypes") ? row["costTypes"] as System.Collections.IList : null;
            System.Collections.IList amounts = row != null && row.ContainsKey("costAmounts") ? row["costAmounts"] as System.Collections.IList : null;
            if (types == null || types.Count == 0 || amounts == null || amounts.Count == 0) return new KeyValuePair<string, int>("gold", 0);
            return new KeyValuePair<string, int>((string)types[0], Convert.ToInt32(amounts[0]));
        }

        public static int TimeCost(string gradeId) { return (int)Tables.Number("building_grade", gradeId, "timeCost_seconds"); }

        // The money of a name ("gold", "mana", "gem", "gran") and its capacity.
        public int Money(string name)
        {
            switch (name)
            {
            case "gold": return gold;
            case "mana": return mana;
            case "gem": return gem;
            case "gran": return gran;
            }
            return 0;
        }

        public int Capacity(string name)
        {
            switch (name)
            {
            case "gold": return GoldCapacity;
            case "mana": return ManaCapacity;
            case "gem": return GemCapacity;
            case "gran": return GranCapacity;
            }
            return 0;
        }

        // Adds (or with a negative amount takes) money, kept within its capacity; false when there is not enough.
        public bool Pay(string name, int amount)
        {
            if (Money(name) < amount) return false;
            if (name == "gem") LogGems(amount < 0 ? GemsGivenLog : GemsSpentLog, Math.Abs(amount));
            SetMoney(name, Money(name) - amount);
            return true;
        }

        public void SetMoney(string name, int value)
        {
            value = Math.Max(0, Math.Min(value, Capacity(name)));
            switch (name)
            {
            case "gold": gold = value; break;
            case "mana": mana = value; break;
            case "gem": gem = value; break;
            case "gran": gran = value; break;
            }
        }

        // The money held, as the edit calls' replies give it (each key a money name the client's wallets take).
        public Dictionary<string, object> Wallets()
        {
            return new Dictionary<string, object> { { "gold", gold }, { "mana", mana }, { "gem", gem }, { "gran", gran } };
        }

        // A labor house starts to work on a building until its works end, or stops (target_id null).
        public void SetLabor(string laborId, string targetId, long buildupAt)
        {
            labors[laborId] = new Dictionary<string, object> { { "target_id", targetId }, { "buildup_at", targetId == null ? 0L : buildupAt } };
        }

        // The labor house that works on a building, or null.
        public string LaborOf(string userBuildingId)
        {
            foreach (KeyValuePair<string, Dictionary<string, object>> labor in labors)
            {
                if (labor.Value["target_id"] as string == userBuildingId) return labor.Key;
            }
            return null;
        }

        // A maker's money made from its start up to now, as the client counts it (PoliticBuildingMoneyMaker): its
        // grade's making quantity each making cycle, boosted by the boost rate until the boost ends, up to its capacity.
        public int MakerAmount(string userBuildingId, long now)
        {
            Dictionary<string, object> maker = makers[userBuildingId];
            Building b = buildings[userBuildingId];
            int amount = Convert.ToInt32(maker["amount"]);
            if (b.grade <= 0) return amount;
            string gradeId = b.GradeId;
            int capacity = (int)Tables.Number("building_grade", gradeId, "resourceCapacity");
            int cycle = Math.Max(1, (int)Tables.Number("building_grade", gradeId, "makingCycle"));
            int quantity = (int)Tables.Number("building_grade", gradeId, "makingQuantity");
            int boostRate = (int)Tables.Number("building_grade", gradeId, "boostRate");
            long startAt = Convert.ToInt64(maker["start_at"]);
            long boostEndAt = Convert.ToInt64(maker["boostend_at"]);
            int rest = capacity - amount;
            long pass = now - startAt;
            if (rest <= 0 || pass <= 0) return amount;
            long boostSec = Math.Max(0L, Math.Min(boostEndAt - startAt, pass));
            long made = (pass + boostSec * (boostRate - 100) / 100) * quantity / cycle;
            return amount + (int)Math.Max(0L, Math.Min(made, rest));
        }

        // Starts a building's works at now: the cost paid, the time from its grade row, the labor on it; a maker keeps
        // what it made and makes nothing until the works end. False when the money is short.
        public bool StartWorks(string userBuildingId, string gradeId, string laborId, long now)
        {
            KeyValuePair<string, int> cost = Cost(gradeId);
            if (!Pay(cost.Key, cost.Value)) return false;
            Building b = buildings[userBuildingId];
            if (makers.ContainsKey(userBuildingId))
            {
                makers[userBuildingId]["amount"] = MakerAmount(userBuildingId, now);
            }
            b.buildupAt = now + TimeCost(gradeId);
            works.Add(userBuildingId);
            if (makers.ContainsKey(userBuildingId))
            {
                makers[userBuildingId]["start_at"] = b.buildupAt;
                makers[userBuildingId]["boostend_at"] = 0L;
            }
            if (!string.IsNullOrEmpty(laborId) && labors.ContainsKey(laborId) && Tables.Row("building_grade", gradeId) != null
                && Tables.Row("building_grade", gradeId).ContainsKey("useBuilder") && true.Equals(Tables.Row("building_grade", gradeId)["useBuilder"]))
            {
                SetLabor(laborId, userBuildingId, b.buildupAt);
            }
            return true;
        }

        // Stops a building's works: its labor goes free.
        public string EndWorks(string userBuildingId)
        {
            works.Remove(userBuildingId);
            string laborId = LaborOf(userBuildingId);
            if (laborId != null) SetLabor(laborId, null, 0);
            return laborId;
        }

        // A building's works end at now (at once when ended early): the next grade is built, the labor goes free, a
        // maker makes money from now. Returns the labor that worked on it.
        public string FinishWorks(string userBuildingId, long now)
        {
            Building b = buildings[userBuildingId];
            b.grade++;
            b.buildupAt = Math.Min(b.buildupAt, now);
            if (makers.ContainsKey(userBuildingId)) makers[userBuildingId]["start_at"] = now;
            return EndWorks(userBuildingId);
        }

        // Works whose time has come end (the client ends them by a finish request, or finds them ended on its next
        // read): a building is built, an obstacle removed with what it yields credited.
        public void FinishDueWorks(long now)
        {
            foreach (string ubid in new List<string>(works))
            {
                if (buildings[ubid].buildupAt > now) continue;
                if (obstacles.ContainsKey(ubid) && buildings[ubid].grade > 0) RemoveObstacle(ubid);
                else FinishWorks(ubid, buildings[ubid].buildupAt);
            }
        }

        // A battle on the town ends: the traps it set off wait for repair, the cannons keep the bullets left, as the
        // attacker's client counts them (its finish's used_traps and used_cannons), unless an auto-charge service
        // repairs or reloads them.
        public void TakeBattleUse(System.Collections.IEnumerable usedTraps, System.Collections.IDictionary usedCannons)
        {
            foreach (object id in usedTraps ?? new object[0])
            {
                if (traps.ContainsKey(Convert.ToString(id)) && !AutochargeOn(AutoRepair, DateTimeOffset.UtcNow.ToUnixTimeSeconds())) traps[Convert.ToString(id)]["is_used"] = true;
            }
            foreach (System.Collections.DictionaryEntry left in usedCannons ?? new Dictionary<string, object>())
            {
                string id = Convert.ToString(left.Key);
                if (cannons.ContainsKey(id) && !AutochargeOn(AutoReload, DateTimeOffset.UtcNow.ToUnixTimeSeconds())) cannons[id]["amount"] = Math.Max(0, Math.Min(Convert.ToInt32(cannons[id]["amount"]), Convert.ToInt32(left.Value)));
            }
        }

        // An obstacle's removal ends: what it yields is credited and it is gone.
        public void RemoveObstacle(string userBuildingId)
        {
            foreach (object reward in ((System.Collections.IDictionary)obstacles[userBuildingId]["rewards"]).Values)
            {
                System.Collections.IDictionary item = (System.Collections.IDictionary)reward;
                Credit(Convert.ToString(item["itemId"]), Convert.ToInt32(item["amount"]));
            }
            RemoveBuilding(userBuildingId);
        }

        // Removes a building (sold, cancelled before it was built, or a removed obstacle) with all it kept.
        public void RemoveBuilding(string userBuildingId)
        {
            EndWorks(userBuildingId);
            buildings.Remove(userBuildingId);
            makers.Remove(userBuildingId);
            labors.Remove(userBuildingId);
            obstacles.Remove(userBuildingId);
            traps.Remove(userBuildingId);
            cannons.Remove(userBuildingId);
            directions.Remove(userBuildingId);
            foreach (Dictionary<string, int[]> cells in layouts.Values) cells.Remove(userBuildingId);
        }

        // The parts a building of this kind keeps beside it (the client's makers, labors, traps and cannons).
        void addParts(string userBuildingId, Building building, long now)
        {
            int category = building.Category;
            if (IsMakerCategory(category))
            {
                makers[userBuildingId] = new Dictionary<string, object> { { "amount", 0 }, { "start_at", now }, { "boostend_at", 0L } };
            }
            else if (category == CategoryLaborHouse)
            {
                SetLabor(userBuildingId, null, 0);
            }
            else if (category == CategoryTrap)
            {
                traps[userBuildingId] = new Dictionary<string, object> { { "is_used", false } };
            }
            if (Tables.Row("cannon", building.buildingId) != null)
            {
                cannons[userBuildingId] = new Dictionary<string, object> { { "amount", (int)Tables.Number("cannon", building.buildingId, "maxBullet") } };
            }
        }

        // The fields of some of the kept parts, by user building id, as the client reads them.
        public static Dictionary<string, object> Fields(Dictionary<string, Dictionary<string, object>> kept, IEnumerable<string> ids)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (string id in ids)
            {
                if (id != null && kept.ContainsKey(id)) reply[id] = kept[id];
            }
            return reply;
        }

        public Dictionary<string, object> BuildingsOf(IEnumerable<string> ids)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            foreach (string id in ids)
            {
                if (buildings.ContainsKey(id)) reply[id] = BuildingFields(buildings[id]);
            }
            return reply;
        }

        // A reward item's money (item table's "param" items), credited within capacity.
        public void Credit(string itemId, int amount)
        {
            Dictionary<string, object> item = Tables.Row("item", itemId);
            if (item == null || item["category"] as string != "param") return;
            string money = item["subCategory"] as string;
            if (money == "exp")
            {
                exp += amount;
                return;
            }
            SetMoney(money, Money(money) + amount);
        }
    }
}
