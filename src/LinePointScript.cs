using UnityEngine;

/// <summary>
/// Marker only: LineScript finds children carrying this component to get line points.
/// </summary>
public class LinePointScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
