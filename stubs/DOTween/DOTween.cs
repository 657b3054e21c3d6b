// Stand-in for DOTween (DG.Tweening): a small working replacement, not the real library.
// DOTween: creating tweens. TweenRunner: the hidden "[DOTween]" object that plays them.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        // Recycling, safe mode and logging are fixed here (no recycling, safe mode on); Init makes the runner.
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
            => TweenRunner.Get();

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => Play(new ValueTweener<float>(getter, setter, endValue, duration, Lerp.Of, Lerp.Add));

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
            => Play(new ValueTweener<Vector2>(getter, setter, endValue, duration, Lerp.Of, Lerp.Add));

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => Play(new ValueTweener<Vector3>(getter, setter, endValue, duration, Lerp.Of, Lerp.Add));

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
            => Play(new ValueTweener<Color>(getter, setter, endValue, duration, Lerp.Of, Lerp.Add));

        public static Sequence Sequence() => Play(new Sequence());

        internal static T Play<T>(T tween) where T : Tween
        {
            TweenRunner.Get().tweens.Add(tween);
            return tween;
        }
    }

    internal sealed class TweenRunner : MonoBehaviour
    {
        static TweenRunner current;
        internal readonly List<Tween> tweens = new List<Tween>();

        // Made on first use and again after it was destroyed; the old runner's tweens went with it.
        internal static TweenRunner Get()
        {
            if (current == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                current = go.AddComponent<TweenRunner>();
            }
            return current;
        }

        void Update()
        {
            float deltaTime = Time.deltaTime;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.bornFrame == Time.frameCount && t.owner == null && !t.killed) continue;   // made this frame
                if (t.owner != null || !t.Advance(deltaTime)) tweens.Remove(t);
            }
        }
    }

    // Interpolations exact at f = 0 and f = 1, extrapolating beyond.
    internal static class Lerp
    {
        internal static float Of(float a, float b, float f) => a * (1 - f) + b * f;

        internal static Vector2 Of(Vector2 a, Vector2 b, float f)
            => new Vector2(Of(a.x, b.x, f), Of(a.y, b.y, f));

        internal static Vector3 Of(Vector3 a, Vector3 b, float f)
            => new Vector3(Of(a.x, b.x, f), Of(a.y, b.y, f), Of(a.z, b.z, f));

        internal static Color Of(Color a, Color b, float f)
            => new Color(Of(a.r, b.r, f), Of(a.g, b.g, f), Of(a.b, b.b, f), Of(a.a, b.a, f));

        // Euler angles the short way round, as DORotate's default mode does.
        internal static Vector3 Euler(Vector3 a, Vector3 b, float f)
            => new Vector3(a.x + Turn(b.x - a.x) * f, a.y + Turn(b.y - a.y) * f, a.z + Turn(b.z - a.z) * f);

        static float Turn(float degrees)
        {
            degrees %= 360;
            return degrees > 180 ? degrees - 360 : degrees < -180 ? degrees + 360 : degrees;
        }

        internal static float Add(float a, float b) => a + b;
        internal static Vector2 Add(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        internal static Vector3 Add(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        internal static Color Add(Color a, Color b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a);
    }
}
