using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Player;
using UnityEngine;
using Xunit;

// Jobs 5-7: lesson select, playing a lesson's questions, the review and review help, progress saved.
public class LessonTests
{
	// A saved user AMY (past the basics pages, the rate-app question answered) at that progress.
	static PlayerRun SavedUser(int lesson, int question)
	{
		PlayerRun run = new PlayerRun();
		Directory.CreateDirectory(run.Data);
		File.WriteAllText(Path.Combine(run.Data, "prefs.txt"), "NumUsers\tint\t1\nCurrentUser\tint\t0\nUserNames\tstring\tAMY\nRatedApp\tint\t1\n"
			+ "CurrentLesson\tint\t" + lesson + "\nCurrentLessonQuestion\tint\t" + question + "\n");
		return run;
	}

	static string Product(string screen)
	{
		MatchCollection left = Regex.Matches(screen, @"LargeNumbers/LeftNumber: (\d+)");
		MatchCollection right = Regex.Matches(screen, @"LargeNumbers/RightNumber: (\d+)");
		return (int.Parse(left[left.Count - 1].Groups[1].Value) * int.Parse(right[right.Count - 1].Groups[1].Value)).ToString();
	}

	[Fact]
	public void LessonSelectPagesThroughTheLessonsAndLocksThoseNotOwned()
	{
		using (PlayerRun run = SavedUser(0, 0))
		{
			string[] pages = Regex.Split(run.Play("wait 3", "tap ProgressButton-Lessons", "wait 5", "show", "tap LessonRightArrow", "wait 4", "show",
				"tap LessonLeftArrow", "wait 4", "show"), "> show");
			Assert.Contains("TitleText: Lesson 1", pages[1]);
			Assert.Contains("ProgressButton-Continue/myButtonText: Begin!", pages[1]);
			Assert.Contains("ProgressButton-Main Menu", pages[1]);
			Assert.Contains("QuestionInstance3/GroupOffset/RightHolder/RightNumber: 6", pages[1]);
			Assert.Contains("TitleText: Lesson 2", pages[2]);
			Assert.Contains("ProgressButton-Purchase", pages[2]);
			Assert.DoesNotContain("Begin!", pages[2]);
			Assert.Contains("QuestionInstance5/GroupOffset/RightHolder/RightNumber: 12", pages[2]);
			Assert.Contains("ProgressButton-Continue/myButtonText: Begin!", pages[3]);
			Assert.DoesNotContain("Purchase", pages[3]);
			Assert.DoesNotContain("QuestionInstance5", pages[3]);
			Assert.DoesNotContain("Exception", string.Join("", pages));
		}
	}

	// Begin!, a wrong and a right product, Again with the I-know-it arrow (the keyboard comes at
	// once), Next, Quit; the progress saved; after a restart Continue goes on at that question.
	[Fact]
	public void ALessonsQuestionsRunAndSaveTheProgress()
	{
		using (PlayerRun run = SavedUser(0, 0))
		{
			string[] shown = Regex.Split(run.Play("wait 3", "tap ProgressButton-Lessons", "wait 5", "tap ProgressButton-Continue", "wait 70", "show",
				"type 8", "wait 12", "show", "type 9", "wait 30", "show", "tap ProgressButton-Again", "wait 6", "tap IKnowItArrow", "wait 15",
				"type 9", "wait 25", "show", "tap ProgressButton-Next", "wait 5", "show", "wait 65", "type 12", "wait 30", "tap ProgressButton-Quit",
				"wait 5", "show"), "> show");
			Assert.Contains("screen: Question\n", shown[1]);
			Assert.Contains("LargeNumbers/LeftNumber: 3\n  LargeNumbers/RightNumber: 3\n", shown[1]);
			Assert.Contains("userresponse: 8", shown[1]);
			Assert.Contains("screen: Question\n", shown[2]);
			Assert.Contains("screen: EndQuestion", shown[3]);
			Assert.Contains("ProgressButton-Quit", shown[3]);
			Assert.Contains("ProgressButton-Again", shown[3]);
			Assert.Contains("ProgressButton-Next", shown[3]);
			Assert.Contains("screen: EndQuestion", shown[4]);
			Assert.Contains("LargeNumbers/RightNumber: 4", shown[5]);
			Assert.Contains("screen: LessonSelect", shown[6]);
			Assert.Contains("CurrentLessonQuestion\tint\t2", run.Prefs);

			string again = run.Play("wait 3", "tap ProgressButton-Lessons", "wait 5", "show", "tap ProgressButton-Continue", "wait 5", "show");
			Assert.Contains("ProgressButton-Continue/myButtonText: Continue", again);
			Assert.Contains("LargeNumbers/RightNumber: 5", again);
			Assert.DoesNotContain("Exception", string.Join("", shown) + again);
		}
	}

	// At the review: a row replays its question (quit mid-way by the quit icon) and the review's
	// quit icon leaves it, with the progress kept; clues; a wrong answer fails the review and review
	// help replays the missed facts; the review again, all right, leads to Quiz Time!.
	[Fact]
	public void TheReviewFailsOnAWrongAnswerAndReviewHelpLeadsBackToIt()
	{
		using (PlayerRun run = SavedUser(0, 4))
		using (PlayerSession game = new PlayerSession(run))
		{
			game.Do("wait 3", "tap ProgressButton-Lessons", "wait 5");
			Assert.Contains("RightNumber: 4", game.Do("tap QuestionInstance1", "wait 10"));
			Assert.Contains("screen: LessonSelect", game.Do("tap QuitButton", "wait 5"));
			Assert.Contains("screen: Review\n", game.Do("tap ProgressButton-Continue", "wait 10"));
			Assert.Contains("screen: LessonSelect", game.Do("tap QuitButton", "wait 5"));
			Assert.Contains("CurrentLessonQuestion\tint\t4", run.Prefs);

			game.Do("tap ProgressButton-Continue", "wait 8", "tap 81 910", "tap 687 910");
			Assert.Contains("screen: ReviewHelp", Review(game, 3));
			Assert.Contains("TitleText: Review Help", game.Do("wait 8"));
			string help = game.Do("tap ProgressButton-Ok", "wait 5");
			while (true)
			{
				game.Until("BRING UP KEYBOARD");
				string end = game.Do("wait 4", "type " + Product(help));
				end = game.Until("screen: EndQuestion");
				Assert.Contains("ProgressButton-Quit", end);
				if (end.Contains("ProgressButton-Review"))
					break;
				help = game.Do("tap ProgressButton-Next", "wait 5");
			}
			game.Do("tap ProgressButton-Review", "wait 8");
			Assert.Contains("ProgressButton-Quiz Time!", Review(game, 0));
			Assert.Matches("screen: LessonSelect(.|\n)*ProgressButton-Quiz Time!", game.Do("wait 3", "tap ProgressButton-Quit", "wait 5"));
			Assert.Contains("CurrentLessonQuestion\tint\t5", run.Prefs);
			Assert.Contains("audio clue", game.Log.ToString());
			Assert.Contains("picture clue", game.Log.ToString());
			Assert.DoesNotContain("Exception", game.Log.ToString());
		}
	}

	// Answers the review's ten questions, the one numbered wrong with a wrong product; returns
	// what the review ends on.
	static string Review(PlayerSession game, int wrong)
	{
		for (int n = 1; n <= 10; n++)
		{
			string question = game.Until("Question " + n + " of 10");
			game.Do("type " + (int.Parse(Product(question)) + (n == wrong ? 1 : 0)));
		}
		return game.Until("screen: (ReviewHelp|EndReview)");
	}
}

/// <summary>
/// The player program run as PlayerRun runs it, but command by command: each Do returns what the
/// commands printed and the screen after them.
/// </summary>
sealed class PlayerSession : IDisposable
{
	readonly Process m_process;
	public readonly StringBuilder Log = new StringBuilder();

	public PlayerSession(PlayerRun run)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(run.Data);
		m_process = Process.Start(start);
	}

	public string Do(params string[] commands)
	{
		foreach (string command in commands)
			m_process.StandardInput.WriteLine(command);
		// "wait 0" is never sent otherwise, so its echo marks the end.
		m_process.StandardInput.WriteLine("show\nwait 0");
		StringBuilder text = new StringBuilder();
		string line;
		while ((line = m_process.StandardOutput.ReadLine()) != null && line != "> wait 0")
			text.Append(line).Append('\n');
		Log.Append(text);
		return text.ToString();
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
		m_process.StandardInput.Close();
		m_process.WaitForExit();
		m_process.Dispose();
	}
}
