// Stand-in for the Unity engine (UnityEngine): Component, Behaviour and MonoBehaviour (the base
// of the game's scripts: Invoke, coroutines, print).
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        /// <summary>
        /// A destroyed component still returns its former GameObject here, because destroying it
        /// does not clear go; Unity instead throws MissingReferenceException on this access.
        /// </summary>
        public GameObject gameObject => go;
        public Transform transform => go?.transform;

        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();

        public void SendMessage(string methodName) => go.SendMessage(methodName);
        public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        internal bool awoken;        // Awake has run
        internal long awakeOrder;    // when Awake ran: Starts run in that order
        internal bool enableCalled;  // OnEnable has run and OnDisable not since

        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (value == enabledFlag) return;
                enabledFlag = value;
                Lifecycle.EnabledChanged(this);
            }
        }

        // What a built-in component does itself when it becomes enabled / disabled (e.g. playOnAwake).
        internal virtual void OnEnabledByEngine() { }
        internal virtual void OnDisabledByEngine() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Scheduler.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Scheduler.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Scheduler.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => Scheduler.CancelInvoke(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Scheduler.Start(this, routine);
        public void StopAllCoroutines() => Scheduler.Stop(this, c => true);
    }
}
