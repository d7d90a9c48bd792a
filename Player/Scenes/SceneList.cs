// Stands in for the build's scene list: each scene name the game loads, with the set-up that builds its objects.
using UnityEngine;

public static class SceneList
{
    public static void Register()
    {
        EngineHost.SceneSetups.Clear();
        EngineHost.SceneSetups["splash_screen"] = splash_screen.Build;
        EngineHost.SceneSetups["persist"] = persist.Build;
        EngineHost.SceneSetups["main_menu"] = main_menu.Build;
        EngineHost.SceneSetups["scene01"] = scene01.Build;
        EngineHost.SceneSetups["shop_bandit"] = shop_bandit.Build;
        EngineHost.SceneSetups["shop"] = shop.Build;
        EngineHost.SceneSetups["scene01hog"] = scene01hog.Build;
        EngineHost.SceneSetups["more_games"] = more_games.Build;
        EngineHost.SceneSetups["level_menu"] = level_menu.Build;
        EngineHost.SceneSetups["minigame_menu"] = minigame_menu.Build;
        EngineHost.SceneSetups["map"] = map.Build;
        EngineHost.SceneSetups["video"] = video.Build;
    }
}
