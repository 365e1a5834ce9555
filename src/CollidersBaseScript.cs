/*
 * Manages a set of child probes whose active flags describe a shape. It shows or hides their
 * meshes and saves the flags as a 0/1 array under a mesh name taken from the parent's
 * MiniKlocekScript or MiniCubeOnBoxScript. SetActiveColliders restores the flags from such an
 * array. The inverted variants store the complement under the name with "_in" replaced by "_out",
 * and an inverted copy can be built in the scene.
 */
using UnityEngine;

[System.Serializable]
public class CollidersBaseScript : MonoBehaviour
{
    private ColliderBaseScript[] colliderBase;

    public void ToggleMeshes()
    {
        colliderBase = transform.GetComponentsInChildren<ColliderBaseScript>();
        for (int i = 0; i < colliderBase.Length; i++)
        {
            colliderBase[i].ToggleCollider();
        }
    }

    public void GenerateInversedColliders()
    {
        // The clone shares this object's parent, then sets each of its children to the opposite of
        // the original's child at the same index.
        Instantiate(gameObject, transform.parent).GetComponent<CollidersBaseScript>().InverseBy(transform);
    }

    public void SaveIn()
    {
        SerializeNormal();
    }

    public void SaveOut()
    {
        SerializeInvert();
    }


    void SerializeNormal()
    {
        // Entry i is 1 when child i is active, so the array follows child order. Example: children
        // on, off, on give [1, 0, 1], and SerializeInvert saves [0, 1, 0].
        int []data = new int[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            int val = 0;
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                val = 1;
            }
            data[i] = val;
        }

        var miniKlocek = transform.parent.GetComponent<MiniKlocekScript>();
        if (miniKlocek != null)
        {
            Serializer.Save(data, miniKlocek.GetMeshName());
            Debug.Log("aaa Serialize normal name: " + miniKlocek.GetMeshName());
        }
        else
        {
            var miniCube = transform.parent.GetComponent<MiniCubeOnBoxScript>();
            Serializer.Save(data, miniCube.GetMeshName());
            Debug.Log("bbb Serialize normal CUBE name: " + miniCube.GetMeshName());
        }


    }

    void SerializeInvert()
    {
        int[] data = new int[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            int val = 1;
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                val = 0;
            }
            data[i] = val;
        }


        var miniKlocek = transform.parent.GetComponent<MiniKlocekScript>();
        if (miniKlocek != null)
        {

            Debug.Log("aaa Serialize inversed name: " + miniKlocek.GetMeshName().Replace("_in", "_out"));
            // Replace changes every "_in" in the name, so "box_in" becomes "box_out".
            Serializer.Save(data, miniKlocek.GetMeshName().Replace("_in", "_out"));
        }
        else
        {
            var miniCube = transform.parent.GetComponent<MiniCubeOnBoxScript>();
            Debug.Log("bbb aSerialize inversed name: " + miniCube.GetMeshName().Replace("_in", "_out"));
            Serializer.Save(data, miniCube.GetMeshName().Replace("_in", "_out"));
        }
    }

    public void InverseBy(Transform original)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(!original.GetChild(i).gameObject.activeSelf);
        }

    }

    public void SetActiveColliders(int[] activeData)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // activeData needs at least one entry per child; any value other than 1 turns that
            // child off.
            transform.GetChild(i).gameObject.SetActive(activeData[i] == 1);
        }
    }
}
