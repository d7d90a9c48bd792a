// Stand-in for Unity's player loop (no Unity counterpart): the host (Player, tests) sets time, screen, input and scenes,
// and runs frames in Unity's order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string gameRoot, saveDir;
        static string typed = "";

        // The folder holding 001_Scripts and 002_Assets (default: found upwards from the program's folder).
        public static string GameRoot
        {
            get
            {
                for (var d = AppContext.BaseDirectory; gameRoot == null && d != null; d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar)))
                    if (Directory.Exists(Path.Combine(d, "002_Assets"))) gameRoot = d;
                return gameRoot;
            }
            set { gameRoot = value; Resources.Reset(); }
        }

        // Application.persistentDataPath (default: env GAME_SAVE_DIR, else a folder in the temp dir).
        public static string PersistentDataPath
        {
            get
            {
                saveDir ??= Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? Path.Combine(Path.GetTempPath(), "unity-game-save");
                Directory.CreateDirectory(saveDir);
                return saveDir;
            }
            set => saveDir = value;
        }

        public static float FrameStep = 0.02f;
        public static int ScreenWidth = 1024, ScreenHeight = 768;
        public static readonly Dictionary<string, Action> SceneSetups = new Dictionary<string, Action>();
        public static bool QuitRequested;
        public static string LastOpenedUrl;
        public static Texture2D CursorTexture;
        public static Action<string> LogSink;

        // Everything destroyed (without messages), time, input, scene and pending work back to the start.
        public static void Reset()
        {
            Engine.Reset();
            Input.Reset();
            Physics2D.Reset();
            Resources.Reset();
            GUI.Reset();
            ScreenWidth = 1024;
            ScreenHeight = 768;
            Screen.fullScreen = false;
            typed = "";
            QuitRequested = false;
            LastOpenedUrl = null;
            CursorTexture = null;
        }

        public static void Frame()
        {
            Engine.frame++;
            Engine.now += FrameStep;
            Engine.Compact();
            Input.BeginFrame();
            MouseMessages();
            Engine.RunStarts();
            Engine.Broadcast("Update");
            Engine.RunCoroutines(false);
            Engine.RunInvokes();
            foreach (var a in Engine.All<Animator>().Where(a => a.on && !a.destroyed).ToList()) a.Tick(FrameStep);
            ParticleSystem.TickCollisions(FrameStep);
            Engine.Broadcast("LateUpdate");
            Engine.Broadcast("FixedUpdate");
            Physics2D.Step(FrameStep);
            RunGui();
            Engine.RunCoroutines(true);
            Engine.FlushDestroyed();
            if (Engine.pendingScene != null) Engine.LoadPendingScene();
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Frame(); }
        public static void RunSeconds(float s) => RunFrames((int)Math.Ceiling(s / FrameStep - 1e-4));

        // Screen pixels, origin at the bottom left as in Unity.
        public static void SetMousePosition(float x, float y) => Input.mouse = new Vector3(x, y, 0f);

        public static void SetMouseButton(int button, bool down)
        {
            if (down == Input.held[button]) return;
            Input.held[button] = down;
            if (down) Input.downPending[button] = true; else Input.upPending[button] = true;
        }

        public static void PressKey(KeyCode k) => Input.keysPending.Add(k);
        public static void TypeText(string s) => typed += s;

        // For the GUI and InputField stand-ins: the text typed since the last call.
        public static string TakeTypedText()
        {
            var s = typed;
            typed = "";
            return s;
        }

        public static void Quit() => Engine.SendAll("OnApplicationQuit", null);

        public static GameObject ObjectUnderMouse() => Physics2D.UnderMouse()?.gameObject;

        // For the host's screen text: the values the game set on a material (a white _Color left out), a movie with its play state.
        public static string MaterialValues(Material m) => string.Concat(m.props.Where(p => !(p.Key == "_Color" && Color.white.Equals(p.Value))).Select(p => " " + p.Key + "=" + p.Value switch
        {
            MovieTexture movie => movie.name + (movie.isPlaying ? " playing" : " stopped"),
            Object o => o.name,
            float f => f.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture),
            Vector4 v => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", v.x, v.y, v.z, v.w),
            Color c => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", c.r, c.g, c.b, c.a),
            var other => other.ToString()
        }));

        // A prefab: in no scene, never updated nor found, kept across scene loads; Instantiate of it gives a live object.
        public static void MarkAsAsset(GameObject go)
        {
            go.asset = true;
            Engine.RefreshTree(go);
        }

        // OnMouseEnter/Over/Exit/Down/Drag/Up/UpAsButton for the left button, to the topmost collider under the mouse.
        static void MouseMessages()
        {
            var hit = ObjectUnderMouse();
            void Send(GameObject g, string name) { if (g) Engine.Send(g, name, null, false, SendMessageOptions.DontRequireReceiver); }
            if (Engine.hover != hit)
            {
                Send(Engine.hover, "OnMouseExit");
                Engine.hover = hit;
                Send(hit, "OnMouseEnter");
            }
            Send(Engine.hover, "OnMouseOver");
            if (Input.held[0] && !Input.down[0]) Send(Engine.pressed, "OnMouseDrag");
            if (Input.down[0]) { Engine.pressed = Engine.hover; Send(Engine.pressed, "OnMouseDown"); }
            if (Input.up[0] && Engine.pressed)
            {
                var p = Engine.pressed;
                Engine.pressed = null;
                Send(p, "OnMouseUp");
                if (p == Engine.hover) Send(p, "OnMouseUpAsButton");
            }
        }

        // IMGUI: each input event (mouse button edges, pressed keys), then Repaint, each after a Layout event.
        static void RunGui()
        {
            var events = new List<Event>();
            void Add(EventType type, KeyCode key = KeyCode.None)
            {
                events.Add(new Event { type = EventType.Layout });
                events.Add(new Event { type = type, keyCode = key });
            }
            if (Input.down[0]) Add(EventType.MouseDown);
            if (Input.up[0]) Add(EventType.MouseUp);
            foreach (var k in Input.keys) Add(EventType.KeyDown, k);
            Add(EventType.Repaint);
            foreach (var e in events)
            {
                Event.current = e;
                Engine.Broadcast("OnGUI");
            }
            Event.current = null;
        }
    }
}
