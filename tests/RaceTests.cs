using UnityEngine;
using Xunit;

public class RaceTests : RaceScene
{
    [Fact]
    public void RaceStartMovesEveryAIHorseAQuarterSecondLater()
    {
        var first = MakeAI();
        var second = MakeAI();
        first.RaceStart();
        Assert.True(first.HorseAnimator.GetBool("RaceStart"));
        Assert.True(first.JockeyAnimator.GetBool("StartRace"));
        Engine.Run(0.24f);
        Assert.Equal(0f, second.transform.position.z);
        Engine.Run(0.04f);
        Assert.Equal(0.135f, first.transform.position.z, 4);
        Assert.Equal(0.135f, second.transform.position.z, 4);
    }

    [Fact]
    public void GaitFlagsAreOneShotWalkBeforeRunBeforeSpeedRun()
    {
        var ai = MakeAI();
        ai.SpeedIncreamentByTime = 0.001f;
        Engine.Run(Engine.FixedStep);
        ai.Starting();
        ai.Walk = ai.Run = ai.SpeedRun = true;
        float[] speeds = { 0.136f, 0.149f, 0.168f, 0.169f };
        float[] widths = { 1.2f, 1.95f, 3.15f, 3.15f };
        for (int i = 0; i < 4; i++)
        {
            Engine.Run(Engine.FixedStep);
            Assert.Equal(speeds[i], ai.HorseSpeed, 4);
            Assert.Equal(widths[i], ai.HorseJumpTrigger.size.x, 4);
        }
    }

    [Fact]
    public void SpeedCapOfTheSavedIndexIsCheckedBeforeTheAdd()
    {
        PlayerPrefs.SetInt("MS", 1);
        var ai = MakeAI(0f, 0.12f);
        Engine.Run(Engine.FixedStep);
        ai.Starting();
        ai.HorseSpeed = 0.119f;
        ai.Run = true;
        Engine.Run(Engine.FixedStep);
        Assert.Equal(0.131f, ai.HorseSpeed, 4);
        ai.Run = true;
        Engine.Run(Engine.FixedStep);
        Assert.Equal(0.131f, ai.HorseSpeed, 4);
        Assert.Equal(2.5f, ai.HorseJumpTrigger.size.x, 4);
    }

    [Fact]
    public void PausedGameMovesNothing()
    {
        var ai = MakeAI();
        ai.SpeedIncreamentByTime = 0.001f;
        ai.RaceStart();
        RaceManager.IsGamePause = true;
        ai.Walk = true;
        Engine.Run(1f);
        Assert.Equal(0f, ai.transform.position.z);
        Assert.Equal(0.125f, ai.HorseSpeed);
        Assert.Equal(1f, ai.HorseJumpTrigger.size.x);
    }

    [Fact]
    public void FenceJumpsOncePerSecond()
    {
        var ai = MakeAI();
        Engine.Run(Engine.FixedStep);
        ai.gameObject.SendMessage("OnTriggerEnter", Tagged("fence"));
        Assert.True(ai.HorseAnimator.GetBool("Jump"));
        Assert.True(ai.JockeyAnimator.GetBool("Jump"));
        ai.HorseAnimator.SetBool("Jump", false);
        Engine.Run(0.9f);
        ai.gameObject.SendMessage("OnTriggerEnter", Tagged("fence"));
        Assert.False(ai.HorseAnimator.GetBool("Jump"));
        Engine.Run(0.1f);
        ai.gameObject.SendMessage("OnTriggerEnter", Tagged("fence"));
        Assert.True(ai.HorseAnimator.GetBool("Jump"));
    }

    [Fact]
    public void FinishedAIHorseSlowsThenWalksOn()
    {
        var ai = MakeAI();
        ai.RaceStart();
        Engine.Run(0.3f);
        ai.RaceCompleted();
        Assert.Equal(0.05f, ai.HorseSpeed);
        Assert.False(ai.HorseAnimator.GetBool("RaceStart"));
        Assert.False(ai.JockeyAnimator.GetBool("StartRace"));
        Engine.Run(1f);
        float z = ai.transform.position.z;
        Engine.Run(Engine.FixedStep);
        Assert.Equal(0.02f, ai.HorseSpeed);
        Assert.Equal(z + 0.03f, ai.transform.position.z, 4);
    }

    [Fact]
    public void FinishLineStoresThePlayersPlaceAndCompletesTwoSecondsLater()
    {
        var line = new GameObject("Finish");
        line.AddComponent<FinshGame>();
        Engine.Run(Engine.FixedStep);
        line.SendMessage("OnTriggerEnter", Tagged("AI"));
        line.SendMessage("OnTriggerEnter", Tagged("AI"));
        line.SendMessage("OnTriggerEnter", Host.Rider());
        Assert.Equal(2, FinshGame.myposition);
        Engine.Run(1.9f);
        Assert.False(RaceManager.MissionCompletePanal);
        Engine.Run(0.1f);
        Assert.True(RaceManager.MissionCompletePanal);
    }

    [Fact]
    public void CrossingsAfterThePlayerLeaveItsPlace()
    {
        var line = new GameObject("Finish");
        line.AddComponent<FinshGame>();
        Engine.Run(Engine.FixedStep);
        line.SendMessage("OnTriggerEnter", Host.Rider());
        line.SendMessage("OnTriggerEnter", Tagged("AI"));
        line.SendMessage("OnTriggerEnter", Host.Rider());
        Assert.Equal(0, FinshGame.myposition);
    }

    static Rigidbody MakeObstacle()
    {
        var obstacle = new GameObject("Obstacle");
        obstacle.transform.position = new Vector3(0, 5, 12);
        var body = obstacle.AddComponent<Rigidbody>();
        obstacle.AddComponent<ObjectDrop>();
        return body;
    }

    [Fact]
    public void ObstacleFallsWhenThePlayerReachesIt()
    {
        var body = MakeObstacle();
        body.gameObject.SendMessage("OnTriggerEnter", Host.Rider());
        Assert.True(body.useGravity);
        Assert.Equal(20000f, body.velocity.z);
        Assert.True(HorseController.Dropspeed);
        Engine.Run(0.1f);
        Assert.True(body.transform.position.y < 5);
    }

    [Fact]
    public void ObstacleIgnoresOtherTagsAndASecondEntry()
    {
        var body = MakeObstacle();
        body.gameObject.SendMessage("OnTriggerEnter", Tagged("AI"));
        Assert.False(body.useGravity);
        Assert.False(HorseController.Dropspeed);
        body.gameObject.SendMessage("OnTriggerEnter", Tagged("Horse"));
        body.gameObject.SendMessage("OnTriggerEnter", Host.Rider());
        body.gameObject.SendMessage("OnTriggerEnter", Tagged("Horse"));
        Assert.True(body.useGravity);
        Assert.Equal(20000f, body.velocity.z);
    }
}
