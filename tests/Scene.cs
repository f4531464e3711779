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
        var horse = new GameObject("AI") { tag = "AI" };
        var ai = horse.AddComponent<HorseAIController>();
        ai.HorseMaxSpeed = maxSpeeds.Length > 0 ? maxSpeeds : new[] { 1f };
        ai.HorseAnimator = horse.AddComponent<Animator>();
        ai.JockeyAnimator = new GameObject("Jockey").AddComponent<Animator>();
        ai.HorseJumpTrigger = horse.AddComponent<BoxCollider>();
        return ai;
    }

    protected static Collider Tagged(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<CapsuleCollider>();
    }

    /// <summary>The player's rider: a child collider whose root is tagged "Player".</summary>
    protected static Collider Rider()
    {
        var rider = new GameObject("Rider");
        rider.transform.parent = Tagged("Player").transform;
        return rider.AddComponent<CapsuleCollider>();
    }
}
