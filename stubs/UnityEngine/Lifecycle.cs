// Stand-in for the Unity engine (UnityEngine): the life-cycle messages (Awake, OnEnable, Start,
// Update, ... found by reflection, private ones and inherited ones too), Invoke and coroutines
// with their yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        // The parameterless method of that name, most-derived class first (private ones included).
        internal static MethodInfo Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo candidate in t.GetMethods(Declared))
                    if (candidate.Name == name && candidate.GetParameters().Length == 0 && !candidate.IsGenericMethodDefinition) { m = candidate; break; }
            return cache[(type, name)] = m;
        }

        // A SendMessage receiver: a method taking the value's type, else one with no parameter.
        internal static MethodInfo FindReceiver(Type type, string name, object value, bool hasValue)
        {
            if (hasValue)
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(Declared))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return m;
                    }
            return Find(type, name);
        }

        // Calls a message; an IEnumerator result runs as a coroutine; an exception is logged, as Unity does.
        internal static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        internal static void Call(Component c, string name)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed) return;
            MethodInfo m = Find(mb.GetType(), name);
            if (m != null) Invoke(mb, m, null);
        }

        static bool Silent(GameObject go) => go.asset || go.destroyed || Engine.Deferred(go);

        static long awakeCount;

        // A component on an active object: Awake once, then OnEnable if enabled.
        internal static void Activate(Component c)
        {
            if (!(c is Behaviour b) || b.destroyed || Silent(b.gameObject)) return;
            if (!b.awoken)
            {
                b.awoken = true;
                b.awakeOrder = ++awakeCount;
                Call(b, "Awake");
            }
            if (b.enabled && !b.enableCalled && !b.destroyed && b.gameObject.activeInHierarchy)
            {
                b.enableCalled = true;
                b.OnEnabledByEngine();
                Call(b, "OnEnable");
            }
        }

        internal static void Deactivate(Component c)
        {
            if (!(c is Behaviour b) || !b.enableCalled) return;
            b.enableCalled = false;
            b.OnDisabledByEngine();
            Call(b, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.destroyed || Silent(b.gameObject) || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Activate(b); else Deactivate(b);
        }

        // The object went active or inactive in the hierarchy: its subtree follows.
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (Silent(go)) return;
            if (nowActive)
            {
                foreach (Component c in go.components.ToArray())
                    if (go.activeInHierarchy) Activate(c);
                foreach (Transform child in go.transform.children.ToArray())
                    if (child.gameObject.activeSelf && child.gameObject.activeInHierarchy) ActiveChanged(child.gameObject, true);
            }
            else
            {
                foreach (Component c in go.components.ToArray())
                {
                    Deactivate(c);
                    if (c is MonoBehaviour mb) Scheduler.Stop(mb, r => true);
                }
                foreach (Transform child in go.transform.children.ToArray())
                    if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Unlike Unity's WaitForSeconds and Coroutine, which derive from YieldInstruction, these two
    /// classes have no base class here.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;     // what the routine yielded last
        internal double resumeAt;    // for WaitForSeconds
        internal int lastFrame;      // the frame it last ran in
        internal bool done;
    }

    // Runs Invoke/InvokeRepeating and coroutines for the frame loop.
    internal static class Scheduler
    {
        sealed class Pending { internal MonoBehaviour mb; internal string name; internal MethodInfo method; internal double due; internal float rate; }

        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        const double Epsilon = 1e-5;

        internal static void Clear() { invokes.Clear(); routines.Clear(); }

        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            MethodInfo m = Lifecycle.Find(mb.GetType(), name);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            invokes.Add(new Pending { mb = mb, name = name, method = m, due = Engine.clock + time, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name) => invokes.RemoveAll(p => p.mb == (object)mb && (name == null || p.name == name));

        // Due invokes run once each per frame; they stop when their MonoBehaviour is destroyed.
        internal static void RunInvokes()
        {
            foreach (Pending p in invokes.ToArray())
            {
                if (!invokes.Contains(p)) continue;
                if (p.mb.destroyed) { invokes.Remove(p); continue; }
                if (Engine.clock + Epsilon < p.due) continue;
                if (p.rate > 0) p.due += p.rate; else invokes.Remove(p);
                Lifecycle.Invoke(p.mb, p.method, null);
            }
        }

        internal static Coroutine Start(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (mb.destroyed || mb.gameObject.asset || !mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = mb, routine = routine };
            routines.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour mb, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in routines.ToArray())
                if (c.owner == (object)mb && which(c)) { c.done = true; routines.Remove(c); }
        }

        // Runs the routine to its next yield and notes what it waits for.
        static void Step(Coroutine c)
        {
            c.lastFrame = Time.frameCount;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || c.done)
            {
                c.done = true;
                routines.Remove(c);
                return;
            }
            object y = c.routine.Current;
            c.waitFor = y;
            if (y is WaitForSeconds w) c.resumeAt = Engine.clock + w.seconds;
            else if (y is IEnumerator nested)
            {
                var child = new Coroutine { owner = c.owner, routine = nested };
                routines.Add(child);
                c.waitFor = child;
                Step(child);
            }
        }

        static bool Ready(Coroutine c)
        {
            switch (c.waitFor)
            {
                case WaitForSeconds _: return Engine.clock + Epsilon >= c.resumeAt;
                case Coroutine other: return other.done;
                // Any other yielded value resumes in the next frame here, whereas in Unity
                // WaitForEndOfFrame resumes at the end of the same frame and an AsyncOperation
                // waits until the operation is done.
                default: return true;
            }
        }

        static bool Alive(Coroutine c) => !c.owner.destroyed && c.owner.gameObject.activeInHierarchy;

        // After Update: every routine whose wait is over goes on (once per frame).
        internal static void RunCoroutines()
        {
            foreach (Coroutine c in routines.ToArray())
            {
                if (c.done || !routines.Contains(c)) continue;
                if (!Alive(c)) { c.done = true; routines.Remove(c); continue; }
                if (c.lastFrame < Time.frameCount && Ready(c)) Step(c);
            }
        }
    }
}
