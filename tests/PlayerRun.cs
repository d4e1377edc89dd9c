using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Player;
using UnityEngine;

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
		using (Process process = Start(options))
		{
			process.StandardInput.Write(string.Join("\n", commands) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	// The player program on this run's data folder, its input and output in the test's hands.
	public Process Start(params string[] options)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(Data);
		foreach (string option in options)
			start.ArgumentList.Add(option);
		return Process.Start(start);
	}

	// A saved user AMY, as the prefs file holds her.
	public const string Amy = "CurrentUser\tint\t0\nNumUsers\tint\t1\nUserNames\tstring\tAMY\n";

	// A run that starts with AMY saved, and these prefs lines after her.
	public static PlayerRun SavedUser(string prefs)
	{
		PlayerRun run = new PlayerRun();
		run.SavePrefs(Amy + prefs);
		return run;
	}

	// Adds lines to the prefs file before a start, as the game writes them (a later line wins).
	public void SavePrefs(string lines)
	{
		Directory.CreateDirectory(Data);
		File.AppendAllText(Path.Combine(Data, "prefs.txt"), lines);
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

// A player run that is answered as it goes: each command's output is read before the next one
// is sent, so a question on the screen can be answered.
public sealed class LivePlayer : IDisposable
{
	readonly Process m_process;
	public readonly StringBuilder Output = new StringBuilder();

	public LivePlayer(PlayerRun run, params string[] options)
	{
		m_process = run.Start(options);
	}

	public string Do(params string[] commands)
	{
		StringBuilder text = new StringBuilder();
		foreach (string command in commands)
		{
			// "wait 0" runs no frame: its echo marks the end of the command's output.
			m_process.StandardInput.Write(command + "\nwait 0\n");
			m_process.StandardInput.Flush();
			string line;
			while ((line = m_process.StandardOutput.ReadLine()) != null && line != "> wait 0")
				text.AppendLine(line);
		}
		Output.Append(text);
		return text.ToString();
	}

	public void Dispose()
	{
		m_process.StandardInput.Close();
		m_process.StandardOutput.ReadToEnd();
		m_process.WaitForExit();
	}
}

/// <summary>
/// The player program, command by command: each Do returns what the commands printed and the
/// screen after them. It runs as PlayerRun runs it, or in this process, where the test's own
/// billing answer reaches it.
/// </summary>
sealed class PlayerSession : IDisposable
{
	readonly LivePlayer m_player;
	public readonly StringBuilder Log = new StringBuilder();

	public PlayerSession(PlayerRun run, bool inProcess, params string[] options)
	{
		if (inProcess)
		{
			FirstScene();
			Scene.Load(Settings.Parse(new[] { "--data", run.Data }.Concat(options).ToArray()));
			Engine.LogWritten += Written;
			return;
		}
		m_player = new LivePlayer(run, options);
	}

	// As in a new process, Globals.InitialCalculations runs again (it runs once per process).
	static void FirstScene()
	{
		typeof(Globals).GetField("INITCALC", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}

	void Written(string line)
	{
		Log.Append(line).Append('\n');
	}

	public string Do(params string[] commands)
	{
		int from = Log.Length;
		if (m_player != null)
		{
			Log.Append(m_player.Do(commands)).Append(m_player.Do("show"));
			return Log.ToString(from, Log.Length - from);
		}
		foreach (string command in commands)
		{
			Log.Append("> " + command + "\n");
			try
			{
				Commands.Run(command);
			}
			catch (ArgumentException e)
			{
				Log.Append("? " + e.Message + "\n");
			}
		}
		Log.Append("> show\n").Append(Commands.Show());
		return Log.ToString(from, Log.Length - from);
	}

	// Runs the game a second at a time until what it prints matches.
	public string Until(string pattern)
	{
		for (int i = 0; i < 200; i++)
		{
			string text = Do("wait 1");
			if (Regex.IsMatch(text, pattern))
				return text;
		}
		throw new TimeoutException(pattern);
	}

	public void Dispose()
	{
		if (m_player == null)
		{
			Engine.LogWritten -= Written;
			Engine.Quit();
			FirstScene();
			return;
		}
		m_player.Dispose();
	}
}
