// Stands in for the scene file "persist": the objects that live through the whole game (DontDestroyOnLoad), each
// registering itself with ManagerGlobaLFunc and its managers; unload_persist_scene then leaves for the first real scene.
using UnityEngine;

public static class persist
{
    public static void Build()
    {
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        new GameObject("unload_persist_scene").AddComponent<unload_persist_scene>();

        // the cameras kept across scenes, each drawing its layers over the scene's own cameras
        var mapCam = SceneParts.Camera("MapCamera", 7, SceneParts.Layers("Map"));
        mapCam.gameObject.AddComponent<CameraFilterPack_FX_Spot>();
        mapCam.gameObject.AddComponent<map_camera>();
        SceneParts.Camera("FadeCamera", 1, SceneParts.Layers("Fade")).gameObject.AddComponent<fade_camera_class>();
        var mpCam = SceneParts.Camera("MiniPlanCamera", 3, SceneParts.Layers("MiniPlan"));
        SceneParts.Animator(mpCam.gameObject, "Animations/Camera/MiniPlanCamera");
        mpCam.gameObject.AddComponent<miniplan_camera>();
        var interfCam = SceneParts.Camera("InterfaceCamera", 4, SceneParts.Layers("Interface", "AboveInterface"));
        interfCam.gameObject.AddComponent<interface_camera>();
        SceneParts.Camera("DiaryCamera", 5, SceneParts.Layers("Diary")).gameObject.AddComponent<diary_camera>();
        SceneParts.Camera("MenuCamera", 6, SceneParts.Layers("MenuOpt")).gameObject.AddComponent<menu_camera>();
        SceneParts.Camera("TextureCamera", -1, SceneParts.Layers("RendTexture_camera")).gameObject.AddComponent<texture_camera>(); // renders the submenus

        // the fade over the scene on a scene change and under a miniplan (on the Fade layer while shown)
        var fade = SceneParts.Sprite("FadeSprite", "Images/Common/fade_black", new Vector3(0f, 0f, 1f));
        SceneParts.Animator(fade, "Animations/Fade/FadeSprite");
        fade.AddComponent<glob_fade_sprite>();
        var blink = SceneParts.Object("ParticleBlinkActObj", Vector3.zero);
        blink.AddComponent<ParticleSystem>().loop = false; // one sparkle per blink
        blink.AddComponent<particle_active_obj_blink_class>();

        // the full-screen trigger of ControlMouseEvents, and the sound control that hands it on at each scene load
        var lockTrigger = SceneParts.Sprite("LockTrigger", "Images/Interface/full_lock", new Vector3(0f, 0f, 13f), "Interface");
        lockTrigger.AddComponent<BoxCollider2D>();
        lockTrigger.AddComponent<full_lock_class>();
        var descTemplate = SceneParts.Text("Text3dDescTemplate", "", new Vector3(0f, 20f, 30f), "Interface").GetComponent<TextMesh>();
        (descTemplate.characterSize, descTemplate.anchor) = (0.1f, TextAnchor.MiddleCenter); // its clones (HOG names, item counters) turn their renderer on
        descTemplate.GetComponent<MeshRenderer>().enabled = false;
        descTemplate.gameObject.AddComponent<BoxCollider2D>().enabled = false; // the HOG names' that OpenHog pairs off (they hit with the one added in Start; off, a counter's leaves its item clickable)
        var sound = new GameObject("SoundControl");
        for (int i = 0; i < ManagerSound.DEF_Max_Count_Sound_Channels; i++) sound.AddComponent<AudioSource>();
        var soundCtrl = sound.AddComponent<sound_play_ctrl>();
        soundCtrl.PLockTrigger = lockTrigger;
        soundCtrl.font_desc_inv = new Font();
        soundCtrl.BufPfFlyParticleFlyInv = new GameObject[0];
        soundCtrl.BufPfFlyParticleDoubleFlyInv = new GameObject[0];
        soundCtrl.BufTargetFlyParticleFlyInv = new GameObject[0];
        sound.AddComponent<InitSaveSceneStruct>();
        new GameObject("LoadResTexGuiEmpty").AddComponent<LoadResTexGuiClass>();

        // the title templates every buttonfont_chang_img_behav clones, in any scene
        foreach (var name in new[] { "Text3dArialFontTemplate", "Text3dGeorgeFontTemplate", "Text3dBtnMenuFontTemplate" })
            SceneParts.Text(name, "", new Vector3(0f, 20f, 30f), "Interface").AddComponent<font_btnmenu_template_class>();

        // the main-menu frame effects (their lists are made on the first scene load)
        SceneParts.Sprite("white_increment_menu", "Images/Menu/white_increment", new Vector3(0f, 0f, 40f), "Interface").AddComponent<white_increment_menuClass>();
        SceneParts.Sprite("black_decrement_menu", "Images/Menu/black_decrement", new Vector3(0f, 0f, 41f), "Interface").AddComponent<black_decrement_menuClass>();
        SceneParts.Sprite("white_decrement_menu", "Images/Menu/white_decrement", new Vector3(0f, 0f, 42f), "Interface").AddComponent<white_decrement_menuClass>();
        OptionsParts.Build();

        // the interface panels sliding in from the bottom; the inventory and common panels ride on the interface camera;
        // the minigame table's place is behind its skip dial (z 51-56)
        SceneParts.Sprite("hog_bg_table", "Images/Interface/hog_bg", new Vector3(0f, -3.34f, 21f), "Interface").AddComponent<HogBgClass>();
        SceneParts.Sprite("MinigameBg", "Images/Interface/minigame_bg", new Vector3(0f, -3.34f, 60f), "Interface").AddComponent<MinigameBgClass>();
        var inventory = SceneParts.Sprite("inventory_bg_center", "Images/Interface/inventory_bg", new Vector3(0f, -3.34f, 20f), "Interface", interfCam.transform);
        var common = SceneParts.Sprite("InterfCommonBg", "Images/Interface/interf_common_bg", new Vector3(0f, -3.54f, 23f), "Interface", interfCam.transform);

        // what InventoryGlobFuncClass.InitInventory takes over (from InventoryBgClass.Awake)
        foreach (var name in new[] { "PfParticleClickOnInvObj", "PfParticleStopInvObj", "PfParticleOpenPlusPlan" })
            SceneParts.Object(name, new Vector3(0f, -3.59f, 18f), "Interface").AddComponent<ParticleSystem>().loop = false;
        // the HOG's spark (a clone per found item) flies to the name on the table, whose trigger it hits
        GameObject.Find("PfParticleOpenPlusPlan").AddComponent<EffectSettings_v1>().gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
        SceneParts.Sprite("cross_text_classic_hog", "Images/Interface/cross_text_classic_hog", new Vector3(0f, 0f, 17f), "Interface");
        SceneParts.Object("PlusFlyParticle_inv_anim", new Vector3(0f, 0f, 17f), "Interface").AddComponent<fly_plus_anim_class>();
        foreach (var side in new[] { "bottom", "up", "left", "right" })
            SceneParts.Animator(SceneParts.Object("PlusOpenPlan_inv_anim_" + side, new Vector3(0f, 0f, 16f), "Interface"), "Animations/Persist/Inventory/PlusOpenPlan_inv_anim_" + side);
        GameObject.Find("PlusOpenPlan_inv_anim_bottom").AddComponent<open_plus_anim_class>(); // its clip's end ends the opening
        for (int i = 1; i <= 9; i++)
            SceneParts.Animator(SceneParts.Sprite("PlusOption" + i + "_inv", "Images/Interface/plus_option", new Vector3(-2.58f + 0.71f * (i - 1), -3.3f, 18f), "Interface"),
                "Animations/Persist/Inventory/PlusOption_inv").gameObject.AddComponent<show_plus_sign_class>();
        SceneParts.Sprite("bg_DetailPlus_plan", "Images/Interface/bg_detail_plan", new Vector3(0f, 0.5f, 15f), "Interface").AddComponent<bg_detail_plan_class>();
        inventory.AddComponent<InventoryBgClass>();
        common.AddComponent<InterfCommonBgClass>();
        DialogParts.Build();
        InterfaceParts.Build(inventory.transform, soundCtrl);
        MoneyParts.Build();
        MapDiaryParts.Build();
    }
}

// Building blocks of the scene set-ups: objects placed as a scene file holds them, with art and controllers from Resources.
public static class SceneParts
{
    public const float OrthoSize = 3.84f; // 768 pixels at 100 pixels a unit

    public static int Layers(params string[] names)
    {
        int mask = 0;
        foreach (var n in names) mask |= 1 << LayerMask.NameToLayer(n);
        return mask;
    }

    public static GameObject Object(string name, Vector3 position, string layer = "Default", Transform parent = null)
    {
        var go = new GameObject(name) { layer = LayerMask.NameToLayer(layer) };
        go.transform.parent = parent;
        go.transform.position = position;
        return go;
    }

    // An orthographic camera at the scene's origin that clears depth only.
    public static Camera Camera(string name, float depth, int cullingMask)
    {
        var cam = Object(name, new Vector3(0f, 0f, -10f)).AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = OrthoSize;
        cam.depth = depth;
        cam.cullingMask = cullingMask;
        cam.clearFlags = CameraClearFlags.Depth;
        cam.backgroundColor = Color.black;
        return cam;
    }

    public static GameObject Sprite(string name, string art, Vector3 position, string layer = "Default", Transform parent = null)
    {
        var go = Object(name, position, layer, parent);
        go.AddComponent<SpriteRenderer>().sprite = Resources.Load(art, typeof(Sprite)) as Sprite;
        return go;
    }

    public static GameObject Text(string name, string text, Vector3 position, string layer = "Default", Transform parent = null)
    {
        var go = Object(name, position, layer, parent);
        go.AddComponent<MeshRenderer>();
        go.AddComponent<TextMesh>().text = text;
        return go;
    }

    public static Animator Animator(GameObject go, string controller)
    {
        var animator = go.AddComponent<Animator>();
        animator.runtimeAnimatorController = Resources.Load(controller, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        return animator;
    }
}
