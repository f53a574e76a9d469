// Stand-in for the game server: the story insert event calls, answered from the player's read events
// (Player.InsertEvent.cs) and the insert_event_group table.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // The groups the player has not read to the end, by the table's type ("login", "quest"), as the client asks
        // for them ("sr" 2): under "-1" the ids of the groups nothing of is read, joined by '|'; each begun group under
        // its id with the index of its last event read.
        [Call("insert_event/get_unread_group_list")]
        Dictionary<string, object> insertEventGetUnreadGroupList(Player player, Dictionary<string, object> param)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> row in Tables.Rows("insert_event_group"))
            {
                int read;
                if (!player.insertEventRead.TryGetValue(row.Key, out read)) read = -1;
                if (read + 1 >= insertEventIds(row.Key).Count) continue;
                string type = (string)((Dictionary<string, object>)row.Value)["type"];
                if (!list.ContainsKey(type)) list[type] = new Dictionary<string, object>();
                Dictionary<string, object> groups = (Dictionary<string, object>)list[type];
                if (read >= 0) groups[row.Key] = read;
                else groups["-1"] = groups.ContainsKey("-1") ? groups["-1"] + "|" + row.Key : row.Key;
            }
            return new Dictionary<string, object> { { "list", list }, { "sr", 2 } };
        }

        // Marks an event of a group read (with the events before it).
        [Call("insert_event/set_already_read")]
        Dictionary<string, object> insertEventSetAlreadyRead(Player player, Dictionary<string, object> param)
        {
            string groupId = Convert.ToString(param["group_id"]);
            int index = insertEventIds(groupId).IndexOf(Convert.ToString(param["event_id"]));
            if (index < 0) return null;
            int read;
            if (!player.insertEventRead.TryGetValue(groupId, out read) || read < index) player.insertEventRead[groupId] = index;
            return new Dictionary<string, object>();
        }

        // The event ids of a group, in their order (none when the table has no such group).
        static List<string> insertEventIds(string groupId)
        {
            List<string> ids = new List<string>();
            Dictionary<string, object> row = Tables.Row("insert_event_group", groupId);
            if (row == null) return ids;
            foreach (object id in (IEnumerable<object>)row["eventIds"]) ids.Add(Convert.ToString(id));
            return ids;
        }
    }
}
