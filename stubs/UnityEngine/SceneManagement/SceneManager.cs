// Stand-in for Unity's SceneManagement: scenes are the host's set-ups (EngineHost.SceneSetups); a load happens at the end of the frame.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        // The set-up's position in EngineHost.SceneSetups, standing in for the build index.
        public int buildIndex => EngineHost.SceneSetups.Keys.ToList().IndexOf(name);
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };

        public static void LoadScene(string sceneName)
        {
            if (EngineHost.SceneSetups.ContainsKey(sceneName)) Engine.pendingScene = sceneName;
            else Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: the host has no set-up for it.");
        }
    }
}
