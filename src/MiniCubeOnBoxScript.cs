/*
 * Returns its object's shared mesh name, and a missing MeshFilter or mesh throws.
 */
using UnityEngine;

public class MiniCubeOnBoxScript : MonoBehaviour
{
    public string GetMeshName()
    {
        return GetComponent<MeshFilter>().sharedMesh.name;
    }
}
