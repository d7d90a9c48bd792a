// Stand-in for Unity's Time, Input, Screen, Cursor, Application, QualitySettings, Debug and LayerMask: values the host sets and reads.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum CursorMode { Auto = 0 }
    public enum RuntimePlatform { WindowsPlayer = 2, IPhonePlayer = 8 }

    public static class Time
    {
        public static float time => (float)Engine.now;
        public static float deltaTime => EngineHost.FrameStep;
    }

    public static class Input
    {
        internal static Vector3 mouse, lastMouse, mouseDelta;
        internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3], downPending = new bool[3], upPending = new bool[3];
        internal static readonly List<KeyCode> keys = new List<KeyCode>(), keysPending = new List<KeyCode>();

        internal static void Reset()
        {
            mouse = lastMouse = mouseDelta = Vector3.zero;
            foreach (var a in new[] { held, down, up, downPending, upPending }) Array.Clear(a, 0, 3);
            keys.Clear(); keysPending.Clear();
        }

        // The edges the host gave since the last frame become this frame's GetMouseButtonDown/Up and GetKeyDown.
        internal static void BeginFrame()
        {
            for (int i = 0; i < 3; i++) { down[i] = downPending[i]; up[i] = upPending[i]; downPending[i] = upPending[i] = false; }
            keys.Clear(); keys.AddRange(keysPending); keysPending.Clear();
            mouseDelta = mouse - lastMouse;
            lastMouse = mouse;
        }

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        // Keys come as one-frame presses: an arrow (or WASD) pressed this frame gives a full axis for the frame.
        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Mouse X": return mouseDelta.x * 0.1f;
                case "Mouse Y": return mouseDelta.y * 0.1f;
                case "Horizontal": return Keys("RightArrow", "D") - Keys("LeftArrow", "A");
                case "Vertical": return Keys("UpArrow", "W") - Keys("DownArrow", "S");
                default: throw new ArgumentException("Input Axis " + axisName + " is not setup.");
            }
        }

        static float Keys(string a, string b) => keys.Exists(k => k.ToString() == a || k.ToString() == b) ? 1f : 0f;
    }

    public static class Screen
    {
        public static int width => EngineHost.ScreenWidth;
        public static int height => EngineHost.ScreenHeight;
        public static bool fullScreen { get; set; }

        /// <summary>
        /// In this stub the new size takes effect at once, while Unity switches resolution only
        /// after the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            EngineHost.ScreenWidth = width;
            EngineHost.ScreenHeight = height;
            fullScreen = fullscreen;
        }
    }

    public static class Cursor
    {
        /// <summary>
        /// This stub keeps only the texture and ignores the hotspot and cursor mode, while Unity
        /// uses the hotspot as the click point.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => EngineHost.CursorTexture = texture;
    }

    public static class Application
    {
        /// <summary>
        /// This stub always reports WindowsPlayer, whatever the machine, while Unity reports the
        /// platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
        public static string dataPath => Path.Combine(EngineHost.GameRoot, "002_Assets", "src");
        public static string persistentDataPath => EngineHost.PersistentDataPath;
        public static void Quit() => EngineHost.QuitRequested = true;
        /// <summary>
        /// This stub only records the URL and opens nothing, unlike Unity, which hands the URL to
        /// the system to open.
        /// </summary>
        public static void OpenURL(string url) => EngineHost.LastOpenedUrl = url;
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }

    public class Debug
    {
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message, Object context) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);

        internal static void Write(string level, object message) => EngineHost.LogSink?.Invoke(level + message);
    }

    public struct LayerMask
    {
        // Unity's built-in layers, then the game's own names (every name its code asks for) at fixed indices.
        static readonly string[] names =
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "Interface", "MiniPlan", "Add_Main", "Add2_Main", "RendTexture_camera", "MenuOpt", "video_ms1", "video_ms2",
            "video_ms3", "Sky", "AboveInterface", "Particles", "Map", "Fade", "Diary", "Character", "Character2",
        };

        public static int NameToLayer(string layerName) => string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName);
        public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : "";
    }
}
