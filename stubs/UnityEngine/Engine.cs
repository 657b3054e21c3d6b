// Stand-in for the Unity engine (UnityEngine): the frame loop, the scene list, and Time.
//
// Engine is the host API: the only members here that Unity itself does not have. A host (a test,
// the example) does the part of the Unity player:
//   Engine.Reset()                                   a fresh engine: destroys every live object (kept
//                                                    ones too) without messages, clears invokes,
//                                                    coroutines, input, records, scenes, the build
//                                                    list, the Resources cache and the PlayerPrefs
//                                                    cache; Time back to 0. Call it first.
//   Engine.SetBuildScenes(params string[] names)     the build list (build index = position).
//   Engine.SetSceneContent(string scene, Action build)  what a scene holds: build() creates its
//                                                    objects when the scene loads. As in a Unity scene,
//                                                    Awake/OnEnable of what it creates run after it
//                                                    returns (fields set by build() are seen by Awake),
//                                                    then sceneLoaded fires; Start runs next frame.
//   Engine.Step(int frames = 1, float deltaTime = 0.025f)   runs frames.
//   Engine.Wait(float seconds, float deltaTime = 0.025f)    runs frames until that much game time
//                                                    (scaled) has passed (unscaled while timeScale is 0).
//   Engine.CreatePrefab(string name) -> GameObject   an asset: it and whatever is put under it get no
//                                                    messages and are not found, raycast or destroyed by
//                                                    scene loads; Instantiate(prefab) gives a live copy.
//   Input, set before a frame: Engine.mousePosition (screen pixels), Engine.mouseButton (button 0 held),
//     Engine.keys (keys held), Engine.touches, Engine.pointerOverUI (EventSystem's answer),
//     Engine.guiPress (the label of the GUI button pressed in the next frame's OnGUI),
//     Engine.guiText (what the next GUILayout.TextField returns).
//   Engine.Click(Vector3 screenPos)   press for one frame, release for one frame.
//   Engine.ClickWorld(Vector3 worldPos)   the same at Camera.main.WorldToScreenPoint(worldPos).
//   Records: Engine.soundsPlayed (clip names), Engine.openedURLs, Engine.quitCalled,
//     Engine.log (every Debug.Log/LogWarning/LogError/print line, as its plain message; exceptions
//     thrown by the game's messages are logged as "Type: message", as Unity does).
// Each frame: Start (pending, in the order the scripts woke), FixedUpdate, mouse messages, Update, due Invokes, coroutines,
// LateUpdate, OnGUI, then end of frame: pending Destroys, Quit,
// a pending scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static Vector3 mousePosition;
        public static bool mouseButton;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly List<Touch> touches = new List<Touch>();
        public static bool pointerOverUI;
        public static string guiPress;
        public static string guiText;

        public static readonly List<string> soundsPlayed = new List<string>();
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitCalled;
        public static readonly List<string> log = new List<string>();

        internal static double clock;        // scaled game time
        internal static bool inFrame;
        static int buildFrom;                // while a scene builder runs: objects newer than this wait
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
        static readonly List<string> buildScenes = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static int pendingScene = -1;
        static bool pendingQuit;
        static GameObject mouseTarget;

        public static void Reset()
        {
            foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            objects.Clear();
            pendingDestroys.Clear();
            Scheduler.Clear();
            mousePosition = Vector3.zero; mouseButton = false; keys.Clear(); touches.Clear();
            pointerOverUI = false; guiPress = null; guiText = null; mouseTarget = null;
            Input.Clear();
            clock = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
            SceneManager.active = new Scene("", -1);
            SceneManager.ClearHandlers();
            buildScenes.Clear(); builders.Clear(); pendingScene = -1; buildFrom = 0;
            Resources.Clear();
            PlayerPrefs.Drop();
            soundsPlayed.Clear(); openedURLs.Clear(); log.Clear();
            quitCalled = false; pendingQuit = false; Application.isQuitting = false;
        }

        public static void SetBuildScenes(params string[] names) { buildScenes.Clear(); buildScenes.AddRange(names); }

        public static void SetSceneContent(string sceneName, Action build) => builders[sceneName] = build;

        public static GameObject CreatePrefab(string name) => new GameObject(name, true, register: false);

        public static void Step(int frames = 1, float deltaTime = 0.025f)
        {
            for (int i = 0; i < frames; i++) RunFrame(deltaTime);
        }

        public static void Wait(float seconds, float deltaTime = 0.025f)
        {
            double target = clock + seconds, unscaled = 0;
            while (clock + 1e-5 < target && !(Time.timeScale <= 0 && unscaled + 1e-5 >= seconds))
            {
                RunFrame(deltaTime);
                unscaled += deltaTime;
            }
        }

        public static void Click(Vector3 screenPos)
        {
            mousePosition = screenPos;
            mouseButton = true;
            Step();
            mouseButton = false;
            Step();
        }

        public static void ClickWorld(Vector3 worldPos)
        {
            Camera cam = Camera.main;
            if (cam == null) throw new InvalidOperationException("ClickWorld needs a Camera.main");
            Click(cam.WorldToScreenPoint(worldPos));
        }

        // ---- the object registry ----

        internal static void Register(GameObject go) => objects.Add(go);

        // Live scene objects (not assets, not destroyed), oldest first; a copy, safe to change meanwhile.
        internal static List<GameObject> LiveObjects()
        {
            var list = new List<GameObject>(objects.Count);
            foreach (GameObject go in objects) if (!go.destroyed && !go.asset) list.Add(go);
            return list;
        }

        internal static bool Deferred(GameObject go) => buildFrom > 0 && go.id > buildFrom;

        // ---- Destroy ----

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed. Destroy the game object instead.");
                return;
            }
            if (t > 0 || inFrame) pendingDestroys.Add((obj, clock + t));
            else DestroyNow(obj, true);
        }

        internal static void DestroyNow(Object obj, bool messages)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go) { DestroyTree(go, messages); return; }
            if (obj is Component c)
            {
                if (messages && !c.gameObject.asset)
                {
                    Lifecycle.Deactivate(c);
                    if (c is Behaviour b && b.awoken) Lifecycle.Call(c, "OnDestroy");
                }
                c.gameObject.components.RemoveAll(x => ReferenceEquals(x, c));
                Forget(c);
                return;
            }
            obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb) { Scheduler.Stop(mb, r => true); Scheduler.CancelInvoke(mb, null); }
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, all);
        }

        static void DestroyTree(GameObject root, bool messages)
        {
            var all = new List<GameObject>();
            Collect(root, all);
            if (messages && !root.asset)
            {
                foreach (GameObject go in all)
                    foreach (Component c in go.components.ToArray()) Lifecycle.Deactivate(c);
                foreach (GameObject go in all)
                    foreach (Component c in go.components.ToArray())
                        if (c is Behaviour b && b.awoken && !b.destroyed) Lifecycle.Call(c, "OnDestroy");
            }
            root.transform.parent?.children.RemoveAll(t => ReferenceEquals(t, root.transform));
            foreach (GameObject go in all)
            {
                objects.RemoveAll(o => ReferenceEquals(o, go));
                go.destroyed = true;
                foreach (Component c in go.components) Forget(c);
            }
        }

        // ---- scenes ----

        internal static int SceneIndex(string name) => buildScenes.IndexOf(name);
        internal static string SceneName(int index) => index >= 0 && index < buildScenes.Count ? buildScenes[index] : null;

        internal static void RequestLoad(int index)
        {
            if (inFrame) pendingScene = index;
            else LoadNow(index);
        }

        static void LoadNow(int index)
        {
            foreach (GameObject go in LiveObjects())
                if (!go.destroyed && !go.kept && go.transform.parent == null) DestroyNow(go, true);
            string name = buildScenes[index];
            SceneManager.active = new Scene(name, index);
            if (builders.TryGetValue(name, out Action build))
            {
                int from = Object.lastId;
                buildFrom = from;
                try { build(); }
                finally
                {
                    buildFrom = 0;
                    foreach (GameObject go in LiveObjects())
                        if (go.id > from && go.activeInHierarchy)
                            foreach (Component c in go.components.ToArray())
                                if (go.activeInHierarchy) Lifecycle.Activate(c);
                }
            }
            SceneManager.RaiseLoaded(SceneManager.active);
        }

        internal static void RequestQuit()
        {
            if (inFrame) pendingQuit = true;
            else Application.SendQuit();
        }

        // ---- the frame ----

        static void RunFrame(float dt)
        {
            if (inFrame) throw new InvalidOperationException("Engine.Step called from inside a frame");
            inFrame = true;
            try
            {
                Time.frameCount++;
                Time.deltaTime = dt * Time.timeScale;
                clock += Time.deltaTime;
                Input.NewFrame();

                var all = new List<MonoBehaviour>();
                foreach (GameObject go in LiveObjects())
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour mb) all.Add(mb);

                foreach (MonoBehaviour mb in all.OrderBy(m => m.awakeOrder))
                    if (Runs(mb) && !mb.started) { mb.started = true; Lifecycle.Call(mb, "Start"); }
                Each(all, "FixedUpdate");
                MouseMessages();
                Each(all, "Update");
                Scheduler.RunInvokes();
                Scheduler.RunCoroutines();
                Each(all, "LateUpdate");
                GUI.inOnGUI = true;
                try { Each(all, "OnGUI"); } finally { GUI.inOnGUI = false; }

                var due = pendingDestroys.FindAll(p => clock + 1e-5 >= p.due);
                pendingDestroys.RemoveAll(p => clock + 1e-5 >= p.due);
                foreach (var p in due) DestroyNow(p.obj, true);
                if (pendingQuit) { pendingQuit = false; Application.SendQuit(); }
                if (pendingScene >= 0) { int index = pendingScene; pendingScene = -1; LoadNow(index); }
                guiPress = null;
            }
            finally { inFrame = false; }
        }

        static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy && !mb.gameObject.asset;

        static void Each(List<MonoBehaviour> all, string message)
        {
            foreach (MonoBehaviour mb in all)
                if (mb.started && Runs(mb)) Lifecycle.Call(mb, message);
        }

        // OnMouseDown / OnMouseDrag / OnMouseUp / OnMouseUpAsButton to the topmost collider under the mouse.
        static void MouseMessages()
        {
            if (Input.GetMouseButtonDown(0))
            {
                mouseTarget = UnderMouse();
                if (mouseTarget != null) SendToScripts(mouseTarget, "OnMouseDown");
            }
            else if (Input.GetMouseButtonUp(0))
            {
                GameObject target = mouseTarget;
                mouseTarget = null;
                if (target == null) return;
                SendToScripts(target, "OnMouseUp");
                if (UnderMouse() == target) SendToScripts(target, "OnMouseUpAsButton");
            }
            else if (Input.GetMouseButton(0) && mouseTarget != null) SendToScripts(mouseTarget, "OnMouseDrag");
        }

        static GameObject UnderMouse()
        {
            Camera cam = Camera.main;
            if (cam == null) return null;
            Collider2D hit = Physics2D.Topmost(Physics2D.At(cam.ScreenToWorldPoint(mousePosition), Physics2D.DefaultRaycastLayers));
            return hit == null ? null : hit.gameObject;
        }

        // Every script of the object gets the mouse messages, enabled or not (as in Unity).
        static void SendToScripts(GameObject go, string message)
        {
            foreach (Component c in go.components.ToArray()) Lifecycle.Call(c, message);
        }
    }

    public sealed class Time
    {
        static float scale = 1f;

        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }
    }
}
