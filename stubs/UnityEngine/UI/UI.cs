// Stand-in for Unity's uGUI (UnityEngine.UI) and CanvasGroup: component state; Button.onClick and
// InputField.onValueChanged are what a scene wires; a focused InputField takes the typed text each frame.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
	}
}

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Text : UIBehaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : UIBehaviour { }

	public class RawImage : UIBehaviour
	{
		public Texture texture { get; set; }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick { get; } = new UnityEvent();
	}

	public class InputField : Selectable
	{
		static InputField focused;
		string m_Text = "";

		public UnityEvent<string> onValueChanged { get; } = new UnityEvent<string>();

		// as in Unity, a new text sends onValueChanged
		public string text
		{
			get => m_Text;
			set
			{
				value ??= "";
				if (value == m_Text) return;
				m_Text = value;
				onValueChanged.Invoke(value);
			}
		}

		/// <summary>
		/// Focus is set at once with no check here; Unity ignores the call on an inactive or
		/// non-interactable field and activates on its next update.
		/// </summary>
		public void ActivateInputField() => focused = this;

		void Update()
		{
			if (focused == this && interactable) text = m_Text + EngineHost.TakeTypedText();
		}
	}

	public class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }

		public ScaleMode uiScaleMode { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public float referencePixelsPerUnit { get; set; } = 100f;
		public float matchWidthOrHeight { get; set; }
		public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
	}

	public class GraphicRaycaster : UIBehaviour
	{
		public bool ignoreReversedGraphics { get; set; } = true;
	}
}
