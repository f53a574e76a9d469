// Stand-in for the game server: its two wire formats, JSON text (read and written with .NET's System.Text.Json) and
// MessagePack maps (written here; read with the MsgPack stand-in's ObjectPacker).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace GameServer
{
    // JSON objects read as Dictionary<string, object>, arrays as List<object>, numbers as double.
    static class JsonText
    {
        public static object Read(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                return value(doc.RootElement);
            }
        }

        static object value(JsonElement e)
        {
            switch (e.ValueKind)
            {
            case JsonValueKind.Object:
                {
                    Dictionary<string, object> map = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) map[p.Name] = value(p.Value);
                    return map;
                }
            case JsonValueKind.Array:
                {
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(value(item));
                    return list;
                }
            case JsonValueKind.String: return e.GetString();
            case JsonValueKind.Number: return e.GetDouble();
            case JsonValueKind.True: return true;
            case JsonValueKind.False: return false;
            default: return null;
            }
        }

        public static string Write(object data)
        {
            MemoryStream ms = new MemoryStream();
            using (Utf8JsonWriter w = new Utf8JsonWriter(ms))
            {
                write(w, data);
            }
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        static void write(Utf8JsonWriter w, object v)
        {
            if (v == null) { w.WriteNullValue(); return; }
            string s = v as string;
            if (s != null) { w.WriteStringValue(s); return; }
            if (v is bool) { w.WriteBooleanValue((bool)v); return; }
            if (v is float || v is double || v is decimal) { w.WriteNumberValue(Convert.ToDouble(v)); return; }
            if (v is int || v is long || v is short || v is sbyte || v is byte || v is ushort || v is uint) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (v is ulong) { w.WriteNumberValue((ulong)v); return; }
            IDictionary map = v as IDictionary;
            if (map != null)
            {
                w.WriteStartObject();
                foreach (DictionaryEntry e in map)
                {
                    w.WritePropertyName(Convert.ToString(e.Key));
                    write(w, e.Value);
                }
                w.WriteEndObject();
                return;
            }
            IEnumerable list = v as IEnumerable;
            if (list != null)
            {
                w.WriteStartArray();
                foreach (object item in list) write(w, item);
                w.WriteEndArray();
                return;
            }
            w.WriteStringValue(v.ToString());
        }
    }

    // MessagePack: nil, bool, integers, doubles, strings, bytes, arrays and maps, each in its shortest form.
    static class PackWriter
    {
        public static byte[] Write(object data)
        {
            MemoryStream ms = new MemoryStream();
            write(ms, data);
            return ms.ToArray();
        }

        static void write(MemoryStream o, object v)
        {
            if (v == null) { o.WriteByte(0xc0); return; }
            if (v is bool) { o.WriteByte((bool)v ? (byte)0xc3 : (byte)0xc2); return; }
            string s = v as string;
            if (s != null)
            {
                byte[] b = Encoding.UTF8.GetBytes(s);
                if (b.Length < 32) o.WriteByte((byte)(0xa0 | b.Length));
                else if (b.Length < 0x100) { o.WriteByte(0xd9); be(o, (ulong)b.Length, 1); }
                else if (b.Length < 0x10000) { o.WriteByte(0xda); be(o, (ulong)b.Length, 2); }
                else { o.WriteByte(0xdb); be(o, (ulong)b.Length, 4); }
                o.Write(b, 0, b.Length);
                return;
            }
            byte[] bin = v as byte[];
            if (bin != null)
            {
                if (bin.Length < 0x100) { o.WriteByte(0xc4); be(o, (ulong)bin.Length, 1); }
                else if (bin.Length < 0x10000) { o.WriteByte(0xc5); be(o, (ulong)bin.Length, 2); }
                else { o.WriteByte(0xc6); be(o, (ulong)bin.Length, 4); }
                o.Write(bin, 0, bin.Length);
                return;
            }
            if (v is float || v is double || v is decimal)
            {
                o.WriteByte(0xcb);
                be(o, (ulong)BitConverter.DoubleToInt64Bits(Convert.ToDouble(v)), 8);
                return;
            }
            if (v is ulong) { o.WriteByte(0xcf); be(o, (ulong)v, 8); return; }
            if (v is int || v is long || v is short || v is sbyte || v is byte || v is ushort || v is uint)
            {
                long n = Convert.ToInt64(v);
                if (n >= 0 && n < 0x80) o.WriteByte((byte)n);
                else if (n < 0 && n >= -32) o.WriteByte((byte)(sbyte)n);
                else if (n >= 0) { o.WriteByte(0xcf); be(o, (ulong)n, 8); }
                else { o.WriteByte(0xd3); be(o, (ulong)n, 8); }
                return;
            }
            IDictionary map = v as IDictionary;
            if (map != null)
            {
                header(o, map.Count, 0x80, 0xde);
                foreach (DictionaryEntry e in map)
                {
                    write(o, Convert.ToString(e.Key));
                    write(o, e.Value);
                }
                return;
            }
            IEnumerable list = v as IEnumerable;
            if (list != null)
            {
                List<object> items = new List<object>();
                foreach (object item in list) items.Add(item);
                header(o, items.Count, 0x90, 0xdc);
                foreach (object item in items) write(o, item);
                return;
            }
            write(o, v.ToString());
        }

        // fix header below 16 entries, else the 16-bit (code) or 32-bit (code + 1) form.
        static void header(MemoryStream o, int count, byte fix, byte code)
        {
            if (count < 16) o.WriteByte((byte)(fix | count));
            else if (count < 0x10000) { o.WriteByte(code); be(o, (ulong)count, 2); }
            else { o.WriteByte((byte)(code + 1)); be(o, (ulong)count, 4); }
        }

        static void be(MemoryStream o, ulong v, int n)
        {
            for (int i = n - 1; i >= 0; i--) o.WriteByte((byte)(v >> (8 * i)));
        }
    }
}
