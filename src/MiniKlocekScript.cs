/*
 * Gives the mesh name of its MeshFilter, and throws if either one is missing.
 */
using UnityEngine;

public class MiniKlocekScript : MonoBehaviour
{
    public string GetMeshName()
    {
        return GetComponent<MeshFilter>().sharedMesh.name;
    }
}
