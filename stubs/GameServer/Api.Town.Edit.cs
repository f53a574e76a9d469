// Stand-in for the game server: the calls of editing the own town (home/map/build, move, upgrade, finish, cancel,
// boost, harvest, sell, obstacles' removal, traps and cannons, and the tutorial's build and upgrade), each taken when
// the player's state allows it (else 404), kept in the player's town (Player.Town.cs, Player.Edit.cs) and answered
// with what the client reads and checks of it (WebApiCheck's checkers): resources, buildings {x, y, buildup_at},
// makers, labors, traps, cannons, removed buildings, rewards, profile.exp. Places are town-grid cells as the client
// sends them; times are the client's action_time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        static long actionTime(Dictionary<string, object> param)
        {
            return param.ContainsKey("action_time") ? Convert.ToInt64(param["action_time"]) : now();
        }

        static string text(Dictionary<string, object> param, string key)
        {
            return param.ContainsKey(key) && param[key] != null ? Convert.ToString(param[key]) : null;
        }

        static int number(Dictionary<string, object> param, string key)
        {
            return param.ContainsKey(key) && param[key] != null ? Convert.ToInt32(param[key]) : 0;
        }

        static IEnumerable<IDictionary> entries(object list)
        {
            IEnumerable items = list as IEnumerable;
            if (items == null) yield break;
            foreach (object item in items)
            {
                IDictionary entry = item as IDictionary;
                if (entry != null) yield return entry;
            }
        }

        static IEnumerable<string> ids(object list)
        {
            IEnumerable items = list as IEnumerable;
            if (items == null || list is string) yield break;
            foreach (object item in items) yield return Convert.ToString(item);
        }

        // The reply of works on buildings: the resources and the buildings, makers and labors they changed.
        static Dictionary<string, object> worksReply(Player player, ICollection<string> changed, ICollection<string> laborIds)
        {
            return new Dictionary<string, object>
            {
                { "resources", player.Wallets() },
                { "buildings", player.BuildingsOf(changed) },
                { "makers", Player.Fields(player.makers, changed) },
                { "labors", Player.Fields(player.labors, laborIds) },
                { "profile", new Dictionary<string, object> { { "exp", player.exp } } },
                { "rewards", new List<object>() },
            };
        }

        // New buildings at grade 0, each on its cell, their first grade's works started (at once done when they take
        // no time), with the labor the client sent.
        [Call("home/map/build")]
        Dictionary<string, object> homeMapBuild(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            List<string> built = new List<string>();
            List<string> laborIds = new List<string>();
            foreach (IDictionary entry in entries(param.ContainsKey("buildings") ? param["buildings"] : null))
            {
                string ubid = Convert.ToString(entry["ubid"]);
                string buildingId = Player.BuildingIdOf(ubid);
                if (player.buildings.ContainsKey(ubid) || Tables.Row("building", buildingId) == null) return null;
                string gradeId = Player.GradeId(buildingId, 1);
                KeyValuePair<string, int> cost = Player.Cost(gradeId);
                if (player.Money(cost.Key) < cost.Value) return null;
                string added = player.addBuilding(buildingId, 0, Convert.ToInt32(entry["x"]), Convert.ToInt32(entry["y"]));
                if (added != ubid)
                {
                    player.RemoveBuilding(added);
                    return null;
                }
                string laborId = entry.Contains("labor_id") && entry["labor_id"] != null ? Convert.ToString(entry["labor_id"]) : null;
                player.StartWorks(ubid, gradeId, laborId, at);
                if (Player.TimeCost(gradeId) == 0) player.FinishWorks(ubid, at);
                built.Add(ubid);
                if (laborId != null) laborIds.Add(laborId);
                player.Played(Player.PlayEdit);
            }
            return worksReply(player, built, laborIds);
        }

        [Call("tutorial/build")]
        Dictionary<string, object> tutorialBuild(Player player, Dictionary<string, object> param)
        {
            return homeMapBuild(player, param);
        }

        // Buildings put on other cells.
        [Call("home/map/move")]
        Dictionary<string, object> homeMapMove(Player player, Dictionary<string, object> param)
        {
            List<string> moved = new List<string>();
            foreach (IDictionary entry in entries(param.ContainsKey("buildings") ? param["buildings"] : null))
            {
                string ubid = Convert.ToString(entry["ubid"]);
                if (!player.buildings.ContainsKey(ubid)) return null;
                player.buildings[ubid].x = Convert.ToInt32(entry["x"]);
                player.buildings[ubid].y = Convert.ToInt32(entry["y"]);
                moved.Add(ubid);
            }
            return new Dictionary<string, object> { { "buildings", player.BuildingsOf(moved) } };
        }

        // A fixed cannon's facing.
        [Call("home/map/set_direction")]
        Dictionary<string, object> homeMapSetDirection(Player player, Dictionary<string, object> param)
        {
            string ubid = text(param, "ubid");
            if (ubid == null || !player.buildings.ContainsKey(ubid)) return null;
            player.directions[ubid] = number(param, "direction");
            return new Dictionary<string, object>();
        }

        // Works to the next grade (paid from its grade row), with the labor the client sent; done at once when they
        // take no time.
        [Call("home/map/upgrade")]
        Dictionary<string, object> homeMapUpgrade(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            if (!canStartWorks(player, ubid, at)) return null;
            Player.Building b = player.buildings[ubid];
            string gradeId = Player.GradeId(b.buildingId, b.grade + 1);
            if (Tables.Row("building_grade", gradeId) == null) return null;
            string laborId = text(param, "labor_id");
            if (!player.StartWorks(ubid, gradeId, laborId, at)) return null;
            if (Player.TimeCost(gradeId) == 0) player.FinishWorks(ubid, at);
            player.Played(Player.PlayEdit);
            return worksReply(player, new[] { ubid }, laborId != null ? new[] { laborId } : new string[0]);
        }

        [Call("tutorial/upgrade")]
        Dictionary<string, object> tutorialUpgrade(Player player, Dictionary<string, object> param)
        {
            return homeMapUpgrade(player, param);
        }

        // Works to the next grade on several buildings at once, without labor.
        [Call("home/map/multi_upgrade")]
        Dictionary<string, object> homeMapMultiUpgrade(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            List<string> upgraded = new List<string>(ids(param.ContainsKey("ubids") ? param["ubids"] : null));
            foreach (string ubid in upgraded)
            {
                if (!canStartWorks(player, ubid, at)) return null;
                Player.Building b = player.buildings[ubid];
                string gradeId = Player.GradeId(b.buildingId, b.grade + 1);
                if (Tables.Row("building_grade", gradeId) == null || !player.StartWorks(ubid, gradeId, null, at)) return null;
                if (Player.TimeCost(gradeId) == 0) player.FinishWorks(ubid, at);
                player.Played(Player.PlayEdit);
            }
            return worksReply(player, upgraded, new string[0]);
        }

        static bool canStartWorks(Player player, string ubid, long at)
        {
            return ubid != null && player.buildings.ContainsKey(ubid) && !player.works.Contains(ubid);
        }


        // Running works stopped: their cost paid back, a building not yet built removed.
        [Call("home/map/cancel_upgrade")]
        Dictionary<string, object> homeMapCancelUpgrade(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            if (ubid == null || !player.works.Contains(ubid) || player.buildings[ubid].buildupAt <= at) return null;
            Player.Building b = player.buildings[ubid];
            KeyValuePair<string, int> cost = Player.Cost(Player.GradeId(b.buildingId, b.grade + 1));
            player.SetMoney(cost.Key, player.Money(cost.Key) + cost.Value);
            string laborId = player.EndWorks(ubid);
            string[] laborIds = laborId != null ? new[] { laborId } : new string[0];
            if (b.grade == 0)
            {
                player.RemoveBuilding(ubid);
                Dictionary<string, object> removed = worksReply(player, new string[0], laborIds);
                removed["removed_buildings"] = new Dictionary<string, object> { { "0", ubid } };
                return removed;
            }
            b.buildupAt = at;
            if (player.makers.ContainsKey(ubid)) player.makers[ubid]["start_at"] = at;
            return worksReply(player, new[] { ubid }, laborIds);
        }

        // Works ended: by their time, or at once for the gems the client paid.
        [Call("home/map/finish_upgrade")]
        Dictionary<string, object> homeMapFinishUpgrade(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            int useGem = number(param, "use_gem");
            if (ubid == null || !player.works.Contains(ubid) || player.obstacles.ContainsKey(ubid) && player.buildings[ubid].grade > 0) return null;
            Player.Building b = player.buildings[ubid];
            if (useGem <= 0 && at < b.buildupAt) return null;
            if (!player.Pay("gem", useGem)) return null;
            string laborId = player.FinishWorks(ubid, at);
            return worksReply(player, new[] { ubid }, laborId != null ? new[] { laborId } : new string[0]);
        }

        [Call("tutorial/finish_upgrade")]
        Dictionary<string, object> tutorialFinishUpgrade(Player player, Dictionary<string, object> param)
        {
            return homeMapFinishUpgrade(player, param);
        }

        // A maker's boost (its grade row's gem cost and hours): the money made so far is kept, then it makes faster.
        static bool boost(Player player, string ubid, long at)
        {
            if (ubid == null || !player.makers.ContainsKey(ubid)) return false;
            Player.Building b = player.buildings[ubid];
            Dictionary<string, object> maker = player.makers[ubid];
            if (Convert.ToInt64(maker["boostend_at"]) > at || player.works.Contains(ubid)) return false;
            if (!player.Pay("gem", (int)Tables.Number("building_grade", b.GradeId, "boostCost"))) return false;
            maker["amount"] = player.MakerAmount(ubid, at);
            maker["start_at"] = at;
            maker["boostend_at"] = at + (long)Tables.Number("building_grade", b.GradeId, "boostHours") * 3600;
            return true;
        }

        [Call("home/map/boost")]
        Dictionary<string, object> homeMapBoost(Player player, Dictionary<string, object> param)
        {
            string ubid = text(param, "ubid");
            if (!boost(player, ubid, actionTime(param))) return null;
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "makers", Player.Fields(player.makers, new[] { ubid }) } };
        }

        [Call("home/map/multi_boost")]
        Dictionary<string, object> homeMapMultiBoost(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            List<string> boosted = new List<string>(ids(param.ContainsKey("ubids") ? param["ubids"] : null));
            foreach (string ubid in boosted)
            {
                if (!boost(player, ubid, at)) return null;
            }
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "makers", Player.Fields(player.makers, boosted) } };
        }

        // A maker's money taken into the player's storage: what the client took (harvest) and left (remain), within
        // what the maker holds (the client counts what it made on its own clock, which each reply sets back to the
        // server's whole second).
        [Call("home/map/harvest")]
        Dictionary<string, object> homeMapHarvest(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            int remain = number(param, "remain");
            int harvest = number(param, "harvest");
            if (ubid == null || !player.makers.ContainsKey(ubid) || harvest < 0 || remain < 0) return null;
            Player.Building b = player.buildings[ubid];
            if (harvest + remain > (int)Tables.Number("building_grade", b.GradeId, "resourceCapacity")) return null;
            string money = b.Category == Player.CategoryGoldMaker ? "gold" : b.Category == Player.CategoryManaMaker ? "mana" : "gran";
            player.SetMoney(money, player.Money(money) + harvest);
            player.makers[ubid]["amount"] = remain;
            player.makers[ubid]["start_at"] = at;
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "makers", Player.Fields(player.makers, new[] { ubid }) } };
        }

        // A charm sold for half its grade's cost.
        [Call("home/map/sell")]
        Dictionary<string, object> homeMapSell(Player player, Dictionary<string, object> param)
        {
            string ubid = text(param, "ubid");
            if (ubid == null || !player.buildings.ContainsKey(ubid) || player.buildings[ubid].Category != Player.CategoryCharm) return null;
            KeyValuePair<string, int> cost = Player.Cost(player.buildings[ubid].GradeId);
            player.SetMoney(cost.Key, player.Money(cost.Key) + cost.Value / 2);
            player.RemoveBuilding(ubid);
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "removed_buildings", new Dictionary<string, object> { { "0", ubid } } } };
        }

        // An obstacle's removal started (paid from its own grade row), with the labor the client sent; the reply holds
        // what it yields.
        [Call("home/map/remove_start_obstacle")]
        Dictionary<string, object> homeMapRemoveStartObstacle(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            if (!canStartWorks(player, ubid, at) || !player.obstacles.ContainsKey(ubid)) return null;
            string laborId = text(param, "labor_id");
            if (!player.StartWorks(ubid, player.buildings[ubid].GradeId, laborId, at)) return null;
            Dictionary<string, object> reply = worksReply(player, new[] { ubid }, laborId != null ? new[] { laborId } : new string[0]);
            reply["rewards"] = player.obstacles[ubid]["rewards"];
            return reply;
        }

        [Call("home/map/remove_cancel_obstacle")]
        Dictionary<string, object> homeMapRemoveCancelObstacle(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            if (ubid == null || !player.obstacles.ContainsKey(ubid) || !player.works.Contains(ubid) || player.buildings[ubid].buildupAt <= at) return null;
            Player.Building b = player.buildings[ubid];
            KeyValuePair<string, int> cost = Player.Cost(b.GradeId);
            player.SetMoney(cost.Key, player.Money(cost.Key) + cost.Value);
            b.buildupAt = at;
            string laborId = player.EndWorks(ubid);
            return worksReply(player, new[] { ubid }, laborId != null ? new[] { laborId } : new string[0]);
        }

        // An obstacle's removal ended (by its time, or at once for gems): it is gone and what it yields credited.
        Dictionary<string, object> removeObstacle(Player player, Dictionary<string, object> param)
        {
            long at = actionTime(param);
            string ubid = text(param, "ubid");
            int useGem = number(param, "use_gem");
            if (ubid == null || !player.obstacles.ContainsKey(ubid) || !player.works.Contains(ubid)) return null;
            if (useGem <= 0 && at < player.buildings[ubid].buildupAt) return null;
            if (!player.Pay("gem", useGem)) return null;
            string laborId = player.LaborOf(ubid);
            player.RemoveObstacle(ubid);
            Dictionary<string, object> reply = worksReply(player, new string[0], laborId != null ? new[] { laborId } : new string[0]);
            reply["removed_buildings"] = new Dictionary<string, object> { { "0", ubid } };
            return reply;
        }

        [Call("home/map/remove_end_obstacle")]
        Dictionary<string, object> homeMapRemoveEndObstacle(Player player, Dictionary<string, object> param)
        {
            return removeObstacle(player, param);
        }

        [Call("home/map/remove_finish_obstacle")]
        Dictionary<string, object> homeMapRemoveFinishObstacle(Player player, Dictionary<string, object> param)
        {
            return removeObstacle(player, param);
        }

        // A used trap repaired for its repair cost (the trap table's base cost, and its step a grade above 1), in its
        // first grade's money.
        static bool repairTrap(Player player, string ubid)
        {
            if (ubid == null || !player.traps.ContainsKey(ubid) || !true.Equals(player.traps[ubid]["is_used"])) return false;
            Player.Building b = player.buildings[ubid];
            int cost = (int)Tables.Number("trap", b.buildingId, "repairBaseCostAmount") + (int)Tables.Number("trap", b.buildingId, "repairUpCostAmount") * (b.grade - 1);
            if (!player.Pay(Player.Cost(Player.GradeId(b.buildingId, 1)).Key, cost)) return false;
            player.traps[ubid]["is_used"] = false;
            return true;
        }

        [Call("home/map/repair_trap")]
        Dictionary<string, object> homeMapRepairTrap(Player player, Dictionary<string, object> param)
        {
            string ubid = text(param, "ubid");
            if (!repairTrap(player, ubid)) return null;
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "traps", Player.Fields(player.traps, new[] { ubid }) } };
        }

        [Call("home/map/repair_trap_all")]
        Dictionary<string, object> homeMapRepairTrapAll(Player player, Dictionary<string, object> param)
        {
            List<string> used = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, object>> trap in player.traps)
            {
                if (true.Equals(trap.Value["is_used"])) used.Add(trap.Key);
            }
            foreach (string ubid in used)
            {
                if (!repairTrap(player, ubid)) return null;
            }
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "traps", Player.Fields(player.traps, player.traps.Keys) } };
        }

        // A cannon filled with bullets, each for the cannon table's charge cost (its base, and its step a grade above 1).
        static bool chargeCannon(Player player, string ubid)
        {
            if (ubid == null || !player.cannons.ContainsKey(ubid)) return false;
            Player.Building b = player.buildings[ubid];
            int max = (int)Tables.Number("cannon", b.buildingId, "maxBullet");
            int each = (int)Tables.Number("cannon", b.buildingId, "chargeBaseCost") + (int)Tables.Number("cannon", b.buildingId, "chargeCoff") * (b.grade - 1);
            if (!player.Pay("gold", (max - Convert.ToInt32(player.cannons[ubid]["amount"])) * each)) return false;
            player.cannons[ubid]["amount"] = max;
            return true;
        }

        [Call("home/map/charge_cannon")]
        Dictionary<string, object> homeMapChargeCannon(Player player, Dictionary<string, object> param)
        {
            string ubid = text(param, "ubid");
            if (!chargeCannon(player, ubid)) return null;
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "cannons", Player.Fields(player.cannons, new[] { ubid }) } };
        }

        [Call("home/map/charge_cannon_all")]
        Dictionary<string, object> homeMapChargeCannonAll(Player player, Dictionary<string, object> param)
        {
            foreach (string ubid in new List<string>(player.cannons.Keys))
            {
                if (!chargeCannon(player, ubid)) return null;
            }
            return new Dictionary<string, object> { { "resources", player.Wallets() }, { "cannons", Player.Fields(player.cannons, player.cannons.Keys) } };
        }
    }
}
