/*
 * Draws a black Vectrosity line in 3D through the positions of the child LinePointScript objects.
 * Start captures all the child positions once.
 */
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;

public class LineScript : MonoBehaviour {

  private LinePointScript[] linePoints;
  private VectorLine line;

  // Use this for initialization
  void Start () {
    linePoints = GetComponentsInChildren<LinePointScript>();
    List<Vector3> list = new List<Vector3>();
    for (int i = 0; i < linePoints.Length; i++) {
      list.Add(linePoints[i].transform.position);
    }
    line = new VectorLine("Line", list, 4.0f);
    line.color = Color.black;
    line.Draw3D();
  }
	
	// Update is called once per frame
	void Update () {
	  // The line is null until Start has built it.
	  if (line != null) {
      // Update refreshes only the first two points, so at least two child points are required and
      // any further points stay where they were at Start.
      line.points3[0] = linePoints[0].transform.position;
      line.points3[1] = linePoints[1].transform.position;
      line.Draw3D();
    }
	}
}
