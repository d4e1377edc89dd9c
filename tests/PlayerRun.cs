using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Plays the game as a user does: a run of the player program on a data folder of its own, with
/// the commands typed in; each run is a new start of the game.
/// </summary>
public sealed class PlayerRun : IDisposable
{
	public readonly string Data = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));

	public string Play(params string[] commands)
	{
		return Play(new string[0], commands);
	}

	public string Play(string[] options, params string[] commands)
	{
		string player = Path.Combine(AppContext.BaseDirectory, "Player.dll");
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.ArgumentList.Add(player);
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(Data);
		foreach (string option in options)
			start.ArgumentList.Add(option);
		using (Process process = Process.Start(start))
		{
			process.StandardInput.Write(string.Join("\n", commands) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	public string Prefs
	{
		get { return File.ReadAllText(Path.Combine(Data, "prefs.txt")); }
	}

	public void Dispose()
	{
		if (Directory.Exists(Data))
			Directory.Delete(Data, true);
	}
}
