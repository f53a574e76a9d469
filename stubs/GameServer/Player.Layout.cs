// Stand-in for the game server: the player's layouts of its town (the layout select's maps, ids as the client numbers
// them: 1 to 3 the own town's, 11 to 13 the guild battle's, 21 the league's). The layout shown (currentMap) is the
// buildings' own cells (x, y); each other layout is kept once the player first saves or copies one onto it, with its
// buildings' cells. The current guild battle layout, each layout's comment and the time it was last saved.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public partial class Player
    {
        // The cells the client keeps a building at that clashes with an obstacle or waits in a layout's inventory, off
        // the town (PoliticBuilding.ConflictPosition_g, InventoryPosition_g), as it sends them.
        public const int ConflictCell = 254;
        public const int InventoryCell = 255;
        // The layout ids the client knows (PoliticMapEdit.getMapIdToArrayId).
        public static readonly int[] LayoutIds = { 1, 2, 3, 11, 12, 13, 21 };

        // The layouts other than the one shown: layout id -> {user building id: its town-grid cell {x, y}}.
        public readonly Dictionary<int, Dictionary<string, int[]>> layouts = new Dictionary<int, Dictionary<string, int[]>>();
        // The guild battle's layout (0: none yet).
        public int currentGuildMap;
        public readonly Dictionary<int, string> layoutComments = new Dictionary<int, string>();
        // Unix seconds each layout was last saved or copied onto.
        public readonly Dictionary<int, long> layoutSavedAt = new Dictionary<int, long>();

        // Obstacles stand alike on every layout (the client moves none between layouts).
        static bool onLayouts(Building building)
        {
            return building.Category != CategoryObstacle && building.Category != CategoryObstacleNoLawn;
        }

        public bool KeepsLayout(int layout)
        {
            return layout == currentMap || layouts.ContainsKey(layout);
        }

        // A building's cell on a kept layout: the one shown holds its x and y; another that holds none of it (built
        // since) keeps it in its inventory.
        public int[] CellOn(int layout, string userBuildingId)
        {
            if (layout == currentMap) return new[] { buildings[userBuildingId].x, buildings[userBuildingId].y };
            int[] cell;
            return layouts[layout].TryGetValue(userBuildingId, out cell) ? cell : new[] { InventoryCell, InventoryCell };
        }

        public void Place(int layout, string userBuildingId, int x, int y)
        {
            if (layout == currentMap)
            {
                buildings[userBuildingId].x = x;
                buildings[userBuildingId].y = y;
                return;
            }
            if (!layouts.ContainsKey(layout)) layouts[layout] = new Dictionary<string, int[]>();
            layouts[layout][userBuildingId] = new[] { x, y };
        }

        // Every building's cell of one kept layout put on another, which is kept from then on.
        public void CopyLayout(int from, int to, long at)
        {
            foreach (KeyValuePair<string, Building> b in buildings)
            {
                if (!onLayouts(b.Value)) continue;
                int[] cell = CellOn(from, b.Key);
                Place(to, b.Key, cell[0], cell[1]);
            }
            layoutSavedAt[to] = at;
        }

        // Another player's kept layout put on one of this player's (kept from then on): each building takes the cell of
        // the other's building of the same kind (paired in user building id order); one the other has no pair for waits
        // in the layout's inventory. The cells given, by user building id.
        public Dictionary<string, int[]> CopyLayoutFrom(Player source, int from, int to, long at)
        {
            Dictionary<string, Queue<string>> theirs = new Dictionary<string, Queue<string>>();
            List<string> ids = new List<string>(source.buildings.Keys);
            ids.Sort(StringComparer.Ordinal);
            foreach (string id in ids)
            {
                if (!onLayouts(source.buildings[id])) continue;
                string kind = source.buildings[id].buildingId;
                if (!theirs.ContainsKey(kind)) theirs[kind] = new Queue<string>();
                theirs[kind].Enqueue(id);
            }
            Dictionary<string, int[]> given = new Dictionary<string, int[]>();
            ids = new List<string>(buildings.Keys);
            ids.Sort(StringComparer.Ordinal);
            foreach (string id in ids)
            {
                if (!onLayouts(buildings[id])) continue;
                Queue<string> pairs;
                int[] cell = theirs.TryGetValue(buildings[id].buildingId, out pairs) && pairs.Count > 0 ? source.CellOn(from, pairs.Dequeue()) : new[] { InventoryCell, InventoryCell };
                Place(to, id, cell[0], cell[1]);
                given[id] = cell;
            }
            layoutSavedAt[to] = at;
            return given;
        }

        // Each building is placed on the kept layout in the town (none waits in its inventory or clashes).
        public bool PlacedInTown(int layout)
        {
            foreach (KeyValuePair<string, Building> b in buildings)
            {
                if (onLayouts(b.Value) && CellOn(layout, b.Key)[0] >= ConflictCell) return false;
            }
            return true;
        }

        // The town shows another of its kept layouts, placed in the town; the one shown so far is kept beside the
        // others.
        public bool ShowLayout(int layout)
        {
            if (layout == currentMap) return true;
            if (!layouts.ContainsKey(layout) || !PlacedInTown(layout)) return false;
            Dictionary<string, int[]> shown = new Dictionary<string, int[]>();
            foreach (KeyValuePair<string, Building> b in buildings)
            {
                if (!onLayouts(b.Value)) continue;
                shown[b.Key] = new[] { b.Value.x, b.Value.y };
                int[] cell = layouts[layout][b.Key];
                b.Value.x = cell[0];
                b.Value.y = cell[1];
            }
            layouts.Remove(layout);
            layouts[currentMap] = shown;
            currentMap = layout;
            return true;
        }

        // The buildings as the town's read answers them: each (but an obstacle) with its cells on the other kept
        // layouts, {"layouts": {layout id: {x, y}}}.
        public Dictionary<string, object> BuildingsOnLayouts()
        {
            Dictionary<string, object> reply = Buildings();
            foreach (KeyValuePair<string, Building> b in buildings)
            {
                if (!onLayouts(b.Value)) continue;
                Dictionary<string, object> cells = new Dictionary<string, object>();
                foreach (int layout in layouts.Keys)
                {
                    int[] cell = CellOn(layout, b.Key);
                    cells[layout.ToString()] = new Dictionary<string, object> { { "x", cell[0] }, { "y", cell[1] } };
                }
                ((Dictionary<string, object>)reply[b.Key])["layouts"] = cells;
            }
            return reply;
        }

        // Each layout's comment and last save time that the player has given it:
        // {layout id: {comment, last_save_time}}.
        public Dictionary<string, object> LayoutInfo()
        {
            Dictionary<string, object> info = new Dictionary<string, object>();
            HashSet<int> given = new HashSet<int>(layoutComments.Keys);
            given.UnionWith(layoutSavedAt.Keys);
            foreach (int layout in given)
            {
                string comment;
                long savedAt;
                info[layout.ToString()] = new Dictionary<string, object>
                {
                    { "comment", layoutComments.TryGetValue(layout, out comment) ? comment : string.Empty },
                    { "last_save_time", layoutSavedAt.TryGetValue(layout, out savedAt) ? savedAt : -1L },
                };
            }
            return info;
        }
    }
}
