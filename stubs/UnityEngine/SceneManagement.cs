// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement). A scene is a name
// in the host's build list (Engine.SetBuildScenes) plus the content the host registered for it
// (Engine.SetSceneContent). A load asked for during a frame happens at its end; asked for by the
// host between frames, at once.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0 }

    public struct Scene
    {
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }

        public string name { get; }
        public int buildIndex { get; }
    }

    public class SceneManager
    {
        internal static Scene active = new Scene("", -1);

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static void ClearHandlers() => sceneLoaded = null;
        internal static void RaiseLoaded(Scene scene) => sceneLoaded?.Invoke(scene, LoadSceneMode.Single);

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            int index = Engine.SceneIndex(sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            Engine.RequestLoad(index);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (Engine.SceneName(sceneBuildIndex) == null)
            {
                Debug.LogError("Cannot load scene: Invalid scene with build index " + sceneBuildIndex + ": the scene is not in the build settings.");
                return;
            }
            Engine.RequestLoad(sceneBuildIndex);
        }
    }
}
