using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fades the screen from or to a colour. Nothing is drawn here; the fade keeps its colour and
/// alpha and calls onFinish when it ends. The fade object belongs to the current scene.
/// </summary>
public class CameraFade : MonoBehaviour
{
    public Color color;
    public float alpha;

    static CameraFade instance;

    public static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration)
    {
        StartAlphaFade(newScreenOverlayColor, isFadeIn, fadeDuration, 0f, null);
    }

    public static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay)
    {
        StartAlphaFade(newScreenOverlayColor, isFadeIn, fadeDuration, fadeDelay, null);
    }

    public static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, Action onFadeFinish)
    {
        StartAlphaFade(newScreenOverlayColor, isFadeIn, fadeDuration, 0f, onFadeFinish);
    }

    static void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay, Action onFadeFinish)
    {
        if (instance == null) instance = new GameObject("CameraFade").AddComponent<CameraFade>();
        instance.StopAllCoroutines();
        instance.color = newScreenOverlayColor;
        instance.StartCoroutine(instance.Fade(isFadeIn ? 1f : 0f, isFadeIn ? 0f : 1f, fadeDuration, fadeDelay, onFadeFinish));
    }

    IEnumerator Fade(float from, float to, float duration, float delay, Action onFinish)
    {
        alpha = from;
        yield return new WaitForSeconds(delay);
        for (float t = 0; t < duration; t += Time.deltaTime)
        {
            alpha = Mathf.Lerp(from, to, t / duration);
            yield return null;
        }
        alpha = to;
        if (onFinish != null) onFinish();
    }
}
