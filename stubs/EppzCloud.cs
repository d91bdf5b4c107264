// Stand-in for the EPPZ iCloud key-value plug-in (EPPZ.Cloud): a key-value store held in memory,
// which Synchrnonize leaves as it is.
using System.Collections.Generic;

namespace EPPZ.Cloud
{
    public static class Cloud
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static void Synchrnonize()
        {
        }

        public static string StringForKey(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }
    }
}
