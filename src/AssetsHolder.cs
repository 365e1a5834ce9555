/*
 * Gives a shared AssetsHolder holding the collider layer mask, found on the first Get and searched
 * for again once it is destroyed.
 */
using UnityEngine;

public class AssetsHolder : MonoBehaviour
{
    private static AssetsHolder instance;

    public static AssetsHolder Get()
    {
        if (instance == null)
        {
            instance = GameObject.FindObjectOfType<AssetsHolder>();
        }
        return instance;
    }

    public LayerMask collidersLayer;
}
