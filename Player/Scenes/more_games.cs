// Stands in for the scene file "more_games": its camera, the background, the store button (its name gives the message
// tag of its address) and the exit back to the main menu; both wear atlas 27's "x" frames, which their scripts load.
using UnityEngine;

public static class more_games
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        SceneParts.Sprite("more_games_bg", "Images/Menu/main_menu_bg", new Vector3(0f, 0f, 100f), "Add_Main");
        Button("url_more_games", new Vector3(0f, 0f, 50f)).AddComponent<url_more_games_class>();
        Button("btn_more_games_exit", new Vector3(6.2f, 3.2f, 50f)).AddComponent<btn_more_games_exit_class>();
    }

    static GameObject Button(string name, Vector3 position)
    {
        var go = SceneParts.Object(name, position, "Add_Main");
        var tex = TPackManager.getAtlas("Images/Double/AskDouble/close_ask_double_set").getUnityTexture("x");
        go.AddComponent<SpriteRenderer>().sprite = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        go.AddComponent<button_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        return go;
    }
}
