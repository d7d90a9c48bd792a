using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// I1-I10: hidden-object searches, the inventory, the interface panels and buttons, in the HOG scene scene01hog. Its
// scene script is missing from the first commit; HogScene stands in for it, recording what the game tells the scene.
public class HogTests
{
    /// <summary>
    /// These are the four single items that most searches list.
    /// </summary>
    const string Singles = "braslet rozetka moneta chasy";

    class HogScene : sceneTemplateClass
    {
        public readonly List<string> Heard = new List<string>();
        /// <summary>
        /// The scene's answer applies only to a skip asked at a minigame's start. A press on a full
        /// dial always gets not_fill.
        /// </summary>
        public En_mg_skip_fill SkipFill = En_mg_skip_fill.normal_fill;
        void Awake() => ManagerGlobaLFunc.RegisterSceneOnLoad(this);
        public override bool HelpHintPressing() => true;
        public override void IntefaceEndSwimming(En_typeInterface typeInterf) => Heard.Add("swum " + typeInterf);
        public override void OnArriveToInventory(string name_inv) => Heard.Add("arrived " + name_inv);
        public override void OnStartOpenHogGate(int num) => Heard.Add("gate " + num);
        public override void onPressingBtnSkipHog() => Heard.Add("skip hog");
        public override void OnOpenMenuOptionsOnScene() => Heard.Add("options");
        public override En_mg_skip_fill onPressSkipMinigame(bool atStart) { Heard.Add("skip mg " + atStart); return atStart ? SkipFill : En_mg_skip_fill.not_fill; }
    }

    /// <summary>
    /// This field is static because the scene-setup callback sets it. Every ToHogScene replaces it
    /// with the new scene's root.
    /// </summary>
    static HogScene scene;

    static GameObject Find(string name) => GameObject.Find(name);
    static string Run(string command) => PlayerHost.Run(command);
    static string Shown(string name) => PlayerHost.Show(name);

    // From the splash to a scene built as scene01hog with its scene script, with a player, as the game gets there.
    static void ToHogScene(string dir = null, string sceneName = "scene01hog")
    {
        // A folder passed in lets a later start read the same save.
        PlayerHost.Start(dir ?? Path.Combine(Path.GetTempPath(), "hog-tests-" + Guid.NewGuid().ToString("N")));
        // The setup builds the scene and adds HogScene to its background. HogScene registers in
        // Awake, before the game starts the scene.
        EngineHost.SceneSetups[sceneName] = () => { scene01hog.Build(); scene = Find("scene01hog_bg").AddComponent<HogScene>(); };
        Run("wait 5");
        ManagerGlobaLFunc.Instance.OpenPlayer("Ann");
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty); // the players' list closes, as Play closes it
        Run("wait 1");
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(sceneName);
        Run("wait 2");
    }

    // The scene script's start of a search: the table in view, the list (and gates) laid out on it, the table in again.
    static HogImplementationClass OpenSearch(EnHogType type, string names, int visible, Action<HogImplementationClass> gates = null)
    {
        ManagerGlobaLFunc.Instance.ShowUserControls(false, false, true, false);
        Run("wait 1");
        var hog = (HogImplementationClass)ManagerHog.GetHogReference(type, Find("hog_bg_table"));
        gates?.Invoke(hog);
        hog.OpenHog(names, names, null, visible);
        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, true, false);
        Run("wait 1");
        return hog;
    }

    static void ShowInventory()
    {
        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, false, true);
        Run("wait 1");
    }

    static void Take(string name, string image)
    {
        InventoryGlobFuncClass.FlyToInventory(name, image, new Vector3(5f, 2.5f, 45f));
        Run("wait 1.5");
    }

    // A click at a world point of the interface.
    static void ClickAt(float x, float y)
    {
        // Depth 15 puts the point in front of the interface camera. Only the screen x and y are
        // used.
        var p = ManagerGlobaLFunc.PInterfaceCamera.WorldToScreenPoint(new Vector3(x, y, 15f));
        // InvariantCulture writes a dot as the decimal mark on every machine, so the command reads
        // the same everywhere.
        Run(string.Format(CultureInfo.InvariantCulture, "mouse {0} {1}", p.x, p.y));
        Run("down");
        Run("up");
    }

    // I1: a classic list: a click on an item not on it does nothing; each found item crosses out its name (the apples
    // count down on one name) until none is left to find.
    [Fact]
    public void ClassicSearchCrossesOutEachFoundNameUntilAllAreFound()
    {
        ToHogScene();
        Assert.False(ManagerHog.ObjHogParticlesMainScene.activeSelf);
        // Seven names with six visible: the three apples share one name on the table.
        var hog = OpenSearch(EnHogType.classic, Singles + " yabloko1 yabloko2 yabloko3", 6);
        // A name still to find is green (0.35, 1, 0); a found one turns grey (0.5, 0.5, 0.5).
        Assert.Contains("brasletOnHogTable (-2.26, -2.69, 16) text=\"Bracelet\" color=(0.35, 1, 0, 1)", Shown("brasletOnHogTable"));
        Assert.Contains("text=\"Apple x 3\"", Shown("yabloko1OnHogTable"));

        // svecha is not on the list, so it stays in the scene. Finding yabloko2 counts the shared
        // apple name down to 2.
        Run("click svecha");
        Run("click yabloko2");
        Run("wait 1");
        Assert.Contains("svecha (-0.2, 0.9, 50)", Shown("svecha"));
        Assert.Contains("text=\"Apple x 2\" color=(0.35, 1, 0, 1)", Shown("yabloko1OnHogTable"));
        Assert.Equal(6, hog.GetNotFoundedHogObjs().Count);

        foreach (var name in Singles.Split(' ').Concat(new[] { "yabloko1", "yabloko3" }))
        {
            Run("click " + name);
            Run("wait 1");
        }
        // With every item found, the list of items not found is null, not empty.
        Assert.Null(hog.GetNotFoundedHogObjs());
        Assert.Contains("text=\"Bracelet\" color=(0.5, 0.5, 0.5, 1)", Shown("brasletOnHogTable"));
        Assert.Contains("text=\"Apple\" color=(0.5, 0.5, 0.5, 1)", Shown("yabloko1OnHogTable"));
        // There are five crosses: four single names and one apple name.
        Assert.Equal(5, PlayerHost.Screen().Count(l => l.StartsWith("cross_text_classic_hog(Clone)")));
        Assert.Null(Find("braslet"));
    }

    // I1, long list: only two names show; a found one gives its place to the next; an unknown name shifts no text.
    // Shadows: an item whose silhouette is not shown yet, or not on the list, is not taken; all found ends the search.
    [Fact]
    public void LongListGivesAFoundNamesPlaceToTheNextOne()
    {
        ToHogScene();
        // "nosuch" has no item in the scene, and only two names show at a time.
        OpenSearch(EnHogType.long_classic, "braslet nosuch moneta chasy", 2);
        Assert.Contains("text=\"Bracelet\"", Shown("brasletOnHogTable"));
        Assert.Contains("monetaOnHogTable (-2.26, -2.97, 16) text=\"Coin\"", Shown("monetaOnHogTable"));
        Assert.Null(Find("chasyOnHogTable"));

        // chasy's name is not shown yet, so it is not taken. braslet is found, and chasy takes
        // braslet's place at y -2.69.
        Run("click chasy");
        Run("click braslet");
        Run("wait 1");
        Assert.Contains("chasy (-1.4, 1.5, 50)", Shown("chasy"));
        Assert.Contains("chasyOnHogTable (-2.26, -2.69, 16) text=\"Watch\"", Shown("chasyOnHogTable"));
        Assert.Null(Find("brasletOnHogTable"));

        // The second part starts the scene again for a search by shadows.
        ToHogScene();
        var hog = OpenSearch(EnHogType.shadow, Singles, 3);
        // chasy's shadow is not shown yet among the three, and svecha is not listed, so neither
        // click takes anything.
        Run("click chasy");
        Run("click svecha");
        Run("wait 1.5");
        Assert.Contains("chasy (-1.4, 1.5, 50)", Shown("chasy"));
        Assert.Contains("svecha (-0.2, 0.9, 50)", Shown("svecha"));
        foreach (var name in Singles.Split(' '))
        {
            Run("click " + name);
            Run("wait 1.5");
        }
        Assert.Null(hog.GetNotFoundedHogObjs());
        // The last item found also removes its shadow.
        Assert.Null(Find("chasy_shadow"));
    }

    // I2: in a search by shadows, the gate over the first ones shakes without a key, sends a wrong key back and slides
    // open with its own, which stays in it. The shadows close up as they are found.
    [Fact]
    public void GateOverTheShadowsOpensOnlyWithItsKey()
    {
        ToHogScene();
        // Gate 1 is placed over the shadows, with hog_kluch as its key image.
        OpenSearch(EnHogType.shadow, Singles + " svecha", 4,
            hog => hog.ActivateGatesOnHogTable("Images/Hog/gate_hog", false, "", false, "", false, "Images/Hog/hog_kluch", "", ""));
        var gate = Find("GateHogClose_1");
        Assert.Contains("GateHogClose_1 (-2.26, -3.11, 15) sprite=gate_hog", Shown("GateHogClose_1"));

        Run("click GateHogClose_1");
        // The shake is the F_start_drag trigger of the gate's animator.
        Assert.Contains("F_start_drag", gate.GetComponent<Animator>().TriggersSet);
        Run("send hog_kluch_2 AttachToCursor");
        Run("click GateHogClose_1");
        Run("wait 1");
        // The wrong key (hog_kluch_2) leaves the cursor and goes back to its place, and the gate
        // stays closed.
        Assert.False(ManagerHog.stateGate1);
        Assert.Null(ManagerCursor.AttachedObjToCursor);
        Assert.Contains("hog_kluch_2 (-1, -1.2, 45)", Shown("hog_kluch_2"));

        Run("send hog_kluch_1 AttachToCursor");
        Run("click GateHogClose_1");
        Run("wait 1");
        Assert.True(ManagerHog.stateGate1);
        // The gate slides open down to y -4.31.
        Assert.Equal(-4.31f, gate.transform.position.y, 2);
        Assert.Contains("gate 1", scene.Heard);
        Assert.Null(ManagerCursor.AttachedObjToCursor);
        // The key leaves the scene; its sprite now shows in the gate's first child.
        Assert.Null(Find("hog_kluch_1"));
        Assert.Equal("hog_kluch", gate.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);

        Run("click braslet");
        Run("wait 1.5");
        Assert.Null(Find("braslet_shadow"));
        // The remaining shadows close up to the left once braslet's shadow is gone.
        Assert.Contains("rozetka_shadow (-2.98, -3.15", Shown("rozetka_shadow"));
        Assert.Contains("svecha_shadow (-0.43, -3.15", Shown("svecha_shadow"));
    }

    // I2, classic list: a name under a closed gate cannot be found until its key opens the gate.
    [Fact]
    public void NameUnderAClosedGateIsFoundOnlyOnceTheGateIsOpen()
    {
        ToHogScene();
        var hog = OpenSearch(EnHogType.classic, Singles + " svecha", 6,
            h => h.ActivateGatesOnHogTable("", false, "Images/Hog/gate_hog", false, "", false, "", "Images/Hog/hog_kluch", ""));
        Run("click svecha");
        Run("click braslet");
        Run("wait 1");
        Assert.Contains("svecha (-0.2, 0.9, 50)", Shown("svecha"));
        Assert.Null(Find("braslet"));
        // svecha is under the closed gate: it is not taken and is not among the items still to
        // find.
        Assert.DoesNotContain(Find("svecha"), hog.GetNotFoundedHogObjs());

        Run("send hog_kluch_2 AttachToCursor");
        Run("click GateHogClose_2");
        Run("wait 1");
        Run("click svecha");
        Run("wait 1");
        Assert.Null(Find("svecha"));
        Assert.Contains("text=\"Candle\" color=(0.5, 0.5, 0.5, 1)", Shown("svechaOnHogTable"));
    }

    // I3: items fly into the next slots; the pieces of the marble box share one slot and count up to the XML's three
    // (a fourth piece is counted in the save); a name without a tag flies nothing. The next start rebuilds them.
    [Fact]
    public void ItemsFlyIntoSlotsAndComeBackFromTheSave()
    {
        var dir = Path.Combine(Path.GetTempPath(), "hog-tests-" + Guid.NewGuid().ToString("N"));
        ToHogScene(dir);
        ShowInventory();
        Take("fleshka_inv", "inv_fleshka");
        // nothing_inv has no XML tag and flies nothing. Five arrivals are the flash drive plus
        // four pieces.
        Take("nothing_inv", "inv_fleshka");
        // Four pieces of the box: the slot shows at most the XML's 3/3, but the save counts 4.
        for (int i = 0; i < 4; i++) Take("part_shkatulka_inv", "inv_l11_mramor");
        Assert.Contains("fleshka_inv (-2.58, -3.29, 19) sprite=inv_fleshka", Shown("fleshka_inv"));
        Assert.Contains("part_shkatulka_inv (-1.87, -3.29, 19) sprite=inv_l11_mramor", Shown("part_shkatulka_inv"));
        Assert.Equal(new[] { "part_shkatulka_inv_text_subjId (-1.87, -3.52, 18) text=\"3/3\"" }, PlayerHost.Screen().Where(l => l.Contains("_text_subjId")));
        Assert.Equal(new[] { "fleshka_inv 1", "part_shkatulka_inv 4" }, ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Select(s => s.name + " " + s.count));
        Assert.Equal(5, scene.Heard.Count(h => h.StartsWith("arrived ")));
        Run("quit");

        // A new start on the same folder rebuilds the slots from the save.
        PlayerHost.Start(dir);
        Run("wait 5");
        Assert.Equal(-2.58f, Find("fleshka_inv").transform.position.x, 2);
        Assert.Equal("3/3", Find("part_shkatulka_inv_text_subjId").GetComponent<TextMesh>().text);
    }

    // I4: an inventory item follows the cursor and a right click sends it back; a wrong use is refused with a message
    // and sends it back; a used item leaves the inventory. A key of the scene follows the cursor and comes back.
    [Fact]
    public void InventoryItemFollowsTheCursorAndComesBackOrIsUsed()
    {
        ToHogScene();
        ShowInventory();
        Take("fleshka_inv", "inv_fleshka");
        var item = Find("fleshka_inv");
        var inv = item.GetComponent<inventory_obj_class>();
        Run("click fleshka_inv");
        Run("mouse 512 400");
        Assert.Equal(item, ManagerCursor.AttachedObjToCursor);
        var mouse = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
        // The item follows the cursor at depth 10, in front of the inventory.
        Assert.Equal(new Vector3(mouse.x, mouse.y, 10f), item.transform.position);
        Run("rclick");
        Run("wait 0.5");
        Assert.Null(ManagerCursor.AttachedObjToCursor);
        Assert.Contains("fleshka_inv (-2.58, -3.29, 19)", Shown("fleshka_inv"));

        Run("click fleshka_inv");
        // A refused use shows a rejection phrase and takes the item off the cursor.
        UserDefinedClass.uncorrect_use();
        Run("wait 0.5");
        Assert.NotNull(ManagerDialog.PRejectBgObj);
        Assert.Null(ManagerCursor.AttachedObjToCursor);

        Run("send hog_kluch_3 AttachToCursor");
        Run("mouse 100 600");
        Assert.Equal(Find("hog_kluch_3"), ManagerCursor.AttachedObjToCursor);
        Run("click fleshka_inv");
        Run("wait 0.5");
        Assert.Equal(item, ManagerCursor.AttachedObjToCursor);
        // Clicking the item while the key is held swaps them: the item goes to the cursor and the
        // key back to its place.
        Assert.Contains("hog_kluch_3 (0.5, -1.2, 45)", Shown("hog_kluch_3"));
        Run("click knifeAddInv"); // the knife, sent back by the item, leaves the item on the cursor once it is back
        Run("wait 0.5");
        Run("click fleshka_inv");
        Run("wait 1");
        Assert.Equal(item, ManagerCursor.AttachedObjToCursor);

        // RemoveFromInventory returns the object but does not destroy it; DestroyInventoryObject
        // is a separate call.
        Assert.Equal(item, InventoryGlobFuncClass.RemoveFromInventory("fleshka_inv", 0));
        inv.DestroyInventoryObject();
        Run("wait 0.5");
        Assert.Null(Find("fleshka_inv"));
        Assert.Empty(ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave);
    }

    // I5: a "+" over the flash drive's slot; a click on the flash drive opens the detail plan the game names (the scorpion's), a click beside it closes it; taken
    // out of the inventory, the flash drive leaves its slot (and its "+") to the next item.
    [Fact]
    public void PlusMarkerOpensTheDetailPlan()
    {
        ToHogScene();
        ShowInventory();
        Take("fleshka_inv", "inv_fleshka");
        Take("part_shkatulka_inv", "inv_l11_mramor");
        InventoryGlobFuncClass.SetPlusOptions("fleshka_inv", 0, true);
        Run("wait 0.5");
        Assert.Contains("PlusOption1_inv (-2.58, -3.3, 18)", Shown("PlusOption1_inv"));

        Run("click fleshka_inv");
        Run("wait 1");
        Assert.True(InventoryGlobFuncClass.F_DetailPlanOpened);
        Assert.Contains("invmp1_skorpion3 (0, 0.5, 14) sprite=invmp1_skorpion3", Shown("invmp1_skorpion3"));
        Assert.Contains("sprite=invmp1_skorpion_fon", Shown("invmp1_skorpion_fon"));

        // The click at (5.5, 3) lies outside the plan and closes it.
        ClickAt(5.5f, 3f);
        Run("wait 0.5");
        Assert.False(InventoryGlobFuncClass.F_DetailPlanOpened);
        Assert.Null(Find("invmp1_skorpion3"));
        // With the plan closed, a click on an item attaches it to the cursor as usual.
        Run("click part_shkatulka_inv");
        Assert.Equal(Find("part_shkatulka_inv"), ManagerCursor.AttachedObjToCursor);
        Run("rclick");

        InventoryGlobFuncClass.RemoveFromInventory("fleshka_inv", 0);
        Find("fleshka_inv").GetComponent<inventory_obj_class>().DestroyInventoryObject();
        Run("wait 1");
        // The box pieces move into the first slot, x -2.58, and the "+" goes with the flash drive.
        Assert.Contains("part_shkatulka_inv (-2.58, -3.29, 19)", Shown("part_shkatulka_inv"));
        Assert.Null(Find("PlusOption1_inv"));
    }

    // I6: the inventory and the HOG table slide out and in over half a second, their objects riding on them, and the
    // scene hears when one has come in.
    [Fact]
    public void PanelsSlideInAndOutAndTellTheScene()
    {
        ToHogScene();
        var inventory = Find("inventory_bg_center").transform;
        var table = Find("hog_bg_table").transform;
        // The inventory is out of view at y -4.34 and in view at -3.34. Midway through the
        // half-second slide it lies between the two.
        Assert.Equal(-4.34f, inventory.position.y, 2);
        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, false, true);
        Run("wait 0.25");
        Assert.InRange(inventory.position.y, -4.2f, -3.5f);
        Run("wait 0.5");
        Assert.Equal(-3.34f, inventory.position.y, 2);
        Assert.Contains("Btn_map_inv (-3.9, -3.3, 18)", Shown("Btn_map_inv"));
        Assert.Equal(new[] { "swum inventory" }, scene.Heard);

        ManagerGlobaLFunc.Instance.ShowUserControls(true, true, true, false);
        Run("wait 1");
        Assert.Equal(-3.34f, table.position.y, 2);
        Assert.Equal(-4.34f, inventory.position.y, 2);
        // The map button rides out with the inventory, so nothing is shown for it.
        Assert.Equal("", Shown("Btn_map_inv"));
        Assert.Equal(new[] { "swum inventory", "swum hog" }, scene.Heard);
    }

    // I7: in a HOG scene the diary button opens nothing without pages; the map button, set to skip the HOG, tells the
    // scene; back as the map button it starts the map. The knife tool (default_interface) stays across scenes.
    [Fact]
    public void InventoryButtonsSkipTheHogOrOpenTheMap()
    {
        ToHogScene();
        ShowInventory();
        Assert.Contains("Title_Btn_diary_inv (-4.59, -3.33, 17) text=\"Diary\"", Shown("Btn_diary_inv"));
        Run("click Btn_diary_inv");
        // With no diary pages, the diary does not open.
        Assert.False(ManagerGlobaLFunc.IsInterfaceOpened(En_maskInterface.diary));

        InventoryGlobFuncClass.SetBtnMapAndSkipHog(true);
        Assert.Contains("text=\"Skip\"", Shown("Btn_map_inv"));
        Run("click Btn_map_inv");
        // Only the HOG skip is heard; the minigame skip is not asked.
        Assert.Equal(new[] { "skip hog" }, scene.Heard.Where(h => h.StartsWith("skip")));
        Assert.False(ManagerMap.F_map_opening);

        InventoryGlobFuncClass.SetBtnMapAndSkipHog(false);
        Assert.Contains("text=\"Map\"", Shown("Btn_map_inv"));
        Run("click Btn_map_inv");
        Assert.True(ManagerMap.F_map_opening && ManagerGlobaLFunc.IsInterfaceOpened(En_maskInterface.map));
        // The knife and the menu button are still present after the map opens.
        Assert.True(Find("knifeAddInv") != null && Find("Btn_menu_inv") != null);
    }

    // I7: the menu button opens the options over the HOG scene, locking the map button but not the diary's.
    [Fact]
    public void MenuButtonOpensTheOptionsOverTheHogScene()
    {
        ToHogScene();
        ShowInventory();
        Run("click Btn_menu_inv");
        Run("wait 1");
        Assert.True(ManagerGlobaLFunc.IsInterfaceOpened(En_maskInterface.optmenu));
        Assert.True(ManagerGlobaLFunc.PMenuCamera.gameObject.activeSelf);
        Assert.Equal(MainMenuGlobClass.En_typeSubMenu.options, MainMenuGlobClass.CurOpenSubMenu);
        Assert.Contains("options", scene.Heard);
        Assert.False(ManagerGlobaLFunc.ObjBtnMap.GetComponent<Collider2D>().enabled);
        Assert.True(ManagerGlobaLFunc.ObjBtnDiary.GetComponent<Collider2D>().enabled);
    }

    // I8: "You found:" shows the lens over the scene; OK sends it into the inventory and closes the window.
    [Fact]
    public void FoundItemIsShownThenFliesToTheInventory()
    {
        ToHogScene();
        ShowInventory();
        // A null item opens nothing; the lens is shown after it.
        ManagerDialog.OpenMsgFound(null);
        ManagerDialog.OpenMsgFound(Find("linza_inv"));
        Run("wait 2");
        Assert.Contains("title_text_msg_found (0, 1.6, 8.5) text=\"You found:\"", Shown("bg_msg_found"));
        Assert.Contains("linza_inv (0, 0.5, 8) sprite=inv_linza", Shown("bg_msg_found"));
        Assert.Contains("Title_btn_msg_found", Shown("btn_msg_found"));

        Run("click btn_msg_found");
        Run("wait 2");
        Assert.Null(Find("bg_msg_found"));
        Assert.Contains("linza_inv (-2.58, -3.29, 19) sprite=inv_linza", Shown("linza_inv"));
        Assert.Contains("arrived linza_inv", scene.Heard);
        // Closing the window releases the full mouse lock.
        Assert.False(ControlMouseEvents.isFullLocking());
    }

    // I9: the hint sparkle visits the clickable active objects in turn, passing over a hidden one.
    [Fact]
    public void ActiveObjectsBlinkInTurn()
    {
        ToHogScene();
        var blink = Camera.main.GetComponent<blink_active_objs_class>();
        var particle = ManagerGlobaLFunc.ObjBlinkActObjParticle;
        // hog_kluch_1 is hidden right after it is added, so the sparkle must pass over it.
        blink.ListActiveObj.AddRange(new[] { Find("shkatulka"), Find("hog_kluch_1"), Find("hog_kluch_2") });
        Find("hog_kluch_1").SetActive(false);
        var seen = new List<string>();
        // The loop waits at most 30 s for three visits.
        for (int i = 0; i < 60 && seen.Count < 3; i++)
        {
            Run("wait 0.5");
            // The particle's x tells which object it is over.
            var at = particle.activeSelf ? blink.ListActiveObj.FirstOrDefault(o => o.transform.position.x == particle.transform.position.x) : null;
            // Consecutive repeats count once, so seen records each change of object.
            if (at != null && (seen.Count == 0 || seen[^1] != at.name)) seen.Add(at.name);
        }
        Assert.Equal(new[] { "hog_kluch_2", "shkatulka", "hog_kluch_2" }, seen);
        // The sparkle stands 4 units in front of its object.
        Assert.Equal(Find("hog_kluch_2").transform.position.z - 4f, particle.transform.position.z);
    }

    // I10, C6, I6: in a minigame the skip dial fills (two halves of 5 s) while the button is inactive (it takes no click); then the button is
    // active and a press asks the scene to skip and empties the dial. The dial and the button stay in their places on the table.
    [Fact]
    public void SkipButtonWaitsForTheDialThenAsksTheScene()
    {
        ToHogScene();
        ManagerGlobaLFunc.Instance.SwimMinigameInOutVisibleZone(true); // the table in view, a minigame scene loads
        Run("wait 1");
        Assert.False(Find("btn_skip_mg_inv").GetComponent<Collider2D>().enabled);
        // The minigame scene is built like scene01hog, so HogScene hears its start.
        EngineHost.SceneSetups["scene01mg1"] = EngineHost.SceneSetups["scene01hog"];
        ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01mg1");
        Run("wait 2");
        // A minigame's start asks the scene once, with atStart true.
        Assert.Equal(new[] { "skip mg True" }, scene.Heard);
        var button = Find("btn_skip_mg_inv").GetComponent<buttonfont_chang_img_behav>();
        var dial = new[] { ManagerMinigame.PSkipEmptyFillObj, ManagerMinigame.PSkipEmptyFillObj2, ManagerMinigame.PSkipFullFillObj, ManagerMinigame.PSkipFullFillObj2, button.gameObject };
        // Each offset is taken from MinigameBg's y; 0 means the part sits on the table.
        string OnTable() => string.Join(" ", dial.Select(o => o.transform.position.y - Find("MinigameBg").transform.position.y));
        // At 7 s the two 5-second halves are not done, so the button is inactive and takes no
        // click.
        Run("wait 7");
        Assert.False(button.GetInActive() || Find("btn_skip_mg_inv").GetComponent<Collider2D>().enabled);
        Assert.Equal("-3.34 0 0 0 0 0", Find("MinigameBg").transform.position.y + " " + OnTable());
        // At 10.5 s both halves are done: the button is active and the sparkle starts.
        Run("wait 3.5");
        Assert.True(button.GetInActive() && ManagerMinigame.BoxCollidFullFill.enabled);
        Assert.Contains("F_start_animation", ManagerMinigame.PParticleSkipAnimator.TriggersSet);

        Run("send btn_skip_mg_inv mOnMouseDown");
        Assert.Equal("skip mg False", scene.Heard.Last());
        Assert.False(button.GetInActive());
        // After the press the dial empties but every part keeps its place on the table, even after
        // the table swims out.
        Assert.Equal("0 0 0 0 0", OnTable());
        ManagerGlobaLFunc.Instance.SwimMinigameInOutVisibleZone(false);
        Run("wait 1");
        Assert.Equal("0 0 0 0 0", OnTable());
    }
}
