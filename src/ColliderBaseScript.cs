/*
 * A single collision probe whose mesh stays hidden until it is toggled. CheckCollision looks for
 * another probe tagged as a collider base in front of this one and stores the result. It must run
 * before IsCollision is read.
 */
using UnityEngine;

[System.Serializable]
public class ColliderBaseScript : MonoBehaviour
{
    private MeshRenderer meshRenderer;

    void Awake()
    {
        meshRenderer = transform.GetComponent<MeshRenderer>();
        meshRenderer.enabled = false;
    }

    public void ToggleCollider()
    {
        meshRenderer = transform.GetComponent<MeshRenderer>();
        meshRenderer.enabled = !meshRenderer.enabled;
    }

    private bool isCollision;

    public void CheckCollision()
    {
        isCollision = false;
        // The ray starts 0.45 ahead and runs 0.4 back along forward, so it covers the span from
        // 0.05 to 0.45 in front of the probe.
        RaycastHit[] hits =  Physics.RaycastAll(transform.position + transform.forward * 0.45f, -transform.forward, 0.4f, AssetsHolder.Get().collidersLayer);
        Debug.DrawRay(transform.position + transform.forward * 0.45f, -transform.forward, Color.red, 1f);
        for (int i = 0; i < hits.Length; i++)
        {
            if (hits[i].transform.CompareTag(LayersAndTags.Tag.COLLIDER_BASE))
            {

                if (!hits[i].transform.GetInstanceID().Equals(transform.GetInstanceID()))
                {
                    isCollision = true;
                    break;
                }
            }
        }
    }

    public bool IsCollision()
    {
        return isCollision;
    }
}
