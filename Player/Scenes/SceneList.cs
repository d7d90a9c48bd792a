// Stands in for the build's scene list: each scene name the game loads, with the set-up that builds its objects.
using UnityEngine;

public static class SceneList
{
    public static void Register()
    {
        EngineHost.SceneSetups.Clear();
    }
}
