// Stand-in for Apple's iCloud key-value store: ints kept by key in memory for this process.
using System.Collections.Generic;

public static class ICloudKeyValueStore
{
    static readonly Dictionary<string, int> values = new Dictionary<string, int>();

    public static int GetInt(string key)
    {
        return values.TryGetValue(key, out int value) ? value : 0;
    }

    public static void SetInt(string key, int value) { values[key] = value; }
}
