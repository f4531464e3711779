using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects a scene would hold, made and filled as Unity would load them. Program.cs and the
/// tests build their scenes with these.
/// </summary>
public static class Host
{
    public static GameObject Make(string name, string tag, float z)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(0, 0, z);
        return go;
    }

    public static GameObject UI(string name, bool active)
    {
        var go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.SetActive(active);
        return go;
    }

    /// <summary>The player's rider: a child collider whose root is tagged "Player".</summary>
    public static Collider Rider()
    {
        var rider = Make("Rider", "Untagged", 0);
        rider.transform.parent = Make("Player", "Player", 0).transform;
        return rider.AddComponent<CapsuleCollider>();
    }

    public static HorseAIController MakeAI(string name, params float[] maxSpeeds)
    {
        var horse = Make(name, "AI", 0);
        horse.AddComponent<CapsuleCollider>();
        var ai = horse.AddComponent<HorseAIController>();
        ai.HorseMaxSpeed = maxSpeeds;
        ai.HorseAnimator = horse.AddComponent<Animator>();
        ai.JockeyAnimator = Make(name + " jockey", "Untagged", 0).AddComponent<Animator>();
        ai.HorseJumpTrigger = horse.AddComponent<BoxCollider>();
        return ai;
    }

    /// <summary>The vehicle screen, switched on: vehicle n costs n * 500 and its camera point is at x = 4n.</summary>
    public static VehicalSelection MakeShop()
    {
        var panel = UI("Vehicle panel", false);
        var shop = panel.AddComponent<VehicalSelection>();
        shop.Current = panel;
        shop.CameraPositions = Enumerable.Range(0, 14).Select(n => Make("Camera point " + n, "Untagged", -6)).ToArray();
        for (int n = 0; n < 14; n++)
        {
            shop.CameraPositions[n].transform.position = new Vector3(n * 4, 2, -6);
            shop.CameraPositions[n].transform.eulerAngles = new Vector3(10, n * 5, 0);
        }
        shop.VehicalPrices = Enumerable.Range(0, 14).Select(n => n * 500).ToArray();
        shop.HorseCamera = Make("HorseCamera", "Untagged", -6);
        shop.Lock = UI("Lock", false);
        shop.UnlockBtn = UI("UnlockBtn", false);
        shop.priceTxt = UI("Price", true).AddComponent<Text>();
        shop.userCoin = UI("Coins", true).AddComponent<Text>();
        shop.BlackScreen = UI("BlackScreen", true);
        shop.BlackScreen.AddComponent<Image>();
        shop.Next = UI("Next panel", false);
        shop.Back = UI("Back panel", false);
        shop.insufficent = UI("Not enough coins", false);
        panel.SetActive(true);
        return shop;
    }

    public static setting MakeSettings()
    {
        var s = UI("Settings panel", true).AddComponent<setting>();
        s.UITick = UI("UI tick", false);
        s.SteeringTick = UI("Steering tick", false);
        s.TiltTick = UI("Tilt tick", false);
        s.SoundOn = UI("SoundOn", false);
        s.SoundOf = UI("SoundOf", false);
        return s;
    }
}
