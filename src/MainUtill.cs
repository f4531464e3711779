using UnityEngine;

/// <summary>
/// Menu helper. VehicalSelection sets PlayBuySound when a vehicle is bought.
/// </summary>
public class MainUtill : MonoBehaviour
{
    public static bool PlayBuySound = false;
}
