// Stands in for the scene file "splash_screen": the splash camera and the logo.
using UnityEngine;

public static class splash_screen
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        cam.gameObject.AddComponent<main_camera_splash>();

        var logo = SceneParts.Sprite("SplashScreen", "Images/SplashScreen/logo1", new Vector3(0f, 0f, 10f));
        logo.AddComponent<BoxCollider2D>();
        SceneParts.Animator(logo, "Animations/SplashScreen/SplashScreen");
        logo.AddComponent<SplashScreen>();
    }
}
