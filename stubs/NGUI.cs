// Stand-in for NGUI: not the UI library, just the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public int depth;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

public static class Localization
{
    static Dictionary<string, string> table = null;

    // Looks the key up in Localization.txt beside the build output (NGUI's CSV form: a
    // "KEY,English" header, then a key and its text a line); a key that the table lacks comes back.
    public static string Get(string _key)
    {
        if (table == null)
        {
            table = new Dictionary<string, string>();
            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.txt"));
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cols = lines[i].Split(',');
                if (cols.Length > 1)
                {
                    table[cols[0]] = cols[1];
                }
            }
        }

        string text;
        return table.TryGetValue(_key, out text) ? text : _key;
    }
}
