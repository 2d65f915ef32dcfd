using UnityEngine;

/// <summary>
/// The purchase buttons of a screen.
/// </summary>
public class InappPurchases : MonoBehaviour
{
    public GameObject[] inapp;
}
