// Stand-in for the game server: the layouts of the own town (the HUD's layout select, MapLayoutSelectView, and the
// layout edit it opens), kept in the player's layouts (Player.Layout.cs): their comments and save times, a copy of one
// onto another, a layout's buildings moved, and which own-town and guild battle layout is current. Each call is taken
// when the player's state allows it, else answered 404. Places are town-grid cells as the client sends them.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The longest comment a layout takes (the client's input window's length); a longer one answers result 1.
        const int layoutCommentLength_g = 12;

        static bool isLayout(int layout)
        {
            return Array.IndexOf(Player.LayoutIds, layout) >= 0;
        }

        [Call("home/map/get_layout_info_all")]
        Dictionary<string, object> homeMapGetLayoutInfoAll(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "info", player.LayoutInfo() } };
        }

        [Call("home/map/set_comment")]
        Dictionary<string, object> homeMapSetComment(Player player, Dictionary<string, object> param)
        {
            int layout = number(param, "manage_id");
            string comment = text(param, "comment") ?? string.Empty;
            if (!isLayout(layout)) return null;
            if (comment.Length > layoutCommentLength_g) return new Dictionary<string, object> { { "result", 1 } };
            player.layoutComments[layout] = comment;
            return new Dictionary<string, object> { { "result", 0 } };
        }

        // A kept layout copied onto another; onto the town shown only one whose buildings are all placed in the town.
        [Call("home/map/copy_layout")]
        Dictionary<string, object> homeMapCopyLayout(Player player, Dictionary<string, object> param)
        {
            int from = number(param, "src_id");
            int to = number(param, "dst_id");
            if (from == to || !isLayout(to) || !isLayout(from) || !player.KeepsLayout(from)) return null;
            if (to == player.currentMap && !player.PlacedInTown(from)) return null;
            player.CopyLayout(from, to, now());
            return new Dictionary<string, object>();
        }

        // A guild member's town layout (target_map_type 0: the town shown, 1: its guild battle layout) copied onto a
        // layout of the player's own not in use (the view's copy button, MapLayoutSelectView's CopyFromGuildMember). The
        // reply gives the player's buildings their cells there (one with no building of its kind there waits in the
        // inventory) and no cannon facings (the server keeps a cannon's facing on the town shown only).
        [Call("home/map/copy_layout_from_user")]
        Dictionary<string, object> homeMapCopyLayoutFromUser(Player player, Dictionary<string, object> param)
        {
            Player member = FindPlayer(Convert.ToString(param["target_user_id"]));
            int to = number(param, "dst_id");
            if (member == null || !player.IsGuildMemberOf(member) || !isLayout(to) || to == player.currentMap || to == player.currentGuildMap) return null;
            int from = number(param, "target_map_type") == 1 ? member.currentGuildMap : member.currentMap;
            if (from == 0) return null;
            Dictionary<string, object> cells = new Dictionary<string, object>();
            foreach (KeyValuePair<string, int[]> cell in player.CopyLayoutFrom(member, from, to, now()))
            {
                cells[cell.Key] = new Dictionary<string, object> { { "x", cell.Value[0] }, { "y", cell.Value[1] } };
            }
            return new Dictionary<string, object>
            {
                { "buildings", new Dictionary<string, object> { { "buildings", cells } } },
                { "cannons", new Dictionary<string, object>() },
            };
        }

        // The buildings' cells on a layout not shown, as the layout edit saves them (save_mode 1: some wait in its
        // inventory, at the client's inventory cell).
        [Call("home/map/move_sub")]
        Dictionary<string, object> homeMapMoveSub(Player player, Dictionary<string, object> param)
        {
            int layout = number(param, "manage_id");
            if (!isLayout(layout) || layout == player.currentMap) return null;
            return moveOnLayout(player, layout, param);
        }

        [Call("home/map/move_guild_map")]
        Dictionary<string, object> homeMapMoveGuildMap(Player player, Dictionary<string, object> param)
        {
            if (player.currentGuildMap == 0) return null;
            return moveOnLayout(player, player.currentGuildMap, param);
        }

        static Dictionary<string, object> moveOnLayout(Player player, int layout, Dictionary<string, object> param)
        {
            object list = param.ContainsKey("buildings") ? param["buildings"] : null;
            List<System.Collections.IDictionary> moves = new List<System.Collections.IDictionary>(entries(list));
            foreach (System.Collections.IDictionary entry in moves)
            {
                if (!player.buildings.ContainsKey(Convert.ToString(entry["ubid"]))) return null;
            }
            foreach (System.Collections.IDictionary entry in moves)
            {
                string ubid = Convert.ToString(entry["ubid"]);
                player.Place(layout, ubid, Convert.ToInt32(entry["x"]), Convert.ToInt32(entry["y"]));
            }
            player.layoutSavedAt[layout] = now();
            return new Dictionary<string, object>();
        }

        // The town shows another own-town layout (ids below 10, the ones that hold the obstacles).
        [Call("home/map/set_current_map")]
        Dictionary<string, object> homeMapSetCurrentMap(Player player, Dictionary<string, object> param)
        {
            int layout = number(param, "manage_id");
            if (!isLayout(layout) || layout >= 10 || !player.ShowLayout(layout)) return null;
            return new Dictionary<string, object> { { "result_code", 0 } };
        }

        // The guild battle's layout: a kept one of 11 to 13, each building placed on it in the town.
        [Call("home/map/set_current_guild_map")]
        Dictionary<string, object> homeMapSetCurrentGuildMap(Player player, Dictionary<string, object> param)
        {
            int layout = number(param, "manage_id");
            if (!isLayout(layout) || layout < 10 || layout == 21) return null;
            if (!player.layouts.ContainsKey(layout) || !player.PlacedInTown(layout)) return null;
            player.currentGuildMap = layout;
            return new Dictionary<string, object> { { "result_code", 0 } };
        }
    }
}
