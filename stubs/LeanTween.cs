// Plain stand-in for the LeanTween tweening library, which no registry serves: move, rotate and
// alpha change their value over stand-in time (Engine.Run) and end exactly on the target.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class LeanTween
{
    internal static readonly List<(Action<float> apply, float time, float elapsed)> tweens = new List<(Action<float>, float, float)>();

    public static void move(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = t.position;
        tweens.Add((k => t.position = Lerp(from, to, k), time, 0));
    }

    public static void rotate(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = t.eulerAngles;
        tweens.Add((k => t.eulerAngles = Lerp(from, to, k), time, 0));
    }

    public static void alpha(RectTransform rectTransform, float to, float time)
    {
        Image image = rectTransform.GetComponent<Image>();
        float from = image.color.a;
        tweens.Add((k => image.color.a = from + (to - from) * k, time, 0));
    }

    static Vector3 Lerp(Vector3 a, Vector3 b, float k)
    {
        return new Vector3(a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k);
    }

    internal static void Advance(float seconds)
    {
        for (int i = tweens.Count - 1; i >= 0; i--)
        {
            var tween = tweens[i];
            tween.elapsed += seconds;
            tween.apply(Math.Min(1, tween.elapsed / tween.time));
            if (tween.elapsed >= tween.time)
            {
                tweens.RemoveAt(i);
            }
            else
            {
                tweens[i] = tween;
            }
        }
    }
}
