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

    private bool initialized;
    private int maxValueFromCloud;
    

    public void SendValueToCloud(int value)
    {
      
    }
}
