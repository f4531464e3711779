using UnityEngine;

/// <summary>
/// Race state shared by the race scripts: HorseAIController stops while IsGamePause is set, and
/// FinshGame sets MissionCompletePanal once the player has finished.
/// </summary>
public class RaceManager : MonoBehaviour
{
    public static bool IsGamePause = false;

    public static bool MissionCompletePanal = false;
}
