// Stand-in for the game server: the town (home map) group's calls, answered from the player's town
// (Player.Town.cs). Places are town-grid cells, as the client sends and checks them.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The whole town (PoliticMap.loadFromPlayerMap), each building with its cells on the other layouts
        // (Player.Layout.cs), with the resources and profile the client reads beside it.
        [Call("home/map/get_all")]
        Dictionary<string, object> homeMapGetAll(Player player, Dictionary<string, object> param)
        {
            player.FinishDueWorks(now());
            player.EndDueElements(now());
            Dictionary<string, object> town = new Dictionary<string, object>
            {
                { "profile", player.Profile() },
                { "resources", player.Resources() },
                { "buildings", player.BuildingsOnLayouts() },
                { "makers", player.makers },
                { "labors", player.labors },
                { "obstacles", player.obstacles },
                { "traps", player.traps },
                { "cannons", player.cannons },
                { "defense_monster", player.defenseMonsters },
                { "guild", guildBankOfTown(player, param != null) },
            };
            // The main building's grade rewards and the seasonal obstacle's are the own town's (not a visited one's).
            if (param != null) { town["cslv_rewards"] = nestRewards(player, 0); town["rewards"] = seasonalRewards(player); }
            return town;
        }

        // The village hero's present is taken (PoliticLabor_Hero, a tap on the hero once it is due): what it brings
        // (Player.HeroPresent) is credited and the next comes a day later; a tap before it is due gives nothing. The reply
        // tells the next one's time, what was given ("rewards"), the money and experience held (no "items": the client
        // reads that key as its whole item bag, which the present leaves as it is).
        [Call("home/map/check_reward")]
        Dictionary<string, object> homeMapCheckReward(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> given = new Dictionary<string, object>();
            if (player.heroPresentAt <= now())
            {
                foreach (KeyValuePair<string, object> item in (Dictionary<string, object>)player.HeroPresent()["items"])
                {
                    Dictionary<string, object> row = (Dictionary<string, object>)item.Value;
                    player.Credit((string)row["itemId"], Convert.ToInt32(row["amount"]));
                    given[item.Key] = new Dictionary<string, object> { { "itemId", row["itemId"] }, { "amount", row["amount"] }, { "is_new", 0 } };
                }
                player.heroPresentAt = now() + Player.HeroPresentSeconds;
            }
            Dictionary<string, object> reply = new Dictionary<string, object> { { "next_time", player.heroPresentAt } };
            reply["rewards"] = given;
            reply["resources"] = player.Wallets();
            reply["profile"] = new Dictionary<string, object> { { "exp", player.exp } };
            return reply;
        }

        // Obstacles grow on the town-grid cells the client picked (EditStateInit's ObstacleAdder): each an obstacle
        // building of the building table at its highest grade. The reply holds the new ones and the time they grew at.
        [Call("home/map/update_obstacles")]
        Dictionary<string, object> homeMapUpdateObstacles(Player player, Dictionary<string, object> param)
        {
            string obstacleId = null;
            List<string> ids = new List<string>(Tables.Rows("building").Keys);
            ids.Sort(StringComparer.Ordinal);
            foreach (string id in ids)
            {
                int category = (int)Tables.Number("building", id, "categoryId");
                if (category == Player.CategoryObstacle || category == Player.CategoryObstacleNoLawn)
                {
                    obstacleId = id;
                    break;
                }
            }
            Dictionary<string, object> added = new Dictionary<string, object>();
            System.Collections.IList cells = param.ContainsKey("obstacles") ? param["obstacles"] as System.Collections.IList : null;
            if (obstacleId != null && cells != null)
            {
                foreach (object cell in cells)
                {
                    System.Collections.IDictionary pos = cell as System.Collections.IDictionary;
                    if (pos == null) continue;
                    string userBuildingId = player.addBuilding(obstacleId, (int)Tables.Number("building", obstacleId, "maxGrade"), Convert.ToInt32(pos["x"]), Convert.ToInt32(pos["y"]));
                    added[userBuildingId] = Player.BuildingFields(player.buildings[userBuildingId]);
                }
            }
            player.buildObstacleAt = now();
            return new Dictionary<string, object>
            {
                { "buildings", added },
                { "profile", new Dictionary<string, object> { { "buildObstacleAt", player.buildObstacleAt } } },
            };
        }
    }
}
