// Stand-in for Unity's SceneManagement: scenes are the host's set-ups (EngineHost.SceneSetups); a load happens at the end of the frame
// (a name without a set-up loads an empty scene, as a scene whose content the first commit lacks).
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
            if (!EngineHost.SceneSetups.ContainsKey(sceneName)) Debug.LogError("Scene '" + sceneName + "' has no set-up in the host: it loads empty.");
            Engine.pendingScene = sceneName;
        }
    }
}
