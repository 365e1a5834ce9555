/*
 * Enlarges an orthographic camera so that screens narrower than 16:9 still show the full 16:9
 * width. It can also switch to a 19.5:9 target and back.
 */
using UnityEngine;

public class CameraRatioScript : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so if several cameras have this script, the last one to wake is the one
    /// reached through this field.
    /// </summary>
    public static CameraRatioScript instance;
    
    private bool isIphoneX;

    private float initWidth;
    private float initHeight;
    private float initOrtoSize;

    /// <summary>
    /// Camera size for the 16:9 target; it is restored when the 19.5:9 mode is switched off.
    /// </summary>
    private float regularOrtoSize;

    private void Awake()
    {
        instance = this;
    }

    void Start () {
	    Camera cam = GetComponent<Camera>();

	    initWidth = Screen.width;
	    initHeight = Screen.height;

        initOrtoSize = cam.orthographicSize;
        regularOrtoSize = initOrtoSize;
        float goalAspect = 16f / 9f;
	    float currentAspect = (float)Screen.width / Screen.height;
        float ratio = currentAspect / goalAspect;
        //zalezy dla pokolenia telefonow
        if (ratio < 1f)
        {
            // Example: a 4:3 screen with size 5 gives a ratio of 0.75, so the new size is 5 ×
            // (1.778 / 1.333) ≈ 6.67.
            float newOrtoSize = cam.orthographicSize * (goalAspect / currentAspect);
            
            cam.orthographicSize = newOrtoSize;
            regularOrtoSize = newOrtoSize;

        }
    }

    public void ToggleIPhoneX()
    {
        float goalAspect = 16f / 9f;
        isIphoneX = !isIphoneX;
        Camera cam = GetComponent<Camera>();
        if (isIphoneX)
        {
            goalAspect = 19.5f / 9f;
            // Uses the screen size and camera size saved in Start, so later screen changes are
            // ignored. Screens wider than the target leave the current size unchanged.
            float currentAspect = initWidth / initHeight;
            float ratio = currentAspect / goalAspect;
            //zalezy dla pokolenia telefonow
            if (ratio < 1f)
            {
                float newOrtoSize = initOrtoSize * (goalAspect / currentAspect);

                cam.orthographicSize = newOrtoSize;
                Debug.Log("aaa");
            }
        }
        else
        {
            cam.orthographicSize = regularOrtoSize;
            Debug.Log("bbb");
        }
       
    }

}
