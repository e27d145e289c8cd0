/*
 * Looks up text by id in a table that is read once from the lan resource and then cached.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanUtil
{
    private static Dictionary<string, string> table;

    // The language table, Resources/lan: one id and its text a line.
    public static string getValue(string id)
    {
        if (table == null)
        {
            table = new Dictionary<string, string>();
            foreach (string line in Resources.Load<TextAsset>("lan").text.Split('\n'))
            {
                // Trim drops the \r of CRLF lines, and the split is at the first space only, so "a
                // b c" gives id a and text "b c". A line with no space is skipped.
                string[] pair = line.Trim().Split(new char[] { ' ' }, 2);
                if (pair.Length == 2)
                    table[pair[0]] = pair[1];
            }
        }
        return table[id];
    }
}
