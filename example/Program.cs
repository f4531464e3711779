// The host's part, as Unity would play it with a race scene and the two menu screens: it makes
// the objects, fills the fields, runs the loop, presses the buttons, delivers trigger contacts
// (there is no collision detection) and prints what a player would see.
using UnityEngine;
using UnityEngine.UI;
using static Host;

// ---- The race ----
Console.WriteLine("== Race ==");
PlayerPrefs.SetInt("MS", 1);
var riderCollider = Rider();
var player = riderCollider.transform.root.gameObject;
var ais = new[] { MakeAI("AI 1", 0.15f, 0.2f), MakeAI("AI 2", 0.15f, 0.2f) };
ais[0].SpeedIncreamentByTime = 0.0002f;
var things = new[] { Make("Fence 1", "fence", 5), Make("Fence 1 back rail", "fence", 5.5f), Make("Fence 2", "fence", 20),
    Make("Obstacle", "Untagged", 12), Make("Finish line", "Untagged", 30) };
foreach (var thing in things)
{
    thing.AddComponent<BoxCollider>();
}
var obstacle = things[3];
obstacle.transform.position = new Vector3(0, 5, 12);
var body = obstacle.AddComponent<Rigidbody>();
obstacle.AddComponent<ObjectDrop>();
things[4].AddComponent<FinshGame>();

Engine.Run(Engine.FixedStep);
foreach (var ai in ais)
{
    ai.RaceStart();
    Console.WriteLine($"{ai.gameObject.name}: animator RaceStart={ai.HorseAnimator.GetBool("RaceStart")}, jockey StartRace={ai.JockeyAnimator.GetBool("StartRace")}");
}
var movers = new List<(GameObject go, Collider col)> { (player, riderCollider) };
movers.AddRange(ais.Select(ai => (ai.gameObject, (Collider)ai.GetComponent<CapsuleCollider>())));
var touched = new HashSet<(GameObject, GameObject)>();
float firstZ = 0;
for (int step = 1; step <= 350; step++)
{
    RaceManager.IsGamePause = step > 100 && step <= 125;
    if (step > 13 && !RaceManager.IsGamePause)
    {
        player.transform.position = new Vector3(0, 0, player.transform.position.z + 0.16f);
    }
    if (step == 30)
    {
        ais[0].SpeedRun = true;
        ais[1].Walk = true;
    }
    Engine.Run(Engine.FixedStep);
    if (firstZ == 0 && ais[1].transform.position.z > 0)
    {
        firstZ = ais[1].transform.position.z;
        Console.WriteLine($"t={Engine.Time:0.00} race started: AI 2 moved {firstZ:0.###} on its first step");
    }
    if (step == 31)
    {
        foreach (var ai in ais)
        {
            Console.WriteLine($"{ai.gameObject.name} gait step: speed {ai.HorseSpeed:0.####}, jump trigger width {ai.HorseJumpTrigger.size.x:0.##}");
        }
    }
    foreach (var (go, col) in movers)
    {
        foreach (var thing in things)
        {
            if (go.transform.position.z >= thing.transform.position.z && touched.Add((go, thing)))
            {
                Console.WriteLine($"t={Engine.Time:0.00} {go.name} reaches {thing.name}");
                go.SendMessage("OnTriggerEnter", thing.GetComponent<Collider>());
                thing.SendMessage("OnTriggerEnter", col);
                if (thing == things[4] && go.CompareTag("AI"))
                {
                    go.GetComponent<HorseAIController>().RaceCompleted();
                }
            }
        }
    }
    if (step % 25 == 0)
    {
        Console.WriteLine($"t={Engine.Time:0.00}{(RaceManager.IsGamePause ? " (paused)" : "")} " + string.Join(", ", movers.Select(m => $"{m.go.name} z={m.go.transform.position.z:0.00}"))
            + " | speeds " + string.Join(", ", ais.Select(ai => ai.HorseSpeed.ToString("0.####")))
            + $" | obstacle at {obstacle.transform.position}, gravity {body.useGravity}");
    }
}
Console.WriteLine($"Player's place: {FinshGame.myposition + 1} (myposition {FinshGame.myposition}), MissionCompletePanal {RaceManager.MissionCompletePanal}, Dropspeed {HorseController.Dropspeed}");

// ---- The vehicle screen ----
Console.WriteLine("== Vehicle screen ==");
var shop = MakeShop();
Engine.Run(0.3f);
Console.WriteLine($"shown: coins {shop.userCoin.text}, BlackScreen alpha {shop.BlackScreen.GetComponent<Image>().color.a}, active {shop.BlackScreen.activeSelf}");
foreach (var (press, act) in new (string, Action)[] { ("Right", shop.OnClickRight), ("Right", shop.OnClickRight), ("Buy", shop.OnclickBuy),
    ("Left", shop.OnClickLeft), ("Left", shop.OnClickLeft), ("Right", shop.OnClickRight), ("Next", shop.OnClickNext) })
{
    act();
    Engine.Run(0.3f);
    Console.WriteLine($"{press}: price {shop.priceTxt.text}, Lock {shop.Lock.activeSelf}, UnlockBtn {shop.UnlockBtn.activeSelf}, camera at {shop.HorseCamera.transform.position} angles {shop.HorseCamera.transform.eulerAngles}, "
        + $"coins {shop.userCoin.text}, VS {PlayerPrefs.GetInt("VS")}, insufficent {shop.insufficent.activeSelf}, Next panel {shop.Next.activeSelf}, cover alpha {shop.BlackScreen.GetComponent<Image>().color.a}");
}

// ---- The settings panel ----
Console.WriteLine("== Settings ==");
void Show(string when, setting s)
{
    Console.WriteLine($"{when}: ticks UI {s.UITick.activeSelf}, Steering {s.SteeringTick.activeSelf}, Tilt {s.TiltTick.activeSelf}; SoundOn {s.SoundOn.activeSelf}, SoundOf {s.SoundOf.activeSelf}; "
        + $"Control {PlayerPrefs.GetInt("Control")}, Sound {PlayerPrefs.GetInt("Sound")}, volume {AudioListener.volume}");
}
var settings = MakeSettings();
Engine.Run(Engine.FixedStep);
Show("first start", settings);
settings.OnClickSteeringButton();
Show("Steering", settings);
settings.OnClickSoundof();
Show("Sound off", settings);
var second = MakeSettings();
Engine.Run(Engine.FixedStep);
Show("second panel's start", second);
