using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// Job 8: the timed quiz from the main menu and from the lesson flow, its best time per level and
// its medals.
public class QuizTests
{
	// The Do of a LivePlayer or a PlayerSession: runs the commands and returns what they printed.
	internal delegate string Play(params string[] commands);

	// Types the product of the question on the screen (plus miss) and taps the stopwatch.
	internal static string Answer(Play play, int miss)
	{
		string screen = play("show");
		int product = Number(screen, "LargeNumbers/LeftNumber") * Number(screen, "LargeNumbers/RightNumber");
		return screen + play("type " + (product + miss), "tap StopWatch");
	}

	// Answers the quiz's ten questions, the next one after wait.
	internal static void AnswerAll(Play play, string wait)
	{
		for (int i = 0; i < 10; i++)
		{
			Answer(play, 0);
			play(wait);
		}
	}

	static int Number(string text, string name)
	{
		return int.Parse(Regex.Match(text, name + @": (\d+)").Groups[1].Value);
	}

	// The question on the last screen shown.
	static string Question(string text)
	{
		text = text.Substring(text.LastIndexOf("screen:"));
		return Number(text, "LargeNumbers/LeftNumber") + "x" + Number(text, "LargeNumbers/RightNumber");
	}

	static int Pref(PlayerRun run, string key)
	{
		return int.Parse(Regex.Match(run.Prefs, key + @"\tint\t(\d+)").Groups[1].Value);
	}

	static PlayerRun WithPrefs(params string[] lines)
	{
		PlayerRun run = new PlayerRun();
		run.SavePrefs("NumUsers\tint\t2\nCurrentUser\tint\t0\nUserNames\tstring\tAMY+BEN\n" + string.Join("", Array.ConvertAll(lines, l => l + "\n")));
		return run;
	}

	[Fact]
	public void MainMenuQuizAnsweredInTimeSavesTheBestTimeAndAGoldMedal()
	{
		using (PlayerRun run = WithPrefs())
		{
			using (LivePlayer player = new LivePlayer(run))
			{
				string leadIn = player.Do("wait 3", "tap ProgressButton-Quiz", "wait 11");
				Assert.Contains("SetDifficulty: 1", leadIn);
				Assert.DoesNotContain("Best Time", leadIn);
				// A wrong product swaps the question and the count stays.
				string first = Answer(player.Do, 1) + player.Do("wait 2", "show");
				Assert.Matches("Question 1 of 10(.|\n)*Question 1 of 10", first);
				Assert.NotEqual(Question(first.Substring(0, first.IndexOf("> type"))), Question(first));
				AnswerAll(player.Do, "wait 3");
				string end = player.Do("wait 2", "show", "wait 10", "show");
				Assert.Contains("BestTimeWords: NEW HIGH SCORE!!", end);
				Assert.Contains("WON_MEDAL/GOLD/1", end);
				Assert.Contains("screen: EndQuiz", end);
				Assert.Contains("ProgressButton-Replay Quiz", end);
				int best = Pref(run, "BestQuizTime4");
				Assert.InRange(best, 10, 150);
				Assert.Contains("BestQuizLevel\tint\t1", run.Prefs);
				Assert.Contains("MedalsGold\tint\t1", run.Prefs);
				Assert.Contains("BestTimeAmount: " + best / 10 + "." + best % 10, end);

				// Main Menu goes back; a switch writes AMY's best time into her file.
				Assert.Contains("screen: Start_Users", player.Do("tap ProgressButton-Main Menu", "wait 3", "show"));
				player.Do("tap SwitchSign", "wait 3");
				Assert.Contains("BestQuizTime=\"" + best + "\" BestQuizLevel=\"1\" MedalsGold=\"1\"", File.ReadAllText(Path.Combine(run.Data, "User_0.xml")));
				Assert.DoesNotContain("Exception", player.Output.ToString());
			}
		}
	}

	[Fact]
	public void ASlowerTimeOnTheSameLevelKeepsTheBestAndStillEarnsItsMedal()
	{
		using (PlayerRun run = WithPrefs("BestQuizTime4\tint\t100", "BestQuizLevel\tint\t1"))
		{
			using (LivePlayer player = new LivePlayer(run))
			{
				Assert.Contains("BestTimeWords: Level 1 Best Time", player.Do("wait 3", "tap ProgressButton-Quiz", "wait 6", "show"));
				player.Do("wait 8");
				AnswerAll(player.Do, "wait 4.5");
				string end = player.Do("wait 2", "show", "wait 10", "show");
				Assert.Contains("BestTimeWords: Your Time", end);
				Assert.Contains("WON_MEDAL/SILVER/1", end);
				Assert.Contains("BestQuizTime4\tint\t100\n", run.Prefs);
				Assert.Contains("MedalsSilver\tint\t1", run.Prefs);

				// Replay Quiz starts a new quiz; its QuitButton leaves mid-way for the main menu.
				string replay = player.Do("tap ProgressButton-Replay Quiz", "wait 12", "show");
				Assert.Contains("RETRY_QUIZ", replay);
				Assert.Contains("Question 1 of 10", replay);
				Answer(player.Do, 0);
				Assert.Contains("screen: Start_Users", player.Do("wait 3", "tap QuitButton", "wait 3", "show"));
				Assert.Contains("BestQuizTime4\tint\t100\n", run.Prefs);
			}
			// The silver medal alone is read back on the next start, and its icon shows.
			Assert.Contains("SilverCountText: 1", run.Play("wait 3", "show"));
		}
	}

	[Fact]
	public void AfterTheLastLessonTheQuizIsLevel10AndASlowerTimeKeepsItsBest()
	{
		using (PlayerRun run = WithPrefs("CurrentLesson\tint\t100", "BestQuizTime4\tint\t175", "BestQuizLevel\tint\t10"))
		{
			using (LivePlayer player = new LivePlayer(run))
			{
				Assert.Contains("BestTimeWords: Level 10 Best Time", player.Do("wait 3", "tap ProgressButton-Quiz", "wait 6", "show"));
				player.Do("wait 8");
				AnswerAll(player.Do, "wait 4.5");
				Assert.Contains("BestTimeWords: Your Time", player.Do("wait 2", "show"));
				player.Do("wait 10");
				Assert.Contains("BestQuizTime4\tint\t175\n", run.Prefs);
				Assert.Contains("BestQuizLevel\tint\t10\n", run.Prefs);
			}
		}
	}

	[Fact]
	public void OutOfTimeSavesNothingAndABestOfAnotherLevelIsReplaced()
	{
		using (PlayerRun run = WithPrefs("BestQuizTime4\tint\t50", "BestQuizLevel\tint\t2"))
		{
			using (LivePlayer player = new LivePlayer(run))
			{
				string leadIn = player.Do("wait 3", "tap ProgressButton-Quiz", "wait 14", "show");
				Assert.DoesNotContain("Best Time", leadIn);
				Assert.Contains("LessonCompleteText: Out of time!", player.Do("wait 59", "show"));
				string left = player.Do("wait 10", "show");
				Assert.Contains("screen: Start_Users", left);
				Assert.DoesNotContain("Out of time!", left);
				Assert.Contains("BestQuizTime4\tint\t50\n", run.Prefs);

				player.Do("tap ProgressButton-Quiz", "wait 14");
				AnswerAll(player.Do, "wait 3");
				player.Do("wait 12");
				Assert.InRange(Pref(run, "BestQuizTime4"), 51, 150);
				Assert.Contains("BestQuizLevel\tint\t1", run.Prefs);
			}
		}
	}

	[Fact]
	public void TheLessonFlowsQuizTimeRunsTheQuizAndPassingMovesOnToTheNextLesson()
	{
		// AMY has played lesson 1's questions; its review is next.
		using (PlayerRun run = WithPrefs("CurrentLesson\tint\t0", "CurrentLessonQuestion\tint\t4", "RatedApp\tint\t1"))
		{
			using (LivePlayer player = new LivePlayer(run))
			{
				player.Do("wait 3", "tap ProgressButton-Lessons", "wait 5", "tap ProgressButton-Continue", "wait 4");
				string screen = "", answered = null;
				for (int i = 0; i < 80 && !screen.Contains("screen: EndReview"); i++)
				{
					screen = player.Do("show");
					Match question = Regex.Match(screen, @"Question (\d+) of");
					if (question.Success && question.Value != answered && screen.Contains("LargeNumbers/LeftNumber"))
					{
						answered = question.Value;
						player.Do("type " + Number(screen, "LargeNumbers/LeftNumber") * Number(screen, "LargeNumbers/RightNumber"));
					}
					player.Do("wait 2");
				}
				// The review's Quiz Time runs the quiz; its QuitButton leaves it for the main menu.
				string quiz = player.Do("wait 4", "tap ProgressButton-Quiz Time!", "wait 12", "show");
				Assert.Contains("screen: Quiz", quiz);
				Assert.Contains("Question 1 of 10", quiz);
				Assert.Contains("screen: Start_Users", player.Do("tap QuitButton", "wait 4", "show"));

				// Lesson select now holds the pending quiz; passing it completes lesson 1.
				player.Do("tap ProgressButton-Lessons", "wait 5", "tap ProgressButton-Quiz Time!", "wait 12");
				AnswerAll(player.Do, "wait 3");
				string end = player.Do("wait 20", "show");
				Assert.Contains("Lesson 1 | Complete!", end);
				Assert.Contains("screen: EndQuiz", end);
				Assert.Contains("ProgressButton-Next Lesson", end);
				Assert.Contains("CurrentLesson\tint\t1\n", run.Prefs);
				Assert.Contains("BestQuizLevel\tint\t1", run.Prefs);
				// Lesson 2 is not owned: Next Lesson leads to its page on lesson select.
				string next = player.Do("tap ProgressButton-Next Lesson", "wait 5", "show");
				Assert.Contains("screen: LessonSelect", next);
				Assert.Contains("TitleText: Lesson 2", next);
				Assert.DoesNotContain("Exception", player.Output.ToString());
			}
		}
	}
}
