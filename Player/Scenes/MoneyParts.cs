// Stands in for the money objects of the scene file "persist": the total and level-win windows (each box registers with
// ManagerMoneyControl and keeps itself; the main menu hides them) and the double-or-nothing set, the ask_double_set_class
// root with the offer panel (its question, sum, Yes/No/X buttons and the on/off switch), the card-game panel, the
// colliders they fall on and the particle camera. The set lies on AboveInterface, drawn by the interface camera behind
// the full lock (z 13); the parts a panel's opening uses start before the panel puts itself away. Button frames come
// from the atlases 27-29 of LoadResTexGuiClass, other sprites are blank placeholders named after their art.
using System.Linq;
using UnityEngine;

public static class MoneyParts
{
    public static void Build()
    {
        var total = Window<bg_total_money_class>("bg_total_money", 4.6f);
        Label<text_total_money_class>("text_total_money", 4.1f, -3.45f, 34.5f, total);
        Field<value_total_money_class>("value_total_money", 5.1f, -3.45f, 34.5f, total);
        var level = Window<bg_level_win_class>("bg_level_win", -4.6f);
        Label<text_level_win_class>("text_level_win", -5.1f, -3.3f, 34.5f, level);
        Field<value_level_win_class>("value_level_win", -4.1f, -3.3f, 34.5f, level);
        Field<value_gaming_win_class>("value_gaming_win", -4.1f, -3.6f, 34.5f, level);
        Double();
    }

    // The double set, kept across scenes as persist's objects are (no script of the set keeps its root).
    static void Double()
    {
        var root = SceneParts.Object("ask_double_set", Vector3.zero, "AboveInterface");
        Object.DontDestroyOnLoad(root);
        var set = root.AddComponent<ask_double_set_class>();
        set.CamParticle = SceneParts.Camera("CamParticleDouble", 2, SceneParts.Layers("Particles"));
        set.CamParticle.orthographic = false;
        set.CamParticle.fieldOfView = 60f;
        set.CamParticle.transform.parent = root.transform;
        set.collPhyMiddleBound = Bound("phy_bound_middle_ask_double", -2.05f, root);
        set.collPhyBottomBound = Bound("phy_bound_bottom_ask_double", -9.75f, root);
        set.collPhyMiddleBoundDouble = Bound("phy_bound_middle_double", -3.05f, root);
        var partic = shop_bandit.Effect("particle_double");
        partic.transform.parent = root.transform;

        // the offer: dropped from y 6.3 onto its middle bound, where it rests centred
        const float y = 6.3f, z = 30f;
        var bg = Pic("bg_ask_double", 600, 360, 0f, y, z + 1f, root);
        Label<question_ask_double_class>("question_ask_double", 0f, y + 1.1f, z, bg);
        Field<Win_ask_double_class>("value_ask_double", 0f, y + 0.4f, z, bg);
        var yes = Button<btn_yes_ask_double_class>("btn_yes_ask_double", Frames("AskDouble/yes_no_ask_double_set", "yes_no"), -1.3f, y - 0.5f, z, bg, true);
        var no = Button<btn_no_ask_double_class>("btn_no_ask_double", Frames("AskDouble/yes_no_ask_double_set", "yes_no"), 1.3f, y - 0.5f, z, bg, true);
        var close = Button<btn_close_ask_double_class>("btn_close_ask_double", Frames("AskDouble/close_ask_double_set", "x"), 2.6f, y + 1.45f, z, bg, false);
        Label<text_disable_double_game_class>("text_disable_double_game", -0.5f, y - 1.35f, z, bg);
        Body(bg);
        var ask = bg.AddComponent<bg_ask_double_class>();
        ask.particObjTemplate = partic;
        // the on/off switch starts at the offer's first opening, once a player's choice is there (SetBeforeOpen allows for it)
        var disable = Pic("btn_disable_double", 40, 40, -2.5f, y - 1.35f, z, bg);
        disable.AddComponent<BoxCollider2D>().isTrigger = true; // for the mouse only, as the buttons' are
        disable.AddComponent<button_scale_behav>();
        var toggle = disable.AddComponent<btn_disable_double_class>();
        toggle.sp_TexOn = Art("disable_double_on", 40, 40);
        toggle.sp_TexOff = Art("disable_double_off", 40, 40);
        (ask.ObjBtnYes, ask.ObjBtnNo, ask.ObjBtnClose, ask.ObjBtnDisable) = (yes.gameObject, no.gameObject, close.gameObject, disable);

        // the card game: dropped from y 7.5 onto its own middle bound; the dealer's card, the player's four, the sums
        const float gy = 7.5f, gz = 49f;
        var game = Pic("double_game", 800, 560, 0f, gy, gz + 1f, root);
        Label<text_dealer_double_class>("text_dealer_double", -2.4f, gy + 2.2f, gz, game);
        var dealer = Pic("dealer_card", 120, 170, -2.4f, gy + 0.9f, gz, game);
        var back = Enumerable.Range(0, 4).Select(i => Art("card_back", 120, 170)).ToArray();
        var cards = Enumerable.Range(1, 4).Select(i => Button<card_doubled_played_class>("player_card" + i, back, -2.1f + 1.5f * i, gy + 0.9f, gz, game, false).gameObject).ToArray();
        var inDouble = Field<value_in_double_class>("value_in_double", -2f, gy - 1.1f, gz, game);
        var doubled = Text("value_double_money", 0.5f, gy - 1.1f, gz, game);
        var step = Text("value_step_double", 3f, gy - 1.1f, gz, game);
        var result = Label<text_double_result_class>("text_double_result", 0f, gy - 1.8f, gz, game);
        var take = Button<btn_take_double_class>("btn_take_double", Frames("take_double_set", "take_double"), 0f, gy - 2.4f, gz, game, true);
        var pers = Pic("pers_double", 200, 200, -3.2f, gy - 1.6f, gz, game);
        pers.AddComponent<Animator>();
        Body(game);
        var dbl = game.AddComponent<double_game_set_class>();
        take.Pdouble_game_set_class = set.Pdouble_game_set_class = dbl;
        dbl.CamParticle = set.CamParticle;
        dbl.particObjTemplate = partic;
        (dbl.PValue_in_moneyObj, dbl.PValue_double_moneyObj, dbl.PValue_step_moneyObj) = (inDouble, doubled, step);
        (dbl.ObjDealerCard, dbl.ObjPlayerCard1, dbl.ObjPlayerCard2, dbl.ObjPlayerCard3, dbl.ObjPlayerCard4) = (dealer, cards[0], cards[1], cards[2], cards[3]);
        (dbl.ObjBtnTake, dbl.ObjPersAnim, dbl.ObjTextDoubleResult) = (take.gameObject, pers, result);
        (dbl.collPhyMiddleBoundAskDouble, dbl.collPhyBottomBoundAskDouble) = (set.collPhyMiddleBound, set.collPhyBottomBound);
        dbl.SpriteRubashka = back[0];
        (dbl.BufSpriteCards1, dbl.BufSpriteCards2, dbl.BufSpriteCards3, dbl.BufSpriteCards4) = (Suit(0), Suit(1), Suit(2), Suit(3));

        // the project's 2D collision matrix: the set's layer meets only itself and its bounds' (Ignore Raycast, which the mouse
        // passes through), so nothing of a scene stops a falling panel
        for (int l = 0; l < 32; l++) if (l != root.layer && l != 2) Physics2D.IgnoreLayerCollision(root.layer, l);
    }

    // A window's background at the bottom of the interface camera's view; its caption and boxes are its children.
    static GameObject Window<T>(string name, float x) where T : MonoBehaviour
    {
        var go = SceneParts.Object(name, new Vector3(x, -3.45f, 35f), "Interface");
        go.AddComponent<SpriteRenderer>().sprite = Art(name, 260, 70);
        go.AddComponent<T>();
        return go;
    }

    static GameObject Text(string name, float x, float y, float z, GameObject parent)
    {
        var go = SceneParts.Text(name, "", new Vector3(x, y, z), LayerMask.LayerToName(parent.layer), parent.transform);
        go.GetComponent<TextMesh>().characterSize = 0.1f;
        return go;
    }

    static GameObject Label<T>(string name, float x, float y, float z, GameObject parent) where T : MonoBehaviour
    {
        var go = Text(name, x, y, z, parent);
        go.AddComponent<T>();
        return go;
    }

    // A money box: its sum as text, the pulse while a sum flows through it, and its role.
    static GameObject Field<T>(string name, float x, float y, float z, GameObject parent) where T : MonoBehaviour
    {
        var go = Label<T>(name, x, y, z, parent);
        go.GetComponent<TextMesh>().text = "0";
        go.AddComponent<scale_field_value_class>();
        return go;
    }

    static BoxCollider2D Bound(string name, float y, GameObject root)
    {
        var box = SceneParts.Object(name, new Vector3(0f, y, 40f), "Ignore Raycast", root.transform).AddComponent<BoxCollider2D>();
        box.size = new Vector2(14f, 0.5f);
        return box;
    }

    static void Body(GameObject panel)
    {
        panel.AddComponent<Rigidbody2D>();
        panel.AddComponent<BoxCollider2D>();
    }

    // A button: its four frames (normal, hover, pressed, inactive) in the role script's sprite fields; a font button
    // has its title as child 0.
    static T Button<T>(string name, Sprite[] frames, float x, float y, float z, GameObject parent, bool font) where T : MonoBehaviour
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), "AboveInterface", parent.transform);
        go.AddComponent<SpriteRenderer>().sprite = frames[0];
        if (font) { go.AddComponent<buttonfont_chang_img_behav>(); SceneParts.Text(name + "_title", "", new Vector3(x, y, z - 0.5f), "AboveInterface", go.transform); }
        else go.AddComponent<button_chang_img_behav>();
        go.AddComponent<button_scale_behav>();
        var role = go.AddComponent<T>();
        foreach (var (field, i) in new[] { ("SpriteNorm", 0), ("SpriteHover", 1), ("SpritePressed", 2), ("SpriteInActive", 3) })
            typeof(T).GetField(field).SetValue(role, frames[i]);
        return role;
    }

    static Sprite[] Frames(string atlas, string frame)
    {
        var handle = TPackManager.getAtlas("Images/Double/" + atlas);
        return new[] { "", "_h", "_d", "_i" }.Select(s =>
        {
            var tex = handle.getUnityTexture(frame + s);
            return Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }).ToArray();
    }

    // The thirteen faces of a suit, lowest first: "card_<suit>_<value>".
    static Sprite[] Suit(int suit) => Enumerable.Range(0, 13).Select(v => Art("card_" + suit + "_" + v, 120, 170)).ToArray();

    static GameObject Pic(string name, int w, int h, float x, float y, float z, GameObject parent)
    {
        var go = SceneParts.Object(name, new Vector3(x, y, z), "AboveInterface", parent.transform);
        go.AddComponent<SpriteRenderer>().sprite = Art(name, w, h);
        return go;
    }

    static Sprite Art(string name, int w, int h) => shop_bandit.Art(name, w, h);
}
