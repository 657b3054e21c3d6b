// Stand-in for DOTween (DG.Tweening): a small working replacement, not the real library.
// The chained settings (SetEase, SetLoops, ..., OnComplete) and the shortcuts the game calls on
// Unity components (DOMove, DOScale, DOFade, ...). A shortcut's tween has the component as target:
// it dies quietly once that component's object is destroyed.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        /// <summary>
        /// Setting the loops here takes effect at any time, even on a tween that is already
        /// playing; DOTween ignores SetLoops once the tween has started.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops < 0 ? -1 : loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loopType = loopType; return t.SetLoops(loops); }
        /// <summary>
        /// This also applies at any time, while DOTween ignores SetRelative once the tween has
        /// started.
        /// </summary>
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.relative = isRelative; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    /// <summary>
    /// The move and anchor shortcuts here take no snapping flag. DOTween's versions accept an
    /// optional one that rounds the tweened values to whole numbers.
    /// </summary>
    public static class ShortcutExtensions
    {
        // Transform
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration)
            => On(t, DOTween.To(() => t.position, v => t.position = v, endValue, duration));

        public static Tweener DOMoveX(this Transform t, float endValue, float duration)
            => On(t, DOTween.To(() => t.position.x, x => { Vector3 p = t.position; t.position = new Vector3(x, p.y, p.z); }, endValue, duration));

        public static Tweener DOMoveY(this Transform t, float endValue, float duration)
            => On(t, DOTween.To(() => t.position.y, y => { Vector3 p = t.position; t.position = new Vector3(p.x, y, p.z); }, endValue, duration));

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
            => On(t, DOTween.To(() => t.localScale, v => t.localScale = v, endValue, duration));

        public static Tweener DOScale(this Transform t, float endValue, float duration)
            => t.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
            => On(t, DOTween.To(() => t.localScale.y, y => { Vector3 s = t.localScale; t.localScale = new Vector3(s.x, y, s.z); }, endValue, duration));

        // Euler angles, turning the short way round.
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration)
            => On(t, DOTween.Play(new ValueTweener<Vector3>(() => t.rotation.eulerAngles,
                   v => t.rotation = Quaternion.Euler(v.x, v.y, v.z), endValue, duration, Lerp.Euler, Lerp.Add)));

        // SpriteRenderer (DOTween's Sprite module)
        public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration)
            => On(r, DOTween.To(() => r.color.a, a => r.color = WithAlpha(r.color, a), endValue, duration));

        public static Tweener DOColor(this SpriteRenderer r, Color endValue, float duration)
            => On(r, DOTween.To(() => r.color, c => r.color = c, endValue, duration));

        // AudioSource (Audio module): fades the volume.
        public static Tweener DOFade(this AudioSource s, float endValue, float duration)
            => On(s, DOTween.To(() => s.volume, v => s.volume = v, endValue, duration));

        // Camera
        public static Tweener DOOrthoSize(this Camera c, float endValue, float duration)
            => On(c, DOTween.To(() => c.orthographicSize, v => c.orthographicSize = v, endValue, duration));

        // UnityEngine.UI (UI module)
        public static Tweener DOFade(this Text x, float endValue, float duration)
            => On(x, DOTween.To(() => x.color.a, a => x.color = WithAlpha(x.color, a), endValue, duration));

        public static Tweener DOAnchorPos(this RectTransform r, Vector2 endValue, float duration)
            => On(r, DOTween.To(() => r.anchoredPosition, v => r.anchoredPosition = v, endValue, duration));

        public static Tweener DOAnchorPosX(this RectTransform r, float endValue, float duration)
            => On(r, DOTween.To(() => r.anchoredPosition.x, x => r.anchoredPosition = new Vector2(x, r.anchoredPosition.y), endValue, duration));

        static Tweener On(Object target, Tweener tween)
        {
            tween.target = target;
            return tween;
        }

        static Color WithAlpha(Color c, float a) => new Color(c.r, c.g, c.b, a);
    }
}
