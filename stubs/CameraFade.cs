// Replacement of an outside screen-fade script, written from its one caller (Allmanege): fades an
// overlay colour in or out over a duration after a delay, then calls onFinish once.
using System;
using UnityEngine;

public class CameraFade : MonoBehaviour
{
    static CameraFade current;
    /// <summary>The overlay's colour; its alpha follows the fade.</summary>
    Color colour;
    bool fadeIn;
    float duration, delay, elapsed;
    Action onFinish;

    /// <summary>A call while a fade is under way does not start it again.</summary>
    public static void StartAlphaFade(Color colour, bool isFadeIn, float duration, float delay, Action onFinish)
    {
        if (current != null && current.onFinish != null) return;
        if (current == null) current = new GameObject("CameraFade").AddComponent<CameraFade>();
        current.colour = colour;
        current.colour.a = isFadeIn ? 1 : 0;
        current.fadeIn = isFadeIn;
        current.duration = duration;
        current.delay = delay;
        current.elapsed = 0;
        current.onFinish = onFinish;
    }

    void Update()
    {
        if (onFinish == null) return;
        elapsed += Time.deltaTime;
        float progress = Clamp01((elapsed - delay) / duration);
        colour.a = fadeIn ? 1 - progress : progress;
        if (progress < 1) return;
        var finish = onFinish;
        onFinish = null;
        finish();
    }

    static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
}
