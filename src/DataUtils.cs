/*
 * Percent-encodes text for a URL query with Uri.EscapeDataString, so a space becomes %20.
 */
using System;

namespace AssemblyCSharp
{
    public class DataUtils
    {
        public static string UrlEncode(string text)
        {
            return Uri.EscapeDataString(text);
        }
    }
}
