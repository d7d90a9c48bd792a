// Stands in for the scene file "shop_bandit", the dog shop: the root holding shop_dog_control_class; page 1 (the cages
// with their pets, the shopkeeper, the info table, the arrow to the houses) and page 2 a screen to its right (the houses,
// the arrow back); the basket, the buy dialog and its two buttons, the exit, the effect templates, the particle camera.
// Sprites are blank placeholders named after their art; everything shown is on layer Add_Main. The parts shared with
// the garden shop (scene "shop") are here too.
using UnityEngine;

public static class shop_bandit
{
    /// <summary>
    /// Page 2's background is centred at x = 13.66. Its houses sit at x = 9.46, 13.66 and 17.86,
    /// and its back arrow at 13.66 − 6.1 = 7.56, which mirrors the forward arrow at 6.1 on page 1.
    /// </summary>
    const float PageStep = 13.66f; // one screen: move_pages_dog_shop_class slides page 1 by this

    // item name (its XML title tag), price, cage on page 1; house i+1 on page 2 is its home
    static readonly (string name, int price, float x, float y)[] Pets =
    {
        ("dog1", 500, -0.6f, 1.6f), ("dog2", 800, 1.9f, 1.6f), ("dog3", 1200, 4.4f, 1.6f),
        ("dog4", 2000, -0.6f, -1.5f), ("cat1", 600, 1.9f, -1.5f), ("cat2", 3000, 4.4f, -1.5f),
    };

    /// <summary>
    /// Each house is built before the pet that points to it within the same loop pass. The control
    /// script is added first, so its fields can be filled as each part is made.
    /// </summary>
    public static void Build()
    {
        var root = Obj("shop_dog", 0f, 0f, 0f, null);
        var ctrl = root.AddComponent<shop_dog_control_class>();
        ctrl.CamParticle = Cameras();
        // Both backgrounds hang directly under the root, so sliding page 1 does not carry page 2
        // with it. Everything on page 2 is parented to ObjBgPage2 instead.
        ctrl.ObjBgPage1 = Pic("shop_bg_page1", 1366, 768, 0f, 0f, 60f, root);
        ctrl.ObjBgPage2 = Pic("shop_bg_page2", 1366, 768, PageStep, 0f, 60f, root);
        var page1 = ctrl.ObjBgPage1;

        // The shopkeeper is parented to page 1, so it slides with that page.
        var bandit = Pic("bandit", 300, 560, -4.6f, -0.7f, 45f, page1).AddComponent<bandit_control_shop_class>();
        // Every part shares the shopkeeper's x of −4.6 and z of 44.5, between the body at 45 and
        // the money at 44. Only the idle hand starts visible.
        GameObject Part(string name, float y, bool on) { var go = Pic(name, 120, 80, -4.6f, y, 44.5f, bandit.gameObject); go.SetActive(on); return go; }
        bandit.ObjHand_idle = Part("bandit_hand_idle", -0.9f, true);
        bandit.ObjHand_wellcome = Part("bandit_hand_wellcome", -0.3f, false);
        bandit.ObjMouth_wellcome = Part("bandit_mouth_wellcome", 1.2f, false);
        bandit.ObjMouth_smileteeths = Part("bandit_mouth_smileteeths", 1.2f, false);
        // The money art gets its script and animator while still active and is hidden only
        // afterwards.
        bandit.ObjMoneyFall = Pic("money_fall", 200, 300, -4.6f, 0.6f, 44f, bandit.gameObject);
        bandit.ObjMoneyFall.AddComponent<shop_money_fall_class>();
        SceneParts.Animator(bandit.ObjMoneyFall, "Animations/Shop/money_fall");
        bandit.ObjMoneyFall.SetActive(false);
        ctrl.Pbandit_control_shop_class = bandit;
        var moves = page1.AddComponent<move_pages_dog_shop_class>();
        // This curve goes from 1 at time 0 down to 0.5 at time 1.
        moves.curveSpeedScreen = AnimationCurve.Linear(0f, 1f, 1f, 0.5f);
        moves.Pshop_dog_control_class = ctrl;
        moves.Pbandit_control_shop_class = bandit;

        // The table sits on page 1, while the dialog and exit hang on the root.
        ctrl.Pinfo_shop_table_control_class = InfoTable(-4.4f, 3.0f, page1);
        ctrl.Pconfirm_buy_dialog_shop_class = Dialog(ctrl.Pinfo_shop_table_control_class, root);
        Exit(ctrl.Pconfirm_buy_dialog_shop_class, root);
        Button<arrow_to_page2_shop_dog_class>("arrow_to_page2", "arrow", 90, 90, 6.1f, -3.2f, 30f, page1, false);
        var arrow1 = Button<arrow_to_page1_shop_dog_class>("arrow_to_page1", "arrow", 90, 90, PageStep - 6.1f, -3.2f, 30f, ctrl.ObjBgPage2, false);
        // The back arrow uses the same "arrow" art as the forward one, mirrored.
        arrow1.GetComponent<SpriteRenderer>().flipX = true;

        // The basket hangs on the root rather than on either page.
        ctrl.ObjBasket = Pic("basket", 180, 140, 0f, -2.2f, 20f, root);
        var basket = ctrl.ObjBasket.AddComponent<basket_shop_dog_class>();
        // The flying curve is flat at 0 and the speed curve is flat at 1. The target position
        // equals the basket's own starting position.
        basket.curveFlying = AnimationCurve.Linear(0f, 0f, 1f, 0f);
        basket.curveSpeed = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        basket.ObjArrowToPage1 = arrow1.gameObject;
        basket.target_pos_v3 = new Vector3(0f, -2.2f, 20f);

        for (int i = 0; i < Pets.Length; i++)
        {
            var (name, price, x, y) = Pets[i];
            // Columns step by 4.2 from PageStep − 4.2, and rows are 1.4 for the first three pets
            // and −1.7 for the rest. For example, i = 4 (cat1) gives hx = 13.66 and hy = −1.7, so
            // its plate sits at −3.2.
            float hx = PageStep - 4.2f + 4.2f * (i % 3), hy = i < 3 ? 1.4f : -1.7f;
            // The houses are named house1 to house6 but all share the "house" art.
            var house = Pic("house" + (i + 1), "house", 260, 260, hx, hy, 40f, ctrl.ObjBgPage2);
            house.AddComponent<button_chang_img_behav>();
            house.AddComponent<house_dog_shop_class>().ObjTextNamePlate = Text("house" + (i + 1) + "_plate", hx, hy - 1.5f, 39f, house);

            // The item itself has no sprite; its 2.2 × 2.6 collider covers the cage, and its
            // visible parts are its children.
            var item = Obj(name, x, y, 40f, page1);
            item.AddComponent<BoxCollider2D>().size = new Vector2(2.2f, 2.6f);
            var pet = item.AddComponent<item_dog_set_shop_class>();
            pet.priceItem = price;
            // This is the spot 0.4 below the cage centre, at the basket's z of 20.
            pet.pos_basket_v3 = new Vector3(x, y - 0.4f, 20f);
            pet.ObjHouseOfDog = house;
            // The pet's copy in its house is a child of the house on page 2, not of the item.
            pet.ObjDogInHouse = Pic(name + "_in_house", name, 150, 150, hx, hy, 39.5f, house);
            pet.ObjDog = Pic(name + "_pet", name, 150, 150, x, y, 39f, item);
            pet.ObjDogGlow = Pic(name + "_glow", "pet_glow", 200, 200, x, y, 39.5f, item);
            // Both grid states share size, place and z; only the closed one is shown at start.
            pet.ObjGridClosed = Pic(name + "_grid_closed", "grid_closed", 220, 260, x, y, 38f, item);
            pet.ObjGridOpened = Pic(name + "_grid_opened", "grid_opened", 220, 260, x, y, 38f, item);
            pet.ObjGridOpened.SetActive(false);
            pet.ObjDogInBasket = Pic(name + "_in_basket", name, 150, 150, x, y, 39f, item);
            // The lock hangs 0.9 below the cage centre. Its closed sprite is read back from its
            // renderer, and the scaled state is separate art.
            pet.ObjDogZamok = Pic(name + "_zamok", "zamok_closed", 60, 70, x, y - 0.9f, 37f, item);
            var zamok = pet.ObjDogZamok.AddComponent<zamok_dogshop_class>();
            zamok.sp_full_closed_zamok = pet.ObjDogZamok.GetComponent<SpriteRenderer>().sprite;
            zamok.sp_full_scale_zamok = Art("zamok_scale", 60, 70);
        }

        // Every template comes out of Effect inactive, with no parent and on the Particles layer.
        ctrl.ObjZamokEffTemplate = Effect("zamok_effect");
        ctrl.ObjBuyEffectTemplate = Effect("buy_effect");
        ctrl.ObjParticBasketTemplate = Effect("partic_basket");
        ctrl.ObjParticleAtHomeTemplate = Effect("partic_at_home");
    }

    // The scene's main camera (sound_play_ctrl gives it its layers and closing animation) and the particle camera.
    internal static Camera Cameras()
    {
        // Only the particle camera is returned; the main camera is left to be found by its
        // MainCamera tag.
        var cam = SceneParts.Camera("Main Camera", 0, -1);
        cam.tag = "MainCamera";
        cam.clearFlags = CameraClearFlags.SolidColor;
        var particles = SceneParts.Camera("CamParticle", 2, SceneParts.Layers("Particles"));
        // The particle camera uses a perspective projection with a 60° field of view.
        particles.orthographic = false;
        particles.fieldOfView = 60f;
        return particles;
    }

    internal static info_shop_table_control_class InfoTable(float x, float y, GameObject parent)
    {
        // Labels sit 1.6 left of x and values at x. The title row is at y + 0.4 and the price row
        // at y − 0.3; for (−4.4, 3.0) these come to 3.4 and 2.7.
        var table = Pic("info_shop_table", 420, 170, x, y, 45f, parent).AddComponent<info_shop_table_control_class>();
        table.tMesh_TitleOfTitleItem = Text("info_title_of_title", x - 1.6f, y + 0.4f, 44f, table.gameObject).GetComponent<TextMesh>();
        table.tMesh_TitleItem = Text("info_title", x, y + 0.4f, 44f, table.gameObject).GetComponent<TextMesh>();
        table.tMesh_TitleOfPriceItem = Text("info_title_of_price", x - 1.6f, y - 0.3f, 44f, table.gameObject).GetComponent<TextMesh>();
        table.tMesh_PriceItem = Text("info_price", x, y - 0.3f, 44f, table.gameObject).GetComponent<TextMesh>();
        table.sprite_MoneyUsd = Art("money_usd", 40, 40);
        table.sprite_MoneyCrystall = Art("money_crystall", 40, 40);
        // These two renderers sit on bare objects. The money icon starts as USD, and both stay
        // hidden until enabled later.
        table.spRendBuyAccess = Obj("info_buy_access", x + 1.6f, y - 0.3f, 44f, table.gameObject).AddComponent<SpriteRenderer>();
        table.spRendTypeItemMoney = Obj("info_money_type", x + 1.0f, y - 0.3f, 44f, table.gameObject).AddComponent<SpriteRenderer>();
        table.spRendTypeItemMoney.sprite = table.sprite_MoneyUsd;
        table.spRendBuyAccess.enabled = table.spRendTypeItemMoney.enabled = false;
        table.sprite_CanBuy = Art("can_buy", 40, 40);
        table.sprite_CanNotBuy = Art("can_not_buy", 40, 40);
        return table;
    }

    // The buy dialog over the items; its Yes and No buttons stand beside it until it takes them in.
    internal static confirm_buy_dialog_shop_class Dialog(info_shop_table_control_class table, GameObject root)
    {
        var dialog = Pic("confirm_buy_dialog", "ask_buy_bg", 520, 280, 0f, 0f, 10f, root).AddComponent<confirm_buy_dialog_shop_class>();
        dialog.Pinfo_shop_table_control_class = table;
        dialog.ObjTextQuestionAsk = Text("ask_buy_question", 0f, 0.8f, 9.5f, dialog.gameObject);
        dialog.ObjTextItemAsk = Text("ask_buy_item", 0f, 0.3f, 9.5f, dialog.gameObject);
        // Both buttons hang on the root, not on the dialog, at z 9, just before the dialog's 10.
        var yes = Button<btn_shop_ask_buy_yes_class>("btn_shop_ask_buy_yes", "btn_ask", 180, 60, -1.2f, -0.7f, 9f, root, true);
        var no = Button<btn_shop_ask_buy_no_class>("btn_shop_ask_buy_no", "btn_ask", 180, 60, 1.2f, -0.7f, 9f, root, true);
        // Both buttons refer to the same dialog.
        yes.Pconfirm_buy_dialog_shop_class = no.Pconfirm_buy_dialog_shop_class = dialog;
        dialog.ObjBtnYes = yes.gameObject;
        dialog.ObjBtnNo = no.gameObject;
        return dialog;
    }

    /// <summary>
    /// The exit is a plain button (no title) at the top right, z 5.
    /// </summary>
    internal static void Exit(confirm_buy_dialog_shop_class dialog, GameObject root) =>
        Button<btn_shop_exit_class>("btn_shop_exit", "btn_exit", 70, 70, 6.35f, 3.45f, 5f, root, false).Pconfirm_buy_dialog_shop_class = dialog;

    // A button: its sprites (art, art_h, art_d, art_i) in the role script's sprite fields; a font button has its title as child 0.
    internal static T Button<T>(string name, string art, int w, int h, float x, float y, float z, GameObject parent, bool font) where T : MonoBehaviour
    {
        var go = Pic(name, art, w, h, x, y, z, parent);
        // The title text is the button's first child, set 0.5 nearer in z than the button.
        if (font) { go.AddComponent<buttonfont_chang_img_behav>(); Text(name + "_title", x, y, z - 0.5f, go); }
        else go.AddComponent<button_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        var role = go.AddComponent<T>();
        // The fields are found by reflection, so T must declare public fields with these four
        // names; GetField returns null otherwise, and SetValue then throws. Each state gets its
        // own blank sprite named art plus its suffix, all of size w × h.
        foreach (var (field, suffix) in new[] { ("SpriteNorm", ""), ("SpriteHover", "_h"), ("SpritePressed", "_d"), ("SpriteInActive", "_i") })
            typeof(T).GetField(field).SetValue(role, Art(art + suffix, w, h));
        return role;
    }

    // An effect the shop clones at a point on its plane (the template's z) seen through the particle camera.
    internal static GameObject Effect(string name)
    {
        var go = Obj(name, 0f, 0f, 0f, null, "Particles");
        // The effect is set not to loop and is kept inactive as a template.
        go.AddComponent<ParticleSystem>().loop = false;
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// A null parent leaves the object at the scene root. The layer is Add_Main unless it is given.
    /// </summary>
    internal static GameObject Obj(string name, float x, float y, float z, GameObject parent, string layer = "Add_Main") =>
        SceneParts.Object(name, new Vector3(x, y, z), layer, parent == null ? null : parent.transform);

    /// <summary>
    /// The object's name doubles as its art name.
    /// </summary>
    internal static GameObject Pic(string name, int w, int h, float x, float y, float z, GameObject parent) => Pic(name, name, w, h, x, y, z, parent);

    internal static GameObject Pic(string name, string art, int w, int h, float x, float y, float z, GameObject parent)
    {
        var go = Obj(name, x, y, z, parent);
        // Every picture gets a fresh blank sprite, even when another object shares its art name.
        go.AddComponent<SpriteRenderer>().sprite = Art(art, w, h);
        return go;
    }

    internal static GameObject Text(string name, float x, float y, float z, GameObject parent)
    {
        var go = Obj(name, x, y, z, parent);
        go.AddComponent<MeshRenderer>();
        // The TextMesh starts with no text; callers fill it later.
        go.AddComponent<TextMesh>().characterSize = 0.1f;
        return go;
    }

    /// <summary>
    /// The sprite covers the whole blank texture and is pivoted at its centre. With Sprite.Create's
    /// default of 100 pixels per unit, a 1366 × 768 background spans 13.66 × 7.68 units, the same
    /// as PageStep.
    /// </summary>
    internal static Sprite Art(string name, int w, int h) =>
        Sprite.Create(new Texture2D(w, h) { name = name }, new Rect(0f, 0f, w, h), new Vector2(0.5f, 0.5f));
}
