using System.IO;
using System.Text.Json;
using UnityEngine;

public class Serializer
{
    /// <summary>
    /// Writes the flags as a JSON array to a file of that name in the persistent data folder.
    /// </summary>
    public static void Save(int[] data, string name)
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, name), JsonSerializer.Serialize(data));
    }
}
