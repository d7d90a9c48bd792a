// Stands in for the scene file "video": the intro. The camera; the full-screen quad "VideoQuadScr" holding the scene script
// VideoClass (its material gets the movie, its AudioSource the movie's sound); the subtitle line over its background, the fade
// quad (their scripts stretch them over the screen and hide them at start); the skip button with the frames of atlas 3.
// Everything on Add_Main, in front of the quad.
using UnityEngine;

public static class video
{
    const string SkipAtlas = "Images/Menu/skip_video_set"; // atlas 3 of LoadResTexGuiClass

    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;

        var screen = SceneParts.Object("VideoQuadScr", Vector3.zero, "Add_Main");
        screen.transform.localScale = new Vector3(2f * SceneParts.OrthoSize * UserDefinedClass.DEF_ResX_wide_shabl / UserDefinedClass.DEF_ResY, 2f * SceneParts.OrthoSize, 1f);
        screen.AddComponent<MeshRenderer>();
        screen.AddComponent<AudioSource>();
        var script = screen.AddComponent<VideoClass>();

        script.ObjBgSubtitle = Picture("BgSubtitle", 100, 60, new Vector3(0f, -3.2f, -1f), new Color(0f, 0f, 0f, 0.5f));
        script.ObjBgSubtitle.AddComponent<bg_subtitle_class>();
        var text = SceneParts.Text("TextSubtitle", "", new Vector3(0f, -3.2f, -1.5f), "Add_Main").GetComponent<TextMesh>();
        (text.characterSize, text.anchor) = (0.1f, TextAnchor.MiddleCenter);
        script.TextSubtitle = text.gameObject.AddComponent<text_subtitle_class>();
        script.ObjFadeVideo = Picture("FadeVideo", 100, 100, new Vector3(0f, 0f, -3f), Color.black);
        script.ObjFadeVideo.AddComponent<fade_video_class>();

        var skip = SceneParts.Object("btn_skip_video", new Vector3(0f, 0f, -2f), "Add_Main");
        skip.AddComponent<SpriteRenderer>().sprite = Frame("skip_video");
        skip.AddComponent<BoxCollider2D>();
        skip.AddComponent<buttonfont_chang_img_behav>();
        skip.AddComponent<button_scale_behav>();
        var button = skip.AddComponent<btn_skip_video_class>();
        (button.SpriteNorm, button.SpriteHover, button.SpritePressed, button.SpriteInActive) = (Frame("skip_video"), Frame("skip_video_h"), Frame("skip_video_d"), Frame("skip_video_i"));
    }

    static Sprite Frame(string frame)
    {
        var tex = TPackManager.getAtlas(SkipAtlas).getUnityTexture(frame);
        return Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
    }

    static GameObject Picture(string name, int w, int h, Vector3 position, Color color)
    {
        var go = SceneParts.Object(name, position, "Add_Main");
        var sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
        sr.color = color;
        return go;
    }
}
