// Stand-in for the game server: the elements of the town's cannons (Player.Element.cs), set from a cannon's menu
// (HudBldgEventMenu.changeElement) or the main building's settings window (PoliticSettingWindow), paid in gran. Each
// call is taken when every cannon named may take the element and the player holds the gran, else answered 404; the
// reply gives the cannons named and the money held. The league's ready panel reads the cannons' elements.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The cannons named (ubid: one user building id, or a list of them) take the element attr.
        [Call("home/map/set_attribute")]
        Dictionary<string, object> homeMapSetAttribute(Player player, Dictionary<string, object> param)
        {
            long time = now();
            player.EndDueElements(time);
            List<string> ids = userBuildingIds(param["ubid"]);
            int attr = Convert.ToInt32(param["attr"]);
            Dictionary<string, int> attrs = new Dictionary<string, int>();
            foreach (string id in ids) attrs[id] = attr;
            return setElements(player, attrs, time);
        }

        // The cannons whose element ran out, with the element each held, and what renewing them all costs.
        [Call("home/map/get_arrtibute_list")]
        Dictionary<string, object> homeMapGetAttributeList(Player player, Dictionary<string, object> param)
        {
            long time = now();
            player.EndDueElements(time);
            Dictionary<string, object> list = new Dictionary<string, object>();
            int totalCost = 0;
            foreach (KeyValuePair<string, int> last in player.lastElements)
            {
                if (!player.TakesElement(last.Key)) continue;
                list[last.Key] = new Dictionary<string, object> { { "attr", last.Value } };
                totalCost += Math.Max(0, player.ElementCost(last.Key, last.Value, time));
            }
            return new Dictionary<string, object>
            {
                { "list", list },
                { "info", new Dictionary<string, object> { { "totalCost", totalCost }, { "cnt", list.Count } } },
            };
        }

        // The cannons' elements as the league's ready panel (MiniRankingReadyPanel) marks them on the league's layout: each
        // cannon's element held now with its end, and the one it held last once its time ran out (end_at 0).
        [Call("home/map/get_league_arrtibute_list")]
        Dictionary<string, object> homeMapGetLeagueAttributeList(Player player, Dictionary<string, object> param)
        {
            player.EndDueElements(now());
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (KeyValuePair<string, int> last in player.lastElements) list[last.Key] = new Dictionary<string, object> { { "attr", last.Value }, { "end_at", 0L } };
            foreach (string id in player.cannons.Keys)
            {
                if (player.ElementOf(id) != 0) list[id] = new Dictionary<string, object> { { "attr", player.ElementOf(id) }, { "end_at", player.cannons[id]["end_at"] } };
            }
            return new Dictionary<string, object> { { "list", list } };
        }

        // The cannons named (ubid: a list) take again the element that ran out.
        [Call("home/map/set_attribute_time_extention")]
        Dictionary<string, object> homeMapSetAttributeTimeExtention(Player player, Dictionary<string, object> param)
        {
            long time = now();
            player.EndDueElements(time);
            Dictionary<string, int> attrs = new Dictionary<string, int>();
            foreach (string id in userBuildingIds(param["ubid"]))
            {
                int last;
                if (!player.lastElements.TryGetValue(id, out last)) return null;
                attrs[id] = last;
            }
            return setElements(player, attrs, time);
        }

        static List<string> userBuildingIds(object ubid)
        {
            List<string> ids = new List<string>();
            if (ubid is IList) foreach (object id in (IList)ubid) ids.Add(Convert.ToString(id));
            else if (ubid != null) ids.Add(Convert.ToString(ubid));
            return ids;
        }

        static Dictionary<string, object> setElements(Player player, Dictionary<string, int> attrs, long time)
        {
            int cost = 0;
            foreach (KeyValuePair<string, int> element in attrs)
            {
                int each = player.TakesElement(element.Key) ? player.ElementCost(element.Key, element.Value, time) : -1;
                if (each < 0) return null;
                cost += each;
            }
            if (attrs.Count == 0 || !player.Pay("gran", cost)) return null;
            foreach (KeyValuePair<string, int> element in attrs) player.SetElement(element.Key, element.Value, time);
            return new Dictionary<string, object> { { "cannons", Player.Fields(player.cannons, attrs.Keys) }, { "resources", player.Wallets() } };
        }
    }
}
