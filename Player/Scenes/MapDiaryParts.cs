// Stands in for the diary and mini-plan objects of the scene file "persist" and for a mini plan of a scene file. The diary
// lies on the Diary layer, each part registering itself with ManagerDiary and keeping itself across scenes (its script
// adds its clips): the two page holders, each page's background, picture and numbers, the first text row (its script
// clones the others), the arrows, the slider with its pointer and page label. The mini plans' close button rides on the
// miniplan camera, whose clips show and hide it. A scene's mini plan, Tag_mp1 on the MiniPlan layer: its frame and the
// casket drawn in it. Button frames come from the atlases 4, 11 and 12 of LoadResTexGuiClass; other art is blank
// placeholders named after the object.
using UnityEngine;

public static class MapDiaryParts
{
    public static void Build()
    {
        for (int i = 1; i <= 2; i++)
        {
            SceneParts.Object("ParentDiary_page" + i, Vector3.zero, "Diary").AddComponent<parent_diary_page_class>();
            Pic("BgDiary" + i, 700, 560, 0f, 0.4f, 8f, "Diary").AddComponent<bg_diary_class>();
            Pic("PicDiary" + i, 250, 250, -1.7f, 0.8f, 7.5f, "Diary").AddComponent<pict_diary_class>();
            Text("NumDiaryPage" + i + "L", -1.7f, -2.2f, 7f, TextAnchor.MiddleCenter);
            Text("NumDiaryPage" + i + "R", 1.7f, -2.2f, 7f, TextAnchor.MiddleCenter);
        }
        Text("StringTextDiary1_1", 0.15f, 2.6f, 7f, TextAnchor.MiddleLeft);
        Button<arrow_left_diary_class>("ArrowLeftDiary", 50, 80, -3.9f, 0.4f, 7f, "Diary");
        Button<arrow_right_diary_class>("ArrowRightDiary", 50, 80, 3.9f, 0.4f, 7f, "Diary");
        Pic("SliderDiary", 500, 20, 0f, -2.75f, 8f, "Diary").AddComponent<BoxCollider2D>().gameObject.AddComponent<slider_diary_class>();
        Pic("PointerSliderDiary", 30, 30, 0f, -2.75f, 7.5f, "Diary").AddComponent<pointer_slider_diary_class>();
        Pic("LabelBgSliderDiary", 60, 40, 0f, -2.35f, 7f, "Diary").AddComponent<label_bg_slider_diary_class>();
        Text("Label_Num_slider_diary", 0f, -2.35f, 6.5f, TextAnchor.MiddleCenter);
        Button<mp_close_class>("mp_close", 50, 50, 3.7f, 2.7f, 28f, "MiniPlan", GameObject.Find("MiniPlanCamera").transform);
    }

    // A close-up view of the scene, hidden by ManagerMiniPlan until a scene script opens it.
    public static void MiniPlan()
    {
        Pic("mp1_frame", 800, 500, 0f, 0.5f, 30f, "MiniPlan").tag = "Tag_mp1";
        Pic("mp1_casket", 200, 150, 0f, 0.3f, 29f, "MiniPlan").tag = "Tag_mp1";
    }

    // A button of button_chang_img_behav: its role script takes its four looks from an atlas (its placeholder gives the collider its size).
    public static GameObject Button<T>(string name, int w, int h, float x, float y, float z, string layer, Transform parent = null) where T : MonoBehaviour
    {
        var go = Pic(name, w, h, x, y, z, layer, parent);
        go.AddComponent<button_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        go.AddComponent<T>();
        return go;
    }

    public static GameObject Pic(string name, int w, int h, float x, float y, float z, string layer, Transform parent = null)
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), layer, parent);
        go.AddComponent<SpriteRenderer>().sprite = Art(name, w, h);
        return go;
    }

    public static Sprite Art(string name, int w, int h) =>
        Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));

    // A diary text: a page number, the page label or a row, kept and registered by string_text_diary_class.
    static void Text(string name, float x, float y, float z, TextAnchor anchor)
    {
        var text = SceneParts.Text(name, "", new Vector3(x, y, z), "Diary").GetComponent<TextMesh>();
        (text.characterSize, text.fontSize, text.anchor) = (0.1f, 20, anchor);
        text.gameObject.AddComponent<string_text_diary_class>();
    }
}
