// Stand-in for DOTween (DG.Tweening): a small working replacement, not the real library.
// Sequence: tweens placed on one timeline that it drives itself.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();   // kept in order of their place
        float length, lastAt, lastPosition;

        internal Sequence() { ease = Ease.Linear; }

        internal override float Length => length;

        public Sequence Append(Tween t) => Add(length, t);
        public Sequence Join(Tween t) => Add(lastAt, t);
        public Sequence Insert(float atPosition, Tween t) => Add(atPosition, t);

        Sequence Add(float place, Tween t)
        {
            if (t.loops < 0) t.loops = 1;        // DOTween allows no endless loops inside a sequence
            t.owner = this;                      // the runner drops it: this sequence plays it now
            t.at = lastAt = place;
            int i = items.Count;
            while (i > 0 && items[i - 1].at > place) i--;
            items.Insert(i, t);
            length = Math.Max(length, place + t.Duration());
            return this;
        }

        internal override void Apply(int loop, float e)
        {
            float position = e * length;
            Tween[] now = items.ToArray();
            if (position >= lastPosition) foreach (Tween t in now) Seek(t, position - t.at);
            else for (int i = now.Length - 1; i >= 0; i--) Seek(now[i], position - now[i].at);
            lastPosition = position;
        }

        // Puts a nested tween at `local` seconds from its place (going back rewinds it to its start).
        static void Seek(Tween t, float local)
        {
            if (t.killed) return;
            if (t.TargetDestroyed) { t.killed = true; return; }
            float time = Math.Min(local, t.Duration());
            if (time < 0)
            {
                if (t.started && t.seqTime > 0) t.Goto(0);
                t.seqTime = -1;
                return;
            }
            if (time == t.seqTime) return;
            t.seqTime = time;
            t.Goto(time);
            if (time >= t.Duration() && !t.completed)
            {
                t.completed = true;
                t.onComplete?.Invoke();
            }
        }
    }
}
