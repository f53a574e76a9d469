// Stand-in for the game server: the parameter tables it publishes in the table bundle, in their plainest working form
// (the columns the client reads, the few rows the jobs need; the values are choices). Each is a JSON file of
// tables/ named as the client's accessor names it ({"root key": {"row key": {"column": value ...}}}; the first row
// holds every column the table has), built into this assembly; the server reads its own game data (a new player's
// town, prices ...) from the same tables. A table the jobs need no row of is published empty.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace GameServer
{
    public static class Tables
    {
        const string prefix_g = "GameServer.tables.";
        static Dictionary<string, string> texts_g;
        static readonly Dictionary<string, Dictionary<string, object>> rows_g = new Dictionary<string, Dictionary<string, object>>();

        // Each table's JSON text, by the table's name.
        public static Dictionary<string, string> Texts
        {
            get
            {
                lock (rows_g)
                {
                    if (texts_g != null) return texts_g;
                    texts_g = new Dictionary<string, string>();
                    Assembly asm = typeof(Tables).Assembly;
                    foreach (string res in asm.GetManifestResourceNames())
                    {
                        if (!res.StartsWith(prefix_g) || !res.EndsWith(".json")) continue;
                        using (StreamReader r = new StreamReader(asm.GetManifestResourceStream(res)))
                        {
                            texts_g[res.Substring(prefix_g.Length, res.Length - prefix_g.Length - ".json".Length)] = r.ReadToEnd();
                        }
                    }
                    return texts_g;
                }
            }
        }

        // A table's rows by their key (each row a map of its columns); empty when the table is not published.
        public static Dictionary<string, object> Rows(string table)
        {
            lock (rows_g)
            {
                Dictionary<string, object> rows;
                if (rows_g.TryGetValue(table, out rows)) return rows;
                string text;
                if (Texts.TryGetValue(table, out text))
                {
                    foreach (object only in ((Dictionary<string, object>)JsonText.Read(text)).Values) rows = only as Dictionary<string, object>;
                }
                return rows_g[table] = rows ?? new Dictionary<string, object>();
            }
        }

        // One row of a table, or null.
        public static Dictionary<string, object> Row(string table, string key)
        {
            object row;
            return key != null && Rows(table).TryGetValue(key, out row) ? row as Dictionary<string, object> : null;
        }

        // A number of a row (a define's "value" ...), or 0 when the row or column is not published.
        public static double Number(string table, string key, string column)
        {
            Dictionary<string, object> row = Row(table, key);
            object v;
            return row != null && row.TryGetValue(column, out v) && v is double ? (double)v : 0;
        }
    }
}
