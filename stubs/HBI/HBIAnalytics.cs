// Stand-in for the HBI analytics SDK: each logged event is printed on one line with its parameters.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HBI
{
    public static class HBIAnalytics
    {
        public static void LogEvent(string name, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            Debug.Log("[HBI] " + name + " " + string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value)));
        }
    }
}
