// Stands in for the scene file of "scene01hog", a hidden-object scene (its scene script is not in the first commit: the
// Player's `call` makes its calls). The camera; the picture; the hidden items of the hogs XML, each clicked and flying to
// the table itself (standart_click_item and standart_hog_item on one object); the silhouettes of the six single items for
// a search by shadows; the HOG's particle; the three gate keys and the box, active objects a scene script hands to the cursor or blinks;
// the lens the scene gives to the inventory, the scorpion's detail plan (on Interface); the rest on Add_Main. Art is blank placeholders.
using UnityEngine;

public static class scene01hog
{
    public static readonly string[] Items = { "braslet", "rozetka", "moneta", "chasy", "svecha", "kniga", "yabloko1", "yabloko2", "yabloko3" };

    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        // At z 100 the background is listed before the items at 50, since the screen lists the
        // higher z first.
        Pic("scene01hog_bg", 1366, 768, 0f, 0f, 100f);

        for (int i = 0; i < Items.Length; i++)
        {
            // x = -5 + 1.2*i (i = 8 gives 4.6); y cycles through 1.5, 0.9 and 0.3.
            var item = Pic(Items[i], 60, 60, -5f + 1.2f * i, 1.5f - 0.6f * (i % 3), 50f);
            item.AddComponent<standart_click_item>();
            item.AddComponent<standart_hog_item>();
            // Only the first six items get a silhouette; the three yabloko items have none.
            if (i >= 6) continue;
            var shadow = Pic(Items[i] + "_shadow", 60, 60, 0f, 0f, 50f);
            SceneParts.Animator(shadow, "Images/Interface/Animation/l07_hog_krab_shadow"); // the next one grows in before its Start
            shadow.AddComponent<standart_shadow_item>();
        }
        var spark = SceneParts.Object("ParticleHogMainScene", new Vector3(0f, 0f, 40f), "Add_Main");
        spark.AddComponent<ParticleSystem>();
        spark.AddComponent<particle_hog_mainscene_class>();
        for (int i = 1; i <= 3; i++) Pic("hog_kluch_" + i, 50, 50, -4f + 1.5f * i, -1.2f, 45f).AddComponent<active_object>();
        // The box alone gets a collider, so the mouse aims at its collider, not its sprite.
        Pic("shkatulka", 120, 100, 4f, -1f, 60f).AddComponent<BoxCollider2D>().gameObject.AddComponent<active_object>();
        Pic("linza_inv", 60, 60, 5f, 2.5f, 45f).GetComponent<SpriteRenderer>().sprite = Resources.Load("Images/InventoryItems/inv_linza", typeof(Sprite)) as Sprite;

        // the scorpion's detail plan (UserDefinedClass.GetObjsForOpenDetailPlanInv's answer for an item's "+"): its background and drawing over bg_DetailPlus_plan
        foreach (var (name, w, h, z) in new[] { ("invmp1_skorpion_fon", 600, 400, 14.5f), ("invmp1_skorpion3", 300, 200, 14f) })
        {
            var part = Pic(name, w, h, 0f, 0.5f, z, "Interface");
            part.tag = "Tag_plus_plan";
        }
        MapDiaryParts.MiniPlan();
    }

    static GameObject Pic(string name, int w, int h, float x, float y, float z, string layer = "Add_Main")
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), layer);
        // The blank texture is w by h pixels, with the pivot at its centre.
        go.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
        return go;
    }
}
