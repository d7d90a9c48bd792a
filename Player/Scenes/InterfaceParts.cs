// Stands in for the interface objects of the scene file "persist" that the inventory and HOG scripts look up, each kept
// across scenes by its own script (or by sound_play_ctrl): the inventory panel's diary, map and menu buttons and the knife
// tool (they ride on the panel), sound_play_ctrl's fly particles and their targets for each of the nine slots, the three
// gates over the HOG table, the "item found" window in front of the full lock (z 13), the minigame table's skip button.
// Sprites in script fields are blank placeholders named after their atlas frames; clips are built here as a scene file
// holds them, with the events the scripts have a method for.
using System;
using UnityEngine;

public static class InterfaceParts
{
    public static void Build(Transform inventory, sound_play_ctrl sound)
    {
        Button<btn_diary_inv_class>("Btn_diary_inv", "inv_diary", -4.6f, -3.3f, 18f, inventory);
        Button<btn_map_inv_class>("Btn_map_inv", "inv_map", -3.9f, -3.3f, 18f, inventory);
        Button<btn_menu_inv_class>("Btn_menu_inv", "inv_menu", 3.85f, -3.3f, 18f, inventory);
        var knife = Pic("knifeAddInv", "knife_inv", 50, 50, -3.25f, -3.3f, 19f, inventory);
        knife.AddComponent<add_inventory_class>();
        knife.AddComponent<default_interface>();

        // per slot: the particle that flies with an item, a second one for a second item to the same slot, the spot they fly to
        sound.BufPfFlyParticleFlyInv = new GameObject[9];
        sound.BufPfFlyParticleDoubleFlyInv = new GameObject[9];
        sound.BufTargetFlyParticleFlyInv = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            var slot = new Vector3(-2.58f + 0.71f * i, -3.3f, 19f);
            sound.BufTargetFlyParticleFlyInv[i] = SceneParts.Object("TargetFlyParticleFlyInv" + i, slot, "Interface", inventory);
            sound.BufPfFlyParticleFlyInv[i] = FlyParticle("PfFlyParticleFlyInv" + i);
            sound.BufPfFlyParticleDoubleFlyInv[i] = FlyParticle("PfFlyParticleDoubleFlyInv" + i);
        }

        // the gates over the columns of names on the HOG table (hog_gate_click hides them until a HOG activates them)
        for (int i = 1; i <= 3; i++)
        {
            float x = -2.26f + 2.26f * (i - 1);
            var gate = Pic("GateHogClose_" + i, "gate_hog", 220, 120, x, -3.11f, 15f);
            gate.AddComponent<BoxCollider2D>();
            // opening, it slides down by its height (as ActivateGatesOnHogTable places an open gate)
            Clips(gate, FormattableString.Invariant($"F_start_open 0.5 localPosition:{x},-4.31,15 OnEndGateOpen"), "F_start_drag 0.3 OnEndGateDrag");
            gate.AddComponent<hog_gate_click>();
            gate.AddComponent<hog_mouse_react_gate>();
        }

        // "You found:": the window, its title and its OK button; the found item is shown on the window
        var msg = Pic("bg_msg_found", "bg_msg_found", 500, 350, 0f, 0.5f, 9f);
        var title = SceneParts.Text("title_text_msg_found", "", new Vector3(0f, 1.6f, 8.5f), "Interface", msg.transform);
        title.GetComponent<TextMesh>().characterSize = 0.12f;
        title.AddComponent<title_text_msg_found_class>();
        Button<btn_msgfound_class>("btn_msg_found", "btn_msg_found", 0f, -0.7f, 8.5f, msg.transform);
        msg.AddComponent<bg_msg_found_class>(); // after its children's scripts: they start before it puts the window away

        // right of the skip dial on the minigame table, on its layer
        var table = GameObject.Find("MinigameBg");
        var skip = Button<btn_skip_mg_inv_class>("btn_skip_mg_inv", "mg_skip", 5.5f, -3.34f, 50f, table.transform);
        skip.layer = table.layer;
    }

    // A font button: its picture, the behaviours that give it its title and hover zoom, its role with the four looks.
    static GameObject Button<T>(string name, string art, float x, float y, float z, Transform parent) where T : MonoBehaviour
    {
        var go = Pic(name, art, 60, 60, x, y, z, parent);
        go.AddComponent<buttonfont_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        var role = go.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(Sprite))
                field.SetValue(role, Art(art + (field.Name.Contains("Hover") ? "_h" : field.Name.Contains("Pressed") ? "_d" : field.Name.Contains("InActive") ? "_i" : ""), 60, 60));
        return go;
    }

    // A one-shot particle that flies with EffectSettings; inactive until an item takes it.
    static GameObject FlyParticle(string name)
    {
        var go = SceneParts.Object(name, new Vector3(0f, -3.3f, 23f), "Interface");
        go.AddComponent<ParticleSystem>().loop = false;
        go.AddComponent<EffectSettings>();
        go.SetActive(false);
        return go;
    }

    static GameObject Pic(string name, string art, int w, int h, float x, float y, float z, Transform parent = null)
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), "Interface", parent);
        go.AddComponent<SpriteRenderer>().sprite = Art(art, w, h);
        return go;
    }

    static void Clips(GameObject go, params string[] clips) =>
        go.AddComponent<Animator>().runtimeAnimatorController = RuntimeAnimatorController.FromText(go.name, string.Join("\n", clips));

    static Sprite Art(string name, int w, int h) =>
        Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
}
