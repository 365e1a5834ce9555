using UnityEngine;

public class CloudSaveIOS : MonoBehaviour
{

    private static CloudSaveIOS instance;

    /// <summary>
    /// Finds the scene instance on first call and caches it; null if none exists.
    /// </summary>
    public static CloudSaveIOS Get()
    {
        if (instance == null)
        {
            instance = GameObject.FindObjectOfType<CloudSaveIOS>();
        }
        return instance;
    }

    private const string MAX_VALUE_KEY = "maxValue";

    private bool initialized;
    private int maxValueFromCloud;
    
    void Start()
    {
        maxValueFromCloud = ICloudKeyValueStore.GetInt(MAX_VALUE_KEY);
        initialized = true;
    }

    /// <summary>
    /// Stores the value in the cloud only when it beats the best one kept there.
    /// </summary>
    public void SendValueToCloud(int value)
    {
        if (initialized && value > maxValueFromCloud)
        {
            ICloudKeyValueStore.SetInt(MAX_VALUE_KEY, value);
            maxValueFromCloud = value;
        }
    }
}
