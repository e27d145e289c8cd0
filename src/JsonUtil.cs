using System.Collections.Generic;

namespace AssemblyCSharp
{
    public class JsonUtil
    {
        // The value of key as a string; "a.b" walks nested objects. Null when absent.
        public static string getString(Dictionary<string, object> dict, string key)
        {
            object value = dict;
            foreach (string part in key.Split('.'))
            {
                Dictionary<string, object> node = value as Dictionary<string, object>;
                if (node == null || !node.TryGetValue(part, out value))
                    return null;
            }
            return value == null ? null : value.ToString();
        }
    }
}
