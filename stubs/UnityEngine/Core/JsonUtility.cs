// Stand-in for UnityEngine.JsonUtility.ToJson: the serialized fields, in Unity's layout (objects by instance id, floats as doubles).
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj, bool prettyPrint = false)
        {
            if (obj == null) return "";
            var sb = new StringBuilder();
            Write(sb, obj, obj.GetType(), prettyPrint, 0);
            return sb.ToString();
        }

        static void Write(StringBuilder sb, object v, Type t, bool pretty, int depth)
        {
            string Pad(int d) => pretty ? "\n" + new string(' ', 4 * d) : "";
            if (typeof(Object).IsAssignableFrom(t) && depth > 0)
            {
                sb.Append('{').Append(Pad(depth + 1)).Append(pretty ? "\"instanceID\": " : "\"instanceID\":")
                  .Append(v is Object o && o ? o.GetHashCode() : 0).Append(Pad(depth)).Append('}');
                return;
            }
            switch (v ?? (t == typeof(string) ? "" : null))
            {
                case string s: sb.Append(JsonSerializer.Serialize(s)); return;
                case bool b: sb.Append(b ? "true" : "false"); return;
                case float f: Number(sb, f); return;
                case double d: Number(sb, d); return;
                case Enum e: sb.Append(Convert.ToInt64(e)); return;
                case IConvertible c when t.IsPrimitive: sb.Append(c.ToString(CultureInfo.InvariantCulture)); return;
            }
            var element = Cloner.Element(t);
            if (element != null)
            {
                var items = (IList)v ?? Array.Empty<object>();
                sb.Append('[');
                for (int i = 0; i < items.Count; i++)
                {
                    sb.Append(i > 0 ? "," : "").Append(Pad(depth + 1));
                    Write(sb, items[i], element, pretty, depth + 1);
                }
                sb.Append(items.Count > 0 ? Pad(depth) : "").Append(']');
                return;
            }
            v ??= Activator.CreateInstance(t, true);
            var fields = Cloner.Fields(t);
            sb.Append('{');
            for (int i = 0; i < fields.Length; i++)
            {
                sb.Append(i > 0 ? "," : "").Append(Pad(depth + 1)).Append(JsonSerializer.Serialize(fields[i].Name)).Append(pretty ? ": " : ":");
                Write(sb, fields[i].GetValue(v), fields[i].FieldType, pretty, depth + 1);
            }
            sb.Append(fields.Length > 0 ? Pad(depth) : "").Append('}');
        }

        static void Number(StringBuilder sb, double d)
        {
            var s = d.ToString("R", CultureInfo.InvariantCulture);
            sb.Append(s.IndexOfAny(new[] { '.', 'E' }) < 0 ? s + ".0" : s);
        }
    }
}
