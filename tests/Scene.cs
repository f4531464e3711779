using UnityEngine;
using Xunit;

// The scripts share statics and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty PlayerPrefs and cleared race flags.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        HorseAIController.RaceStarted = false;
        RaceManager.IsGamePause = false;
        RaceManager.MissionCompletePanal = false;
        HorseController.Dropspeed = false;
        MainUtill.PlayBuySound = false;
    }
}
