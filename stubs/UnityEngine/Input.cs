// Part of the stand-in for the Unity engine (not Unity's code): Input. The host sets the mouse
// (Engine.SetMouse); each frame compares the button with the previous frame. No touches.
using System;

namespace UnityEngine
{
	public sealed class Input
	{
		static Vector2 s_HostPosition;
		static bool s_HostHeld;
		static Vector3 s_Position;
		static bool s_Held;
		static bool s_WasHeld;

		internal static void SetMouse(Vector2 position, bool held)
		{
			s_HostPosition = position;
			s_HostHeld = held;
		}

		internal static void NextFrame()
		{
			s_WasHeld = s_Held;
			s_Held = s_HostHeld;
			s_Position = s_HostPosition;
		}

		internal static void Reset()
		{
			s_HostPosition = Vector2.zero;
			s_HostHeld = false;
			s_Position = Vector3.zero;
			s_Held = false;
			s_WasHeld = false;
		}

		public static Vector3 mousePosition { get { return s_Position; } }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && s_Held && !s_WasHeld;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !s_Held && s_WasHeld;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttonName == "Fire1" && GetMouseButtonDown(0);
		}

		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index)
		{
			throw new ArgumentOutOfRangeException("index", "Index out of bounds: there are no touches.");
		}
	}
}
