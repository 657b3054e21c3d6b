// Stand-in for DOTween (DG.Tweening): a small working replacement, not the real library.
// Tween is the base of every tween: loops, ease, callbacks and the clock that the
// hidden runner (TweenRunner) advances each frame.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);

    public enum Ease { Linear, OutQuad, OutBounce }
    public enum LoopType { Restart, Yoyo }
    public enum LogBehaviour { ErrorsOnly }

    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;                  // -1: loops forever
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool relative;
        internal UnityEngine.Object target;      // the shortcut's component; null for DOTween.To and sequences
        internal TweenCallback onComplete;
        internal bool started, completed, killed;
        internal Sequence owner;                 // set once nested: the sequence drives it from then on
        internal float at, seqTime = -1;         // its place in the owner and the time last applied there
        internal readonly int bornFrame = UnityEngine.Time.frameCount;   // it starts playing the frame after
        float elapsed;                           // time since it began to play

        internal virtual float Length => duration;   // one loop

        // Applies the eased position e (0..1) of loop number `loop`.
        internal abstract void Apply(int loop, float e);

        // Safe mode: the target's object was destroyed.
        internal bool TargetDestroyed => !ReferenceEquals(target, null) && target == null;

        public float Duration(bool includeLoops = true)
        {
            if (!includeLoops) return Length;
            return loops < 0 ? float.PositiveInfinity : Length * loops;
        }

        // Called by the runner each frame; false once the tween is over.
        internal bool Advance(float deltaTime)
        {
            if (killed) return false;
            if (TargetDestroyed) { killed = true; return false; }
            elapsed += deltaTime;
            if (elapsed < Duration()) { Goto(elapsed); return true; }
            Finish();
            return false;
        }

        void Finish()
        {
            Goto(Duration());
            completed = killed = true;
            onComplete?.Invoke();
        }

        // Puts the tween at `time` across its loops.
        internal void Goto(float time)
        {
            float length = Length;
            int loop;
            float t;
            if (length <= 0 || (loops >= 0 && time >= length * loops)) { loop = Math.Max(loops, 1) - 1; t = 1; }
            else
            {
                loop = (int)(time / length);
                t = time / length - loop;
                if (loops >= 0 && loop >= loops) { loop = loops - 1; t = 1; }
            }
            started = true;
            bool backwards = loopType == LoopType.Yoyo && loop % 2 == 1;
            Apply(loop, Evaluate(ease, backwards ? 1 - t : t));
        }

        // Exact at 0 and 1. OutBounce is a simple curve of our own: it hits 1 at 0.2, 0.6 and 1.
        static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutBounce: return 1 - Math.Abs(MathF.Cos(t * MathF.PI * 2.5f)) * (1 - t) * (1 - t);
                default: return 1 - (1 - t) * (1 - t);   // OutQuad, DOTween's default
            }
        }
    }

    public abstract class Tweener : Tween { }

    // A tween of one value through a getter and a setter; the start value is read when it starts.
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T, T, float, T> lerp;
        readonly Func<T, T, T> add;
        readonly T endValue;
        T from, to;
        bool captured;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
                              Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            this.getter = getter; this.setter = setter; this.endValue = endValue;
            this.duration = duration; this.lerp = lerp; this.add = add;
        }

        internal override void Apply(int loop, float e)
        {
            if (!captured)
            {
                captured = true;
                from = getter();
                to = relative ? add(from, endValue) : endValue;
            }
            setter(e <= 0 ? from : e == 1 ? to : lerp(from, to, e));
        }
    }
}
