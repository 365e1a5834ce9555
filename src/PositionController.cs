/*
 * Copies three sliders' values into a transform's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class PositionController : MonoBehaviour
{
    public Slider XPos;
    public Slider YPos;
    public Slider ZPos;

    public void UpdateObjectPosition(Transform ControlledObject)
    {
        //Update the object pos
        Vector3 Pos = new Vector3(XPos ? XPos.value : 0, YPos ? YPos.value : 0, ZPos ? ZPos.value : 0);
        // A missing slider gives 0 on its axis; the position is set relative to the parent.
        ControlledObject.localPosition = Pos;
    }
}
