// Stands in for the scene file of scene01, the match-3 level: the controller sc01_control_class first (its Start runs
// before the other scripts'), its init, generator, attack, water and effect objects, the camera with the HUD it slides,
// the templates the controller clones, and blank placeholder sprites in the sprite fields, each named as its field.
// Everything shown is on layer Add_Main, the layer the game gives the main camera of a scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the match-3 level in code and records every object it makes under its name in a shared
/// dictionary, so a last pass can fill script fields by name. Build resets the static layer and
/// dictionary before anything else, because every helper reads the layer and writes the dictionary.
/// The controller comes first, then the camera and its panels, the hidden templates handed to the
/// controller, the scripts' objects and the effects. Finally, reflection gives each public Sprite
/// or GameObject field still left null a blank sprite or the object whose name matches.
/// </summary>
public static class scene01
{
    /// <summary>
    /// Layer index of Add_Main. Obj gives it to every new object, and Effects uses it as the
    /// collision mask of the shot particles.
    /// </summary>
    static int layer;
    /// <summary>
    /// Name to object. Obj assigns with the indexer, so a repeated name keeps only the last object
    /// made.
    /// </summary>
    static Dictionary<string, GameObject> made;

    public static void Build()
    {
        layer = LayerMask.NameToLayer("Add_Main");
        // A fresh dictionary on each Build, so the wiring pass never reaches objects from an
        // earlier build.
        made = new Dictionary<string, GameObject>();
        var control = Obj("sc01_control");
        var ctrl = control.AddComponent<sc01_control_class>();
        ctrl.num_click = 1;

        // the camera and the HUD that sc01_kamera_move_class slides with it
        var cam = Obj("Main Camera", 0f, 0f, -10f);
        cam.tag = "MainCamera";
        var camera = cam.AddComponent<Camera>();
        camera.orthographic = true;
        // The same value as SceneParts.OrthoSize, written out here; change both together.
        camera.orthographicSize = 3.84f;
        cam.AddComponent<sc01_kamera_move_class>();
        Pic("background", 0f, 0f, 199f);
        Pic("overlay_up", 0f, 3.5f, 150f);
        Pic("overlay_left", -6f, 0f, 150f);
        Pic("overlay_right", 6f, 0f, 150f);
        Pic("dark_ekran", 0f, 0f, 100f);
        var info = Pic("info_begin", 0f, 0f, 90f);
        // A child's z of -1 is local, so the text sits one unit nearer the camera than its panel
        // and draws over it.
        Text("digit_level_begin", 0.8f, 0f, -1f, info);
        Text("text_level_begin", -0.8f, 0f, -1f, info);
        var restart = Pic("bg_restart", 0f, 0f, 40f);
        Text("text_reset_1", 0f, 0.4f, -1f, restart);
        Text("text_reset_2", 0f, -0.4f, -1f, restart);
        foreach (var (name, x, yes) in new[] { ("btn_restart_yes", -1f, true), ("btn_restart_no", 1f, false) })
            Box(Pic(name, x, -1f, -1f, restart)).AddComponent<sc01_restart_answer_class>().b_restart = yes;
        // The collider goes on the panel itself, 5 by 3 units. The panel is hidden only after its
        // texts and answer buttons are attached, so they start hidden with it.
        Box(restart, 5f, 3f).SetActive(false);
        Text("num_text", -2.69f, 6.35f, 180f);
        Text("text_kill_color", 0f, 3.4f, 140f);
        Pic("strelka_direction", 0f, 0f, 145f).AddComponent<sc01_strelka_class>();
        Pic("strelka_temp", 5.24f, 4.85f, 184f);
        Pic("light_hor", -1.42f, 4.95f, 180f);
        Pic("light_ver", -7.77f, 1.52f, 180f);
        foreach (var (name, x, y) in new[] { ("cherta_horizont", 0f, -1.44f), ("cherta_vertikal", 0.3f, 0f), ("cherta_horizont_high", 0f, 0.96f), ("cherta_vertikal_right", -2.1f, 0f) })
            Pic(name, x, y, 183f).SetActive(false);
        // the window's edges, where a shot's line ends (their boxes are what its particles hit)
        foreach (var (name, x, y, w, h) in new[] { ("granica_up", 0f, 2.9f, 10.5f, 0.28f), ("granica_down", 0f, -3.98f, 10.5f, 0.28f), ("granica_left", -5.25f, -0.54f, 0.3f, 6.6f), ("granica_right", 5.25f, -0.54f, 0.3f, 6.6f) })
            Pic(name, x, y, 186f).AddComponent<BoxCollider>().size = new Vector3(w, h, 4f);
        // The view spans y from -3.84 to 3.84, so objects placed at y 20 or 30 stay out of sight
        // until something moves them.
        Pic("sunduk", 0f, 20f, 184f).AddComponent<sc01_sunduk_anim_class>();
        Inactive(Pic("medal", -1f, 3.4f, 140f)).AddComponent<sc01_star_pulse_class>();
        // Ten sets, k 0 to 9. The small ones line up at x = -5.6 + 0.4k, which gives -5.6 for k 0
        // and -2.0 for k 9.
        for (int k = 0; k < 10; k++)
        {
            Pic("cvetok_small_" + k, -5.6f + 0.4f * k, 3.4f, 140f).SetActive(false);
            Pic("fish_" + k, 0f, 20f, 183f);
            var flower = Pic("cvetok_" + k, 0f, 20f, 184f);
            Pic("cvetok_bloom_" + k, 0f, 0f, -0.5f, flower).SetActive(false);
            Text("cvetok_timer_" + k, 0f, -0.3f, -1f, flower).SetActive(false);
            flower.AddComponent<sc01_cvetok_anim_class>().num_cvetok = k;
        }
        // "D2" pads the number, so the names run atribut_01 to atribut_92.
        for (int k = 1; k <= 92; k++) Pic("atribut_" + k.ToString("D2"), 0f, 30f, 182f);

        // the buttons and the help panel over the level
        Box(Pic("button_menu", 5.6f, 3.4f, 140f)).AddComponent<sc01_trigger_menu_class>();
        Box(Pic("button_help", 5f, 3.4f, 140f)).AddComponent<sc01_trigger_help_class>();
        Box(Pic("button_reset", 4.4f, 3.4f, 140f)).AddComponent<sc01_trigger_reset_level>();
        // The help lines sit at y = 2.5 - 0.6k: 1.9 for k 1 and -2.3 for k 8. Help is hidden last,
        // after its children and the close button are added. The close button's ObjCtrlHelp is set
        // here, so the wiring pass leaves it alone.
        var help = Box(Pic("help_fon", 0f, 0f, 50f), 8f, 6f);
        help.AddComponent<sc01_help_class>();
        for (int k = 1; k <= 8; k++) Inactive(Text("help_stroka_" + k, -3f, 2.5f - 0.6f * k, -1f, help));
        Box(Pic("button_close_help", 3.5f, 2.5f, -1f, help)).AddComponent<sc01_trigger_close_help_class>().ObjCtrlHelp = help;
        help.SetActive(false);

        // the input colliders: the chain-mode board trigger and the lock in front of everything
        Box(Obj("trigger_main", 0f, 0f, 180f), 1f, 1f).AddComponent<sc01_trigger_class>();
        Box(Obj("trigger_lock", 0f, 0f, 10f), 1f, 1f).SetActive(false);

        // the board templates the controller clones (begin() instantiates one of each per cell)
        var fishka = Box(Pic("fishka", 0f, 20f, 185f), 0.6f, 0.6f);
        for (int k = 1; k <= 4; k++) Pic("snejinka_" + k, 0f, 0f, -0.5f, fishka).SetActive(false);
        Obj("3d_element", 0f, 0f, 0f, fishka).AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.8f); // what a shot hits
        fishka.AddComponent<Animator>();
        fishka.AddComponent<sc01_fishka_class>();
        fishka.AddComponent<element_vibration_class>();
        fishka.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic; // a piece a shot knocks out flies off
        fishka.AddComponent<physics_ball_control_class>();
        foreach (var flying in new[] { "TransparentFX", "Sky" }) // the project's layer matrix: a knocked-out piece flies past the board
            Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer(flying), layer);
        // The template is hidden only after all its components are added. Clones made with
        // Instantiate copy that inactive state.
        fishka.SetActive(false);
        ctrl.fishka_temp = fishka;
        // Inactive returns the same object, so each template is assigned already hidden.
        ctrl.plitka_temp = Inactive(Pic("plitka", 0f, 20f, 195f));
        ctrl.tuman_temp = Inactive(Pic("tuman", 0f, 20f, 196f));
        ctrl.ramka_temp = Inactive(Pic("ramka", 0f, 20f, 182f));
        ctrl.dark_temp = Inactive(Pic("dark", 0f, 20f, 184f));
        foreach (var name in new[] { "stena_crash", "ball_crash", "vzryv_temp" }) Inactive(Pic(name, 0f, 20f, 182f)).AddComponent<sc01_vzryv_anim_class>();
        foreach (var name in new[] { "vzryv_hor_temp", "vzryv_ver_temp" }) Inactive(Pic(name, 0f, 20f, 180f)).AddComponent<sc01_molniya_anim_class>();
        // Gives creator_01_temp with num_creator 1 and creator_02_temp with num_creator 2.
        for (int k = 1; k <= 2; k++) Inactive(Pic("creator_0" + k + "_temp", 0f, 20f, 180f)).AddComponent<sc01_creator_class>().num_creator = k;
        Pic("svet_clearit", 0f, 20f, 180f).AddComponent<sc01_svet_clearit_class>();
        // Set from the dictionary here, so the wiring pass will not replace it. Left null,
        // svet_temp would get the separate inactive object named svet_temp.
        ctrl.svet_temp = made["svet_clearit"];
        Inactive(Pic("svet_temp", 0f, 20f, 180f)).AddComponent<sc01_svet_class>();
        foreach (var points in new[] { "300", "500", "1000", "2000" })
        {
            // The names must match exactly as written, since the wiring pass finds objects by
            // name. The digits and zero children sit 0.3 and 0.6 units right of the parent.
            var p = Pic("poitns" + points + "_temp", 0f, 20f, 150f);
            Pic("poitns" + points + "_digits", 0.3f, 0f, 0f, p);
            Pic("poitns" + points + "_zero", 0.6f, 0f, 0f, p);
            p.AddComponent<sc01_win_move_class>();
        }

        // the scripts' objects: level data, colours, attacks, water, particle effects
        Obj("init_obj").AddComponent<sc01_init_class>();
        // The same object the wiring pass would give cntr_obj anyway.
        Obj("generator_obj").AddComponent<sc01_object_generator>().cntr_obj = control;
        Obj("ataka_obj").AddComponent<sc01_ataka_class>();
        var cell = Pic("liq_cell", 0f, 20f, 190f);
        var water = cell.AddComponent<liquid_cell_options_class>();
        // Frames names the sprites water_down_0 to water_down_7; the idle set runs to
        // water_idle_30.
        water.BufSpritesDown = Frames("water_down_", 8);
        water.BufSpritesUp = Frames("water_up_", 8);
        water.BufSpritesLeft = Frames("water_left_", 8);
        water.BufSpritesRight = Frames("water_right_", 8);
        water.BufSpritesFSIdle = Frames("water_idle_", 31);
        // The cell is hidden only after its frame arrays are set, and liquid_control_class
        // receives it as its prefab.
        cell.SetActive(false);
        var liquid = Obj("liquid_obj");
        liquid.AddComponent<liquid_control_class>().PrefLiqCell = cell;
        liquid.AddComponent<test_event>();
        Effects();
        var line = Obj("liniya_effect");
        line.AddComponent<particle_lighting_class>();
        for (int k = 0; k < 2; k++) Particles(Obj("liniya_line_" + k, 0f, 0f, 0f, line), true);
        var circles = Obj("krug_effect");
        circles.AddComponent<particle_wave_circles_class>();
        Particles(Obj("krug_waves", 0f, 0f, 0f, circles), true);
        var particles = Obj("obj_control_particle");
        particles.AddComponent<control_destroy_particle_class>();
        foreach (var name in new[] { "dynamit_explos", "lighting_distortion", "flying_stars" })
            Particles(Inactive(Obj(name, 0f, 0f, 0f, particles)));

        // references the scene file holds: each public GameObject field gets the object of its name, the others below
        foreach (var go in made.Values.ToList())
            foreach (var script in go.GetComponents<MonoBehaviour>())
            {
                // This covers every public instance field of every script on every recorded
                // object, hidden ones included. A null Sprite field gets a blank named after the
                // field on the controller and piece scripts, and otherwise after the object and
                // field, such as medal_x for a field x on medal. A null GameObject field gets the
                // controller or the camera for the listed names, or a renamed object: cherta_hor
                // gets cherta_horizont. Otherwise it gets the object with the field's own name, or
                // stays null if none exists.
                foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (f.FieldType == typeof(Sprite) && f.GetValue(script) == null)
                        f.SetValue(script, Art(script is sc01_control_class || script is sc01_fishka_class ? f.Name : go.name + "_" + f.Name));
                    var name = f.Name;
                    if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null)
                        f.SetValue(script, name is "ObjCtrlMinigame" or "cntr_obj" or "ObjControl" ? control
                            : name is "main_camera" or "m_camera" ? cam
                            : made.GetValueOrDefault(name switch { "cherta_hor" => "cherta_horizont", "cherta_ver" => "cherta_vertikal", "info" => "info_begin", _ => name }));
                }
            }
    }

    // The particle effects object of control_effect_clearit8_class: its perspective camera and its templates, by child index.
    static void Effects()
    {
        // The effects root and its camera are on the Particles layer. That camera draws only that
        // layer, at depth 1 over the main camera's 0.
        var fx = Obj("effect_obj");
        fx.layer = LayerMask.NameToLayer("Particles");
        var cam = Obj("EffectCamera", 0f, 0f, -10f, fx);
        cam.layer = fx.layer;
        var c = cam.AddComponent<Camera>();
        c.cullingMask = 1 << fx.layer;
        c.depth = 1f;
        // EffectCamera is child 0 and this is child 1, so the named templates follow as children 2
        // to 26 in array order: bomba is 2 and trail is 26. Inserting or reordering shifts every
        // index.
        Obj("effects_unused", 0f, 0f, 0f, fx);
        string[] names = { "bomba", "explos_light", "cross", "element_explos", "lighting", "select_effect", "one_color", "bomba2", "select2",
            "select2_hit", "bomba3", "bomba4", "line_of_shot1", "line_of_shot_hit1", "line_of_shot2", "line_of_shot_hit2", "line_of_shot3",
            "line_of_shot_hit3", "bomba5", "bomba6", "bomba7", "bomba8", "bomba9", "element_explos2", "trail" };
        foreach (var name in names)
        {
            var t = Obj(name, 0f, 0f, 20f, fx);
            t.layer = fx.layer;
            // Three templates carry a particle system themselves. Cross and trail carry none, and
            // every other template gets two one-shot children, _part0 and _part1.
            if (name is "element_explos" or "one_color" or "element_explos2") Particles(t);
            else if (name != "cross" && name != "trail")
                for (int k = 0; k < 2; k++) Particles(Obj(name + "_part" + k, 0f, 0f, 0f, t));
            if (name == "lighting") t.AddComponent<DigitalRuby.ThunderAndLightning.LightningBoltPathScript>();
            if (name == "select2") t.AddComponent<select_effect2_control_class>();
            // Only line_of_shot1, 2 and 3 match. They already have their two part children and now
            // also get their own particle system.
            if (name.StartsWith("line_of_shot") && !name.Contains("hit"))
            {
                t.AddComponent<line_of_shot_control_class>();
                var shot = t.AddComponent<ParticleSystem>().collision; // its particles hit the pieces and the window's edges
                (shot.enabled, shot.collidesWith) = (true, 1 << layer);
            }
            // Each template is hidden after its components are added.
            t.SetActive(false);
        }
        // Added last: on an active object, AddComponent runs Awake at once, so the script's Awake
        // already finds every child. The curve has no keys.
        fx.AddComponent<control_effect_clearit8_class>().CurveEffCameraExplos = new AnimationCurve();
    }

    /// <summary>
    /// localPosition makes the coordinates relative to the parent when one is given, and world
    /// coordinates otherwise.
    /// </summary>
    static GameObject Obj(string name, float x = 0f, float y = 0f, float z = 0f, GameObject parent = null)
    {
        var go = new GameObject(name) { layer = layer };
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        made[name] = go;
        return go;
    }

    static GameObject Pic(string name, float x = 0f, float y = 0f, float z = 0f, GameObject parent = null)
    {
        var go = Obj(name, x, y, z, parent);
        // The sprite is named after the object, so the art name follows any rename of the object.
        go.AddComponent<SpriteRenderer>().sprite = Art(name);
        return go;
    }

    static GameObject Text(string name, float x, float y, float z, GameObject parent = null)
    {
        var go = Obj(name, x, y, z, parent);
        go.AddComponent<MeshRenderer>();
        go.AddComponent<TextMesh>().characterSize = 0.1f;
        return go;
    }

    /// <summary>
    /// Defaults to a 0.5-unit square and returns the same object, so calls can be chained.
    /// </summary>
    static GameObject Box(GameObject go, float w = 0.5f, float h = 0.5f)
    {
        go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    // An effect: a one-shot particle system (or a looping one, stopped until played).
    static void Particles(GameObject go, bool loop = false)
    {
        var ps = go.AddComponent<ParticleSystem>();
        ps.loop = loop;
        // A new particle system plays on awake by default. Stop keeps a looping one silent, while
        // a one-shot one plays its single burst.
        if (loop) ps.Stop();
    }

    static GameObject Inactive(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Names run prefix0 to prefix(count-1); for example, count 8 gives _0 to _7.
    /// </summary>
    static Sprite[] Frames(string prefix, int count) => Enumerable.Range(0, count).Select(i => Art(prefix + i)).ToArray();

    // A blank placeholder, one cell (0.6 units) square.
    static Sprite Art(string name) => Sprite.Create(new Texture2D(60, 60) { name = name }, new Rect(0f, 0f, 60f, 60f), new Vector2(0.5f, 0.5f));
}
