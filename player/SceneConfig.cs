// The scene's contents: which scripts sit on which objects, the prefabs, the touchable objects,
// the array lengths, the inspector numbers and the animation events. One place for all of them.
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
	public static partial class Scene
	{
		// Scripts that read another's singleton in Awake or Start run after it, as the editor's
		// script execution order sets; the rest keep the default order.
		static readonly string[] ExecutionOrder = { "TitleLogo" };

		static readonly string[][] SceneObjects =
		{
			new[] { "TitleLogo", "TitleLogo" },
			new[] { "GameControl", "GameControl", "TouchManager" },
		};

		static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
		{
		};

		static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
		{
		};

		static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
		{
		};

		static void Configure(Settings settings)
		{
		}
	}
}
