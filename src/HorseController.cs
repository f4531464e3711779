using UnityEngine;

/// <summary>
/// The player's horse. ObjectDrop sets Dropspeed when an obstacle falls in front of it.
/// </summary>
public class HorseController : MonoBehaviour
{
    public static bool Dropspeed = false;
}
