// The user's commands: taps, typing on the game's own keyboard, waiting, showing the screen, the
// hardware back key and quitting.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace Player
{
	public static class Commands
	{
		public static void Run(string line)
		{
			string[] words = line.Split(new[] { ' ' }, 2);
			string rest = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "tap":
					string[] xy = rest.Split(' ');
					float x, y;
					if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
						&& float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
						Tap(new Vector2(x, y));
					else
						Tap(rest);
					break;
				case "type":
					// Untrimmed, so that a leading space is typed too.
					Type(words.Length > 1 ? words[1] : "");
					break;
				case "wait":
					Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
					break;
				case "show":
					Console.Write(Show());
					break;
				case "back":
					GameObject.Find("GameControl").SendMessage("HardwareBackKeyPressed", "");
					Engine.Frame();
					break;
				case "quit":
					Engine.Quit();
					break;
				default:
					throw new ArgumentException("unknown command: " + words[0]);
			}
		}

		/// <summary>
		/// A press and release on the centre of the active object of that name.
		/// </summary>
		public static void Tap(string name)
		{
			GameObject target = GameObject.Find(name);
			if (target == null)
				throw new ArgumentException("no active object " + name);
			Tap(Engine.WorldToScreen(target.transform.position));
		}

		public static void Tap(Vector2 screen)
		{
			Engine.SetMouse(screen, true);
			Engine.Frame();
			Engine.SetMouse(screen, false);
			Engine.Frame();
		}

		/// <summary>
		/// Taps the key of each character on the keyboard that is up: '&lt;' is backspace and '#' is
		/// Enter. The places come from the keyboard's own layout values, as GameControl reads
		/// them back.
		/// </summary>
		public static void Type(string text)
		{
			FullKeyboard keyboard = FullKeyboard.FullKeyboardInstance;
			foreach (char c in text.ToUpperInvariant())
			{
				Tap(KeyPosition(keyboard, c));
				Engine.Run(0.2f);
			}
		}

		static Vector2 KeyPosition(FullKeyboard keyboard, char c)
		{
			float border = keyboard.BorderPixels;
			if (keyboard.IsNumberKeyboard)
			{
				float size = keyboard.ButtonsizeNumbers;
				// Top row: 7 8 9 0 and backspace; the row below: 1 to 6.
				if (c == '<')
					return new Vector2(border + size * 4.5f, (border + size) / 2);
				if (c >= '7' && c <= '9')
					return new Vector2(border + size * (c - '7' + 0.5f), (border + size) / 2);
				if (c == '0')
					return new Vector2(border + size * 3.5f, (border + size) / 2);
				if (c >= '1' && c <= '6')
					return new Vector2(border + size * (c - '1' + 0.5f), size * 1.5f);
				throw new ArgumentException("no key '" + c + "' on the number keyboard");
			}
			float letter = keyboard.ButtonsizeLetters;
			float bottom = border + letter;
			float space = border + letter / 2;
			if (c == '<')
				return new Vector2(space + letter, border + letter / 2);
			if (c == '#')
				return new Vector2(space + letter * 2 + letter * 2, border + letter / 2);
			if (c == ' ')
				return new Vector2(space + letter * 3, bottom + letter / 2);
			if (c >= 'A' && c <= 'G')
				return new Vector2(border + letter * (c - 'A' + 0.5f), bottom + letter * 4.5f);
			if (c >= 'H' && c <= 'N')
				return new Vector2(border + letter * (c - 'H' + 0.5f), bottom + letter * 3.5f);
			if (c >= 'O' && c <= 'T')
				return new Vector2(space + letter * (c - 'O' + 0.5f), bottom + letter * 2.5f);
			if (c >= 'U' && c <= 'Z')
				return new Vector2(space + letter * (c - 'U' + 0.5f), bottom + letter * 1.5f);
			throw new ArgumentException("no key '" + c + "' on the letter keyboard");
		}

		/// <summary>
		/// The screen, the text of every active, shown TextMesh, the marks that are on, the shown
		/// GUITexts, the sounds playing, the shifted textures and the debug overlay's controls.
		/// </summary>
		public static string Show()
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine("screen: " + GameControl.GameControlInstance.GameScreen);
			foreach (GameObject go in Engine.AllObjects)
			{
				TextMesh mesh = go.GetComponent<TextMesh>();
				if (mesh == null || string.IsNullOrEmpty(mesh.text) || !go.activeInHierarchy)
					continue;
				if (go.renderer != null && !go.renderer.enabled)
					continue;
				text.AppendLine("  " + Path(go.transform) + ": " + mesh.text.Replace("\n", " | "));
			}
			foreach (string name in Scene.Marks)
			{
				GameObject go = GameObject.Find(name);
				if (go != null && go.renderer.enabled && go.particleEmitter.emit)
					text.AppendLine("  " + Path(go.transform) + ": on");
			}
			// The shown GUITexts, the sounds playing, the shifted textures (a sprite sheet's frame),
			// and the immediate-mode GUI (the debug overlay) of the last frame with the place to tap
			// each control.
			foreach (GameObject go in Engine.AllObjects)
			{
				if (!go.activeInHierarchy)
					continue;
				GUIText label = go.GetComponent<GUIText>();
				if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
					text.AppendLine("  " + Path(go.transform) + " (GUIText): " + label.text);
				AudioSource sound = go.GetComponent<AudioSource>();
				if (sound != null && sound.isPlaying)
					text.AppendLine("  " + Path(go.transform) + " (sound): " + sound.clip.name);
				Vector2 offset = go.renderer != null && go.renderer.sharedMaterial != null ? go.renderer.sharedMaterial.GetTextureOffset("_MainTex") : Vector2.zero;
				if (offset != Vector2.zero)
					text.AppendLine("  " + Path(go.transform) + " (texture offset): " + offset.x.ToString(CultureInfo.InvariantCulture) + " " + offset.y.ToString(CultureInfo.InvariantCulture));
			}
			foreach (GuiItem item in Engine.GuiItems)
				text.AppendLine("  GUI " + item.Kind + " \"" + item.Text + "\"" + (item.Kind == "Toggle" ? " " + item.Value : "")
					+ (item.Kind == "Label" ? "" : " tap " + (int)(item.Rect.x + item.Rect.width / 2) + " " + (int)(Screen.height - item.Rect.y - item.Rect.height / 2)));
			return text.ToString();
		}

		static string Path(Transform t)
		{
			return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
		}
	}
}
