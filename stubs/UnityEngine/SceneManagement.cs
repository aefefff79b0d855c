// Stand-in for UnityEngine.SceneManagement: scenes load at the end of the frame through Host,
// from the builders the host registered by build index.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; private set; }
        public int buildIndex { get; private set; }
    }

    public static class SceneManager
    {
        public static event Action<Scene, Scene> activeSceneChanged;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return Host.ActiveScene;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Host.RequestLoad(sceneBuildIndex);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            // Mode is ignored here; Unity loads Additive scenes beside the open ones.
            return Host.RequestLoadAsync(sceneBuildIndex);
        }

        internal static void RaiseLoaded(Scene old, Scene loaded)
        {
            activeSceneChanged?.Invoke(old, loaded);
            // Always Single here, unlike Unity, which passes the load's mode.
            sceneLoaded?.Invoke(loaded, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            activeSceneChanged = null;
            sceneLoaded = null;
        }
    }
}
