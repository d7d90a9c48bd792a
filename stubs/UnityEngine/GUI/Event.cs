// Stand-in for Unity's IMGUI Event, EventType and KeyCode (the keys the game and the host name).
namespace UnityEngine
{
	public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8, Used = 12 }

	public enum KeyCode
	{
		None = 0, Return = 13, KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
	}

	// The host sets Event.current before each OnGUI pass; that starts a new event for GUI.
	public class Event
	{
		static Event s_Current;

		public static Event current
		{
			get => s_Current;
			set { s_Current = value; GUI.BeginEvent(value); }
		}

		public EventType type { get; set; }
		public KeyCode keyCode { get; set; }

		public void Use() => type = EventType.Used;
	}
}
