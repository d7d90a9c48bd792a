// Stands in for the scene file "main_menu": the scene's camera, the background holding the scene script, the greeting.
using UnityEngine;

public static class main_menu
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;

        var bg = SceneParts.Sprite("background_main_menu", "Images/Menu/main_menu_bg", new Vector3(0f, 0f, 100f), "Add_Main");
        bg.AddComponent<BoxCollider2D>();
        bg.AddComponent<background_main_menuClass>();

        var hello = SceneParts.Text("HelloText", "", new Vector3(-5.5f, 3.4f, 50f), "Add_Main");
        hello.GetComponent<TextMesh>().characterSize = 0.25f;
        hello.AddComponent<HelloTextClass>();
    }
}
