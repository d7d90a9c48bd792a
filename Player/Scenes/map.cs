// Stands in for the scene file "map": its camera (mapscene_camera with the spot filter), the close button riding on it
// and a camera under it for the scene titles, which the map shows on Default; on Add_Main, behind the lock (z 13), the
// map picture the camera scrolls over, the "you are here" marker and the two icon templates the camera clones for each
// open scene (with or without tasks). The close button's frames come from atlas 14; other art is blank placeholders.
using UnityEngine;

public static class map
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        cam.gameObject.AddComponent<CameraFilterPack_FX_Spot>();
        SceneParts.Camera("TitleCamera", 1, SceneParts.Layers("Default")).transform.parent = cam.transform;
        var scene = cam.gameObject.AddComponent<mapscene_camera>();
        scene.ObjBg = MapDiaryParts.Pic("map_bg", 2048, 2048, 0f, 0f, 100f, "Add_Main");
        scene.ObjIamHere = MapDiaryParts.Pic("map_iamhere", 40, 60, 0f, 0f, 90f, "Add_Main");
        scene.ObjAccessOnlyScene = Icon("map_icon_open");
        scene.ObjAccessAndTaskOnScene = Icon("map_icon_tasks");
        MapDiaryParts.Button<map_close_set_class>("map_close", 60, 60, 6.3f, 3.3f, 50f, "Add_Main", cam.transform);
    }

    // An icon template: its four looks in map_icon_class, the scene's title on hover.
    static GameObject Icon(string art)
    {
        var icon = MapDiaryParts.Button<map_icon_class>(art, 70, 70, 0f, 0f, 95f, "Add_Main");
        var role = icon.GetComponent<map_icon_class>();
        (role.SpriteNorm, role.SpriteHover, role.SpritePressed, role.SpriteInActive) =
            (MapDiaryParts.Art(art, 70, 70), MapDiaryParts.Art(art + "_h", 70, 70), MapDiaryParts.Art(art + "_d", 70, 70), MapDiaryParts.Art(art + "_i", 70, 70));
        icon.AddComponent<show_exit_scene_title_class>();
        return icon;
    }
}
