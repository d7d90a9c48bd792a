// Stand-in for Unity's immediate-mode GUI (OnGUI): GUI, GUIStyle, GUISkin, GUIUtility, TextEditor.
// Controls answer the current Event: GUI.Button takes the mouse on MouseDown inside its rect and returns true on
// the MouseUp that follows inside it (Unity's click); GUI.TextField with keyboard focus takes the typed text.
// Rects are in GUI coordinates (y down from the top of the screen), moved by BeginGroup and GUI.matrix.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }

	public class GUI
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();

		// the texts the last Repaint event drew, for the host's text view of the screen (not in Unity)
		public static readonly List<string> Drawn = new List<string>();

		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		static string nextName, focusName;
		static int lastId;
		static bool afterMouseUp;

		// a new event: control ids count again from the start, groups and matrix are reset; a MouseUp no button
		// took still frees the mouse afterwards
		internal static void BeginEvent(Event e)
		{
			lastId = 0; offset = default; groups.Clear(); matrix = Matrix4x4.identity;
			if (afterMouseUp) GUIUtility.hotControl = 0;
			afterMouseUp = e != null && e.type == EventType.MouseUp;
			if (e != null && e.type == EventType.Repaint) Drawn.Clear();
		}

		// for EngineHost.Reset: no focus, no pressed control, white colour
		internal static void Reset()
		{
			color = Color.white; nextName = focusName = null; afterMouseUp = false; Drawn.Clear();
			GUIUtility.hotControl = GUIUtility.keyboardControl = 0;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() => offset = groups.Pop();

		public static void SetNextControlName(string name) => nextName = name;
		public static void FocusControl(string name) => focusName = name;

		public static void Label(Rect position, string text, GUIStyle style) => Draw(text);
		public static void Label(Rect position, Texture image, GUIStyle style) => Draw(image != null ? "[image " + image.name + "]" : null);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			int id = NextId();
			Draw(text != "" ? "[" + text + "]" : null);
			Event e = Event.current;
			if (e.type == EventType.MouseDown && Hit(position))
			{
				GUIUtility.hotControl = id;
				e.Use();
			}
			else if (e.type == EventType.MouseUp && GUIUtility.hotControl == id)
			{
				GUIUtility.hotControl = 0;
				e.Use();
				return Hit(position);
			}
			return false;
		}

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			string name = nextName;
			int id = NextId();
			if (name != null && name == focusName)
			{
				GUIUtility.keyboardControl = id;
				text += EngineHost.TakeTypedText();
				if (text.Length > maxLength) text = text.Substring(0, maxLength);
				((TextEditor)GUIUtility.GetStateObject(typeof(TextEditor), id)).text = text;
			}
			Draw(text + "|");
			return text;
		}

		static int NextId()
		{
			nextName = null;
			return ++lastId;
		}

		static void Draw(string text)
		{
			if (!string.IsNullOrEmpty(text) && color.a > 0f && Event.current.type == EventType.Repaint) Drawn.Add(text);
		}

		// the mouse (screen pixels, y up) inside the rect placed by the groups and GUI.matrix
		static bool Hit(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(offset.x + r.x, offset.y + r.y, 0f));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(offset.x + r.x + r.width, offset.y + r.y + r.height, 0f));
			float mx = Input.mousePosition.x, my = Screen.height - Input.mousePosition.y;
			return mx >= Math.Min(a.x, b.x) && mx < Math.Max(a.x, b.x) && my >= Math.Min(a.y, b.y) && my < Math.Max(a.y, b.y);
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public ImagePosition imagePosition;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active);
			fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; imagePosition = other.imagePosition;
		}

		static GUIStyleState Copy(GUIStyleState s) => new GUIStyleState { background = s.background, textColor = s.textColor };
	}

	public class GUISkin : Object
	{
		public GUIStyle textField = new GUIStyle();
	}

	public class GUIUtility
	{
		static readonly Dictionary<int, object> states = new Dictionary<int, object>();

		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }

		public static object GetStateObject(Type t, int controlID)
		{
			if (!states.TryGetValue(controlID, out object o) || o.GetType() != t) states[controlID] = o = Activator.CreateInstance(t);
			return o;
		}
	}

	public class TextEditor
	{
		public string text = "";
		public int cursorIndex;

		public void MoveTextEnd() => cursorIndex = text.Length;
	}
}
