// Part of the stand-in for the Unity engine (not Unity's code): the immediate-mode GUI the debug
// overlay draws. Nothing is drawn; each Label, Button and Toggle of the frame is recorded in
// Engine.GuiItems, and a press is the mouse going down inside its rect this frame.
namespace UnityEngine
{
	// One control drawn this frame; Rect is in GUI pixels (y from the top of the screen).
	public sealed class GuiItem
	{
		public string Kind;
		public string Text;
		public Rect Rect;
		public bool Value;

		public override string ToString()
		{
			return Kind + " \"" + Text + "\" " + Rect + (Kind == "Toggle" ? " " + Value : "");
		}
	}

	public class GUIStyle
	{
	}

	public sealed class GUI
	{
		static void Record(string kind, Rect position, string text, bool value)
		{
			GuiItem item = new GuiItem();
			item.Kind = kind;
			item.Text = text;
			item.Rect = position;
			item.Value = value;
			Engine.GuiItems.Add(item);
		}

		static bool Pressed(Rect position)
		{
			if (!Input.GetMouseButtonDown(0))
			{
				return false;
			}
			Vector3 mouse = Input.mousePosition;
			return position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
		}

		public static void Label(Rect position, string text)
		{
			Record("Label", position, text, false);
		}

		public static bool Button(Rect position, string text)
		{
			Record("Button", position, text, false);
			return Pressed(position);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			if (Pressed(position))
			{
				value = !value;
			}
			Record("Toggle", position, text, value);
			return value;
		}
	}
}
