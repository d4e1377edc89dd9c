// The host program: plays the engine's part. It builds the scene (Scene.cs), runs the frames and
// reads a user's commands, one a line, from a file or standard input.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// The device's locale, which the game's price texts are formatted in.
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Settings settings = Settings.Parse(args);
			Scene.Load(settings);
			TextReader input = settings.CommandsFile != null ? new StreamReader(settings.CommandsFile) : Console.In;
			string line;
			while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("//"))
					continue;
				Console.WriteLine("> " + line.Trim());
				try
				{
					Commands.Run(line.Trim());
				}
				catch (ArgumentException e)
				{
					Console.WriteLine("? " + e.Message);
				}
			}
			if (!Engine.QuitRequested)
				Engine.Quit();
			return 0;
		}
	}

	/// <summary>
	/// The player's settings: the data folder, the build flavour, the network, the rate-app
	/// settings bundle's address, how long the billing stand-in takes to answer and the
	/// developers' test objects.
	/// </summary>
	public class Settings
	{
		public string DataPath = "save";
		public string CommandsFile;
		public bool Debug;
		public bool Offline;
		public string BundleURL = "";
		public float StoreWait = -1;
		public bool TestObjects;

		public static Settings Parse(string[] args)
		{
			Settings settings = new Settings();
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--data": settings.DataPath = args[++i]; break;
					case "--debug": settings.Debug = true; break;
					case "--offline": settings.Offline = true; break;
					case "--bundle": settings.BundleURL = args[++i]; break;
					case "--test-objects": settings.TestObjects = true; break;
					case "--store-wait": settings.StoreWait = float.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture); break;
					default: settings.CommandsFile = args[i]; break;
				}
			}
			return settings;
		}
	}
}
