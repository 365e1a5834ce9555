/*
 * Turns three slider values into Euler angles in degrees and applies them as the transform's world
 * rotation.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotationController : MonoBehaviour
{

    public Slider XRot;
    public Slider YRot;
    public Slider ZRot;

    public void UpdateObjectPosition(Transform ControlledObject)
    {
        //Update the object rot
        Vector3 Rot = new Vector3(XRot.value, YRot.value, ZRot.value);
        ControlledObject.rotation = Quaternion.Euler(Rot);
    }
}
