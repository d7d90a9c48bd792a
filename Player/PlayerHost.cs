// The Player's library side (stands in for Unity's player): starts the game at its first scene and carries out
// the commands of shared/DESIGN.md; Program.cs reads them from standard input, the tests call Run directly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class PlayerHost
{
    public const string FirstScene = "splash_screen";
    /// <summary>
    /// Assembly of the game's own code: ResetGameStatics walks its types, and Call resolves type
    /// names in it.
    /// </summary>
    static readonly Assembly game = typeof(ManagerGlobaLFunc).Assembly;
    /// <summary>
    /// Baseline for Changes. Start empties it, so the first command after a start reports every
    /// line of the screen as "+". A full "show" also replaces it.
    /// </summary>
    static List<string> lastScreen = new List<string>();

    // A fresh start, as a new process of the game would make it: engine and game statics back to their start values.
    public static void Start(string saveDir = null, string scene = FirstScene)
    {
        // Engine state is reset first, then the game's statics. The save directory and the scene
        // list are set up before the scene loads, and the one frame after LoadScene lets the first
        // scene come up before Start returns.
        EngineHost.Reset();
        ResetGameStatics();
        if (saveDir != null) EngineHost.PersistentDataPath = saveDir;
        SceneList.Register();
        lastScreen = new List<string>();
        SceneManager.LoadScene(scene);
        EngineHost.Frame();
    }

    static void ResetGameStatics()
    {
        // Open generic type definitions are skipped because their statics exist only on each
        // constructed type, so there is nothing on them to set.
        foreach (var type in game.GetTypes().Where(t => !t.IsGenericTypeDefinition))
        {
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            if (type.TypeInitializer != null) Rerun(type.TypeInitializer)();
        }
    }

    // .NET runs a type initializer once per process (a reflection Invoke does nothing); called from IL it runs again.
    static readonly Dictionary<ConstructorInfo, Action> initializers = new Dictionary<ConstructorInfo, Action>();
    /// <summary>
    /// Each static constructor gets one cached delegate. The DynamicMethod is owned by the
    /// constructor's module and skips visibility checks (last argument true), which lets it call
    /// the private .cctor directly.
    /// </summary>
    static Action Rerun(ConstructorInfo cctor)
    {
        if (initializers.TryGetValue(cctor, out var run)) return run;
        var m = new System.Reflection.Emit.DynamicMethod("rerun", null, Type.EmptyTypes, cctor.Module, true);
        var il = m.GetILGenerator();
        il.Emit(System.Reflection.Emit.OpCodes.Call, cctor);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);
        return initializers[cctor] = (Action)m.CreateDelegate(typeof(Action));
    }

    // One command; returns what it prints.
    public static string Run(string line)
    {
        // Words are split on spaces with empty entries dropped, so "click   Play" and "click Play"
        // are the same command.
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        // Rebuilds the text from word i on with single spaces, e.g. "type  a   b" passes "a b".
        string Rest(int i) => string.Join(" ", words.Skip(i));
        string note = "";
        switch (words[0])
        {
            // Each input command ends with at least one Frame, so the game's Update and mouse
            // events see the new input before Changes looks at the screen.
            case "wait": EngineHost.RunSeconds(Num(words[1])); break;
            case "frames": EngineHost.RunFrames(int.Parse(words[1])); break;
            case "mouse": EngineHost.SetMousePosition(Num(words[1]), Num(words[2])); EngineHost.Frame(); break;
            case "down": EngineHost.SetMouseButton(0, true); EngineHost.Frame(); break;
            case "up": EngineHost.SetMouseButton(0, false); EngineHost.Frame(); break;
            // Press and release happen on separate frames, since a press and release inside one
            // frame would never be seen as held.
            case "rclick": EngineHost.SetMouseButton(1, true); EngineHost.Frame(); EngineHost.SetMouseButton(1, false); EngineHost.Frame(); break;
            case "hover": note = AimAt(words[1]); EngineHost.Frame(); break;
            case "click":
                // A uGUI Button under that name takes precedence: it is invoked directly instead
                // of aiming the mouse, because it has no collider to hit.
                if (GameObject.Find(words[1])?.GetComponent<UnityEngine.UI.Button>() is UnityEngine.UI.Button uiButton)
                {
                    // a uGUI Button has no collider: Unity's EventSystem clicks it when it is active and interactable
                    if (uiButton.enabled && uiButton.interactable) uiButton.onClick.Invoke();
                    else note = words[1] + " is not interactable\n";
                    EngineHost.Frame();
                    break;
                }
                note = AimAt(words[1]);
                // A missing object returns at once, without a frame or a Changes report.
                if (note.StartsWith("no object")) return note;
                // One frame with the mouse over the target lets the hover (OnMouseEnter) happen
                // before the press, as with a real pointer.
                EngineHost.Frame();
                EngineHost.SetMouseButton(0, true); EngineHost.Frame();
                EngineHost.SetMouseButton(0, false); EngineHost.Frame();
                break;
            case "drag":
                // Both objects are checked before any input happens, so a drag with a wrong name
                // moves nothing.
                note = AimAt(words[1]) + (GameObject.Find(words[2]) == null ? "no object " + words[2] + "\n" : "");
                if (note.Contains("no object")) return note;
                EngineHost.Frame();
                EngineHost.SetMouseButton(0, true); EngineHost.Frame();
                var from = Input.mousePosition;
                // AimAt jumps the mouse to the target without a frame. Only the interpolated
                // positions below are ever seen by the game: at 20%, 40%, 60%, 80% and 100% of the
                // way, the last one exactly on the target.
                note += AimAt(words[2]);
                var to = Input.mousePosition;
                for (int i = 1; i <= 5; i++)
                {
                    var p = Vector3.Lerp(from, to, i / 5f);
                    EngineHost.SetMousePosition(p.x, p.y);
                    EngineHost.Frame();
                }
                EngineHost.SetMouseButton(0, false); EngineHost.Frame();
                break;
            // The key name is parsed ignoring case, so "escape" and "Escape" both work.
            case "key": EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); EngineHost.Frame(); break;
            case "type": EngineHost.TypeText(Rest(1)); EngineHost.Frame(); break;
            case "send": note = Send(words[1], words[2], words.Length > 3 ? Rest(3) : null); EngineHost.Frame(); break;
            // Quoted words stay together with the quotes removed, e.g. `call T.M 1 "a b"` passes
            // "1" and "a b".
            case "call": note = Call(words[1], Regex.Matches(Rest(2), "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray()); EngineHost.Frame(); break;
            // These commands return without Changes, so lastScreen keeps its contents (except
            // after a full show, which sets it).
            case "show": return Show(words.Length > 1 ? words[1] : null);
            case "scene": var name = SceneManager.GetActiveScene().name; return name + (EngineHost.SceneSetups.ContainsKey(name) ? "" : " (no set-up: empty)") + "\n";
            case "quit": EngineHost.Quit(); return "";
            default: return "unknown command: " + words[0] + "\n";
        }
        // A URL the game opened is reported once, then cleared so the next command does not repeat
        // it.
        if (EngineHost.LastOpenedUrl != null) { note += "open URL " + EngineHost.LastOpenedUrl + "\n"; EngineHost.LastOpenedUrl = null; } // Application.OpenURL
        return note + Changes();
    }

    /// <summary>
    /// Invariant culture keeps "1.5" a decimal point whatever the machine's locale is.
    /// </summary>
    static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // Puts the mouse on the named object's collider (else its renderer or position), seen through the camera that shows it.
    static string AimAt(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) return "no object " + name + "\n";
        var col = go.GetComponent<Collider2D>();
        var ren = go.GetComponent<Renderer>();
        // Aims at the collider's centre when there is one, since that is what mouse hits use.
        // Otherwise it aims at the renderer's visual centre, and last at the transform position.
        var point = col != null ? col.bounds.center : ren != null ? ren.bounds.center : go.transform.position;
        // Takes the deepest camera whose culling mask includes the object's layer (layer 5 is bit
        // 1<<5 = 32), which is the camera drawn on top. Camera.main is the fallback.
        var cam = Camera.allCameras.OrderByDescending(c => c.depth).FirstOrDefault(c => (c.cullingMask & (1 << go.layer)) != 0) ?? Camera.main;
        var screen = cam.WorldToScreenPoint(point);
        EngineHost.SetMousePosition(screen.x, screen.y);
        var hit = EngineHost.ObjectUnderMouse();
        // Quiet when the object itself is under the mouse, or when nothing is hit and the object
        // has no collider to hit. Otherwise it warns, e.g. "(Play is under Panel)".
        return hit == go || hit == null && col == null ? "" : "(" + name + " is under " + (hit == null ? "nothing" : hit.name) + ")\n";
    }

    static string Send(string name, string method, string arg)
    {
        var go = GameObject.Find(name);
        if (go == null) return "no object " + name + "\n";
        if (arg == null) { go.SendMessage(method); return ""; }
        // With an argument, the first one-parameter method of that name on any component decides
        // the type the text is converted to. When there is none, the text goes as a string.
        var m = go.GetComponents<MonoBehaviour>().Select(b => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            .FirstOrDefault(x => x != null && x.GetParameters().Length == 1);
        go.SendMessage(method, m == null ? arg : Convert(arg, m.GetParameters()[0].ParameterType));
        return "";
    }

    // TYPE.METHOD, or TYPE.MEMBER...METHOD through a static then instance fields and properties
    // (ManagerGlobaLFunc.Instance.saveGame); a field or property at the end is printed, a field given one argument is set first.
    static string Call(string target, string[] args)
    {
        var parts = target.Split('.');
        int k = parts.Length - 1;
        Type type = null;
        while (k > 0 && (type = game.GetType(string.Join("+", parts.Take(k))) ?? game.GetType(string.Join(".", parts.Take(k)))) == null) k--;
        if (type == null) return "no type " + string.Join(".", parts.SkipLast(1)) + "\n";
        object obj = null;
        var flags = BindingFlags.Static | BindingFlags.Public;
        // an instance member of a component type: that of the active component of the type, as the script holding it calls it
        if (typeof(Component).IsAssignableFrom(type) && type.GetMember(parts[k], flags).Length == 0)
        {
            obj = UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
            if (obj == null) return "no active " + type.Name + "\n";
            flags = BindingFlags.Instance | BindingFlags.Public;
        }
        // Only the first member can be static. Every member after it is looked up as an instance
        // member on the runtime type of the value before it.
        for (; k < parts.Length; k++, flags = BindingFlags.Instance | BindingFlags.Public)
        {
            var f = type.GetField(parts[k], flags);
            var prop = type.GetProperty(parts[k], flags);
            // The first part that is neither a field nor a property ends the walk. It must be the
            // last part to be taken as the method name.
            if (f == null && prop == null) break;
            // Setting happens only for a field at the end with exactly one argument. The print
            // that follows shows the new value.
            if (k == parts.Length - 1 && f != null && args.Length == 1) f.SetValue(obj, Convert(args[0], f.FieldType));
            obj = f != null ? f.GetValue(obj) : prop.GetValue(obj);
            if (k == parts.Length - 1) return "= " + obj + "\n";
            if (obj == null) return string.Join(".", parts.Take(k + 1)) + " is null\n";
            type = obj.GetType();
        }
        // The first method by that name in GetMethods order whose required parameters fit the
        // argument count is chosen. E.g. M(int a, int b = 2) called with one argument gets b = 2
        // from DefaultValue.
        var m = k != parts.Length - 1 ? null : type.GetMethods(flags).FirstOrDefault(x => x.Name == parts[k]
            && x.GetParameters().Count(p => !p.HasDefaultValue) <= args.Length && args.Length <= x.GetParameters().Length);
        if (m == null) return "no method " + target + "\n";
        var ps = m.GetParameters();
        var values = ps.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray();
        object result;
        try { result = m.Invoke(obj, values); }
        catch (TargetInvocationException e) { return "Exception: " + e.InnerException + "\n"; }
        return m.ReturnType == typeof(void) ? "" : "= " + result + "\n";
    }

    static object Convert(string s, Type t)
    {
        // "null" means null only for reference types. For a value type it goes on to be parsed.
        if (s == "null" && !t.IsValueType) return null;
        if (t == typeof(string) || t == typeof(object)) return s;
        if (t.IsArray) // "a|b|c"
        {
            var items = s.Split('|');
            var array = Array.CreateInstance(t.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++) array.SetValue(Convert(items[i], t.GetElementType()), i);
            return array;
        }
        // Builds the object from its public fields. Split('=', 2) keeps any further '=' inside the
        // value.
        if (t.IsClass && s.Contains('=') && !typeof(UnityEngine.Object).IsAssignableFrom(t)) // a plain parameter object: "field=value;field=value"
        {
            var o = Activator.CreateInstance(t);
            foreach (var pair in s.Split(';').Select(p => p.Split('=', 2)))
                t.GetField(pair[0]).SetValue(o, Convert(pair[1], t.GetField(pair[0]).FieldType));
            return o;
        }
        if (t == typeof(GameObject)) return GameObject.Find(s);
        if (t.IsEnum) return Enum.Parse(t, s);
        if (t == typeof(Vector2) || t == typeof(Vector3)) // "x,y" or "x,y,z"
        {
            // The appended 0 gives a missing z, so "1,2" as a Vector3 is (1, 2, 0).
            var v = s.Split(',').Select(Num).Append(0f).ToArray();
            return t == typeof(Vector2) ? new Vector2(v[0], v[1]) : (object)new Vector3(v[0], v[1], v[2]);
        }
        // Everything else goes through ChangeType, e.g. "3" to int or "true" to bool.
        return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    // The screen as text: each active renderer that an enabled camera sees, back to front, camera by camera; with the details
    // (show NAME) also a renderer's scale and material values and each AudioSource playing.
    public static List<string> Screen(bool details = false)
    {
        var lines = new List<string>();
        // Cameras are listed from lowest depth up. Within each camera, renderers are ordered by
        // descending z, and a renderer seen by two cameras appears under both.
        foreach (var cam in Camera.allCameras.OrderBy(c => c.depth))
            foreach (var r in UnityEngine.Object.FindObjectsOfType(typeof(Renderer)).Cast<Renderer>()
                         .Where(r => r.enabled && (cam.cullingMask & (1 << r.gameObject.layer)) != 0 && Seen(cam, r))
                         .OrderByDescending(r => r.transform.position.z))
                lines.Add(Describe(r, details));
        // uGUI over the cameras: each active Text and InputField with its text, a Button, and which are not interactable
        foreach (var ui in UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.EventSystems.UIBehaviour)).Cast<UnityEngine.EventSystems.UIBehaviour>().Where(u => u.enabled))
            if (ui is UnityEngine.UI.Text || ui is UnityEngine.UI.Selectable)
                lines.Add(ui.name + " ui" + (ui is UnityEngine.UI.Text t ? " text=\"" + t.text + "\"" : ui is UnityEngine.UI.InputField f ? " input=\"" + f.text + "\"" : " button")
                    + (ui is UnityEngine.UI.Selectable { interactable: false } ? " inactive" : ""));
        // The index among the object's AudioSources tells apart several sources on one object.
        if (details)
            foreach (var a in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Where(a => a.isPlaying))
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} audio {1} clip={2} volume={3:0.##}{4}{5}", a.name,
                    Array.IndexOf(a.gameObject.GetComponents<AudioSource>(), a), a.clip.name, a.volume, a.mute ? " mute" : "", a.loop ? " loop" : ""));
        return lines;
    }

    static bool Seen(Camera cam, Renderer r)
    {
        // Only the bounds centre is tested, so a renderer whose centre is off screen or behind the
        // camera (z <= 0) is left out even if part of it shows.
        var p = cam.WorldToScreenPoint(r.bounds.center);
        return p.z > 0 && p.x >= 0 && p.x <= cam.pixelWidth && p.y >= 0 && p.y <= cam.pixelHeight;
    }

    static string Describe(Renderer r, bool details)
    {
        var s = new StringBuilder(r.name);
        var p = r.transform.position;
        s.Append(string.Format(CultureInfo.InvariantCulture, " ({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z));
        var color = Color.white;
        if (r is SpriteRenderer sr)
        {
            if (sr.sprite != null) s.Append(" sprite=" + sr.sprite.name);
            // A TextMesh colour below replaces the sprite colour. The colour is printed only when
            // it is not plain white.
            color = sr.color;
        }
        var text = r.GetComponent<TextMesh>();
        if (text != null)
        {
            s.Append(" text=\"" + text.text.Replace("\n", "\\n") + "\"");
            color = text.color;
        }
        if (color != Color.white) s.Append(string.Format(CultureInfo.InvariantCulture, " color=({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", color.r, color.g, color.b, color.a));
        var scale = r.transform.lossyScale;
        // Scale is printed only when x or y rounds away from 1 at two decimals, e.g. 0.996 counts
        // as 1.
        if (details && (Math.Round(scale.x, 2) != 1 || Math.Round(scale.y, 2) != 1)) s.Append(string.Format(CultureInfo.InvariantCulture, " scale=({0:0.##}, {1:0.##})", scale.x, scale.y));
        if (details && r is MeshRenderer && text == null) s.Append(EngineHost.MaterialValues(r.sharedMaterial));
        return s.ToString();
    }

    public static string Show(string name)
    {
        // A named show takes the detailed lines and keeps those belonging to the object or any
        // descendant. It does not touch lastScreen, while a full show makes its output the new
        // baseline.
        var lines = Screen(name != null);
        if (name != null)
        {
            var go = GameObject.Find(name);
            if (go == null) return "no object " + name + "\n";
            var names = go.GetComponentsInChildren<Transform>().Select(t => t.name).ToHashSet();
            // The lazy name capture stops at the first position tuple, " ui" or " audio", so names
            // containing spaces still match.
            lines = lines.Where(l => names.Contains(Regex.Match(l, @"^(.+?) (?:\(-?[0-9.]+, -?[0-9.]+, -?[0-9.]+\)|ui|audio)(?: |$)").Groups[1].Value)).ToList();
        }
        else lastScreen = lines;
        return string.Concat(lines.Select(l => l + "\n"));
    }

    // What appeared on (+) and went off (-) the screen since the last print.
    static string Changes()
    {
        var now = Screen();
        // Removals are listed before additions. Except compares as sets, so a second identical
        // line appearing or leaving is not reported.
        var s = string.Concat(lastScreen.Except(now).Select(l => "- " + l + "\n")) + string.Concat(now.Except(lastScreen).Select(l => "+ " + l + "\n"));
        lastScreen = now;
        return s;
    }
}
