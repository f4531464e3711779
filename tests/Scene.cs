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

public abstract class RaceScene : Scene
{
    protected static HorseAIController MakeAI(params float[] maxSpeeds)
    {
        return Host.MakeAI("AI", maxSpeeds.Length > 0 ? maxSpeeds : new[] { 1f });
    }

    protected static Collider Tagged(string tag)
    {
        return Host.Make(tag, tag, 0).AddComponent<CapsuleCollider>();
    }
}
