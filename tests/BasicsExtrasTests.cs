/*
 * Each test plays a list of commands (wait, tap, type, show) through a PlayerRun and splits the
 * printed output into one piece per show. It then checks which screen each show landed on and the
 * labels that screen printed. NewUser is the shared opening for a fresh install, and Commands
 * prepends it to a test's own steps. The free-learn and finale tests seed saved prefs with
 * SavePrefs before playing and read run.Prefs afterwards. Most tests also require the output to
 * hold no "\n? " line and no Exception.
 */
using Xunit;

// Jobs 9-11: the principles and basics pages, Extras with the credits, and the free-learn mode.
public class BasicsExtrasTests
{
	/// <summary>
	/// These steps take a fresh install past the start button and type AMY#, so a test that starts
	/// with them begins on the first principles page.
	/// </summary>
	static readonly string[] NewUser = { "wait 3", "tap ProgressButton-Start", "wait 4", "type AMY#" };

	static string[] Commands(string[] first, params string[] rest)
	{
		// The result is sized as first plus rest. For example, NewUser's 4 steps plus a test's 17
		// give 21, with NewUser's steps at the front.
		string[] all = new string[first.Length + rest.Length];
		first.CopyTo(all, 0);
		rest.CopyTo(all, first.Length);
		return all;
	}

	// The shows of a run, by their order: [1] is the first.
	static string[] Shows(string output)
	{
		// Element 0 holds whatever was printed before the first show, and every later element
		// begins with that screen's name, which is what the StartsWith checks read.
		return output.Split("screen: ");
	}

	[Fact]
	public void ANewUserGetsThePrinciplesThenTheDrillsEachEndingWithItsButtonThenLessonSelect()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// Each page gets a long wait before its show, so the show sees the page's end (the
			// End_ screens), and then that page's button is tapped to move on.
			string output = run.Play(Commands(NewUser,
				"wait 45", "show", "tap ProgressButton-Next",
				"wait 40", "show", "tap ProgressButton-The Basics",
				"wait 40", "show", "tap ProgressButton-The Ones",
				"wait 40", "show", "tap ProgressButton-The Twos",
				"wait 40", "show", "tap ProgressButton-Ready!", "wait 15", "show"));
			string[] shows = Shows(output);
			Assert.StartsWith("End_Basics_WhatIsMult", shows[1]);
			Assert.Contains("TitleText: What is Multiplication?", shows[1]);
			Assert.StartsWith("End_Basics_WhyMem", shows[2]);
			Assert.Contains("ProgressButton-The Basics/myButtonText: The Basics", shows[2]);
			Assert.StartsWith("End_Basics_0s", shows[3]);
			// Clone 9 of the 0s drill has right number 10, and its expected answer follows the
			// "&": 0, as 0 × 10 gives.
			Assert.Contains("(Clone)9/ControlNode/RightHolder/RightNumber: 10\n  BasicsQuestionPrefab(Clone)9/ControlNode/AnswerHolder/Answer: &0", shows[3]);
			Assert.Contains("ProgressButton-The Ones/myButtonText: The Ones", shows[3]);
			Assert.StartsWith("End_Basics_1s", shows[4]);
			// In the ones drill, clone 6's answer is 7; in the twos drill, clone 6's answer is 14,
			// as 2 × 7 gives.
			Assert.Contains("(Clone)6/ControlNode/AnswerHolder/Answer: &7", shows[4]);
			Assert.Contains("ProgressButton-The Twos/myButtonText: The Twos", shows[4]);
			Assert.StartsWith("End_Basics_2s", shows[5]);
			Assert.Contains("(Clone)6/ControlNode/AnswerHolder/Answer: &14", shows[5]);
			Assert.Contains("ProgressButton-Ready!/myButtonText: Ready!", shows[5]);
			// This matches any left number beginning with 1, such as 1 or 12, so none of these may
			// appear on the twos page.
			Assert.DoesNotContain("LeftNumber: 1", shows[5]);
			Assert.StartsWith("LessonSelect", shows[6]);
			Assert.Contains("ProgressButton-Continue/myButtonText: Begin!", shows[6]);
			// A "? " line marks a command the run could not carry out, as the "? no active object
			// ModeButton" check in the free-learn test shows.
			Assert.DoesNotContain("\n? ", output);
			Assert.DoesNotContain("Exception", output);
		}
	}

	[Fact]
	public void TheQuitButtonDuringAPageSkipsToTheNextPageAndFromTheTwosToLessonSelect()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// Each show comes only 2 seconds after a quit, so it sees the next page at its start,
			// without an End_ prefix.
			string output = run.Play(Commands(NewUser,
				"wait 8", "tap QuitButton", "wait 2", "show",
				"wait 5", "tap QuitButton", "wait 2", "show",
				"wait 5", "tap QuitButton", "wait 2", "show",
				"wait 5", "tap QuitButton", "wait 8", "show"));
			string[] shows = Shows(output);
			Assert.StartsWith("Basics_0s", shows[1]);
			Assert.StartsWith("Basics_1s", shows[2]);
			Assert.StartsWith("Basics_2s", shows[3]);
			Assert.StartsWith("LessonSelect", shows[4]);
			Assert.DoesNotContain("\n? ", output);
		}
	}

	[Fact]
	public void ExtrasRunsThePagesWithAnExitTheCreditsWithABackAndTheRateButton()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// Only the user AMY is saved, with no extra keys.
			run.SavePrefs(PlayerRun.Amy + "");
			string output = run.Play("wait 3", "tap ExtrasIcon", "wait 4", "show",
				"tap PrinciplesItem", "wait 45", "show", "tap ProgressButton-Exit", "wait 4",
				"tap BasicsItem", "wait 6", "tap QuitButton", "wait 4", "show",
				"tap BasicsItem", "wait 40", "show", "tap ProgressButton-Exit", "wait 4",
				"tap CreditsItem", "wait 35", "show", "tap ProgressButton-Back", "wait 4", "show",
				"tap RateAppExtrasButton", "wait 4", "tap ExtrasIcon", "wait 4", "tap ProgressButton-Main Menu", "wait 4", "show");
			string[] shows = Shows(output);
			Assert.StartsWith("Extras", shows[1]);
			Assert.Contains("TitleText: Extras", shows[1]);
			Assert.StartsWith("End_Basics_WhatIsMult", shows[2]);
			Assert.Contains("ProgressButton-Exit/myButtonText: Exit", shows[2]);
			Assert.StartsWith("Extras", shows[3]);
			Assert.StartsWith("End_Basics_0s", shows[4]);
			Assert.Contains("ProgressButton-Exit/myButtonText: Exit", shows[4]);
			Assert.StartsWith("About", shows[5]);
			Assert.Contains("OpeningInfo/OpeningQuote: \"Memorized multiplication facts", shows[5]);
			Assert.Contains("Credits-ListItem2/Title: Character Art | and Illustration", shows[5]);
			Assert.Contains("ProgressButton-Back/myButtonText: Back", shows[5]);
			Assert.StartsWith("Extras", shows[6]);
			// After Back, none of the credit rows may remain on the Extras screen.
			Assert.DoesNotContain("Credits-", shows[6]);
			// No show is taken right after the rate button, so its OpenURL line is looked for in
			// the whole output.
			Assert.Contains("Application.OpenURL: http://www.yahoo.com/", output);
			Assert.StartsWith("Start_Users", shows[7]);
			Assert.DoesNotContain("\n? ", output);
			Assert.DoesNotContain("Exception", output);
		}
	}

	// Free learn opens every lesson's rows (lesson 5 of a user at lesson 3 here) with only Main Menu,
	// and playing one keeps the saved progress; back in progressive mode that row is shut again.
	[Fact]
	public void WithEveryLessonOwnedTheModeButtonSwitchesToFreeLearnWhichKeepsTheProgress()
	{
		using (PlayerRun run = new PlayerRun())
		{
			run.SavePrefs(PlayerRun.Amy + "OwnLesson\tint\t4\n");
			// With OwnLesson at 4 the mode button is not active, so tapping it fails with a "?"
			// line.
			Assert.Contains("? no active object ModeButton", run.Play("wait 3", "tap ModeButton"));

			run.SavePrefs(PlayerRun.Amy + "OwnLesson\tint\t100\nCurrentLesson\tint\t2\nCurrentLessonQuestion\tint\t3\n");
			// The saved CurrentLesson of 2 shows as Lesson 3. Two right arrows reach lesson 5,
			// whose first row is 5 × 5, so typing 25 answers it.
			string output = run.Play("wait 3", "show", "tap ModeButton", "wait 2", "show",
				"tap ProgressButton-Lessons", "wait 6", "show", "tap LessonRightArrow", "wait 3", "tap LessonRightArrow", "wait 5",
				"tap QuestionInstance0", "wait 55", "show", "type 25", "wait 25", "show");
			string[] shows = Shows(output);
			Assert.Contains("ModeButton/ButtonText: FREE LEARN MODE", shows[1]);
			Assert.Contains("ModeButton/ButtonText: PROGRESSIVE LEARN", shows[2]);
			Assert.StartsWith("LessonSelect", shows[3]);
			Assert.Contains("ProgressButton-Main Menu", shows[3]);
			Assert.DoesNotContain("ProgressButton-Continue", shows[3]);
			Assert.StartsWith("Question", shows[4]);
			Assert.Contains("LargeNumbers/LeftNumber: 5\n  LargeNumbers/RightNumber: 5", shows[4]);
			Assert.StartsWith("LessonSelect", shows[5]);
			Assert.Contains("FreeLearnMode\tint\t1", run.Prefs);
			// The saved lesson and question are unchanged after playing in free learn.
			Assert.Contains("CurrentLesson\tint\t2\nCurrentLessonQuestion\tint\t3", run.Prefs);

			// The stats show the real progress in free learn too.
			output += run.Play("wait 3", "show", "tap StatsSign", "wait 5", "show", "tap ProgressButton-Main Menu", "wait 4",
				"tap ModeButton", "wait 2", "tap ProgressButton-Lessons", "wait 6", "show",
				"tap LessonRightArrow", "wait 3", "tap LessonRightArrow", "wait 5", "tap QuestionInstance0", "wait 6", "show");
			// The second run's output is appended, so the new shows continue the numbering at 6.
			shows = Shows(output);
			Assert.Contains("ModeButton/ButtonText: PROGRESSIVE LEARN", shows[6]);
			Assert.Contains("StatItem0/AnimNode/Stat: 22.4@", shows[7]);
			Assert.Contains("TitleText: Lesson 3", shows[8]);
			Assert.Contains("ProgressButton-Continue/myButtonText: Continue", shows[8]);
			// Back in progressive mode, tapping lesson 5's first row leaves the screen on
			// LessonSelect.
			Assert.StartsWith("LessonSelect", shows[9]);
			// The index and last index are equal only if the text appears at most once in both
			// runs together; they are also equal (both -1) if it never appears.
			Assert.Equal(output.IndexOf("SET LESSON AND QUESTION"), output.LastIndexOf("SET LESSON AND QUESTION"));
			Assert.Contains("FreeLearnMode\tint\t0", run.Prefs);
			Assert.DoesNotContain("\n? ", output);
			Assert.DoesNotContain("Exception", output);
		}
	}

	// The last lesson's quiz passed, the credits roll as the finale and lead to the main menu,
	// which shows the completed program (confetti and star) from then on.
	[Fact]
	public void PassingTheLastLessonRollsTheCreditsThenTheMainMenuShowsTheProgramComplete()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// AMY has played lesson 10's questions and review; its quiz is due.
			run.SavePrefs(PlayerRun.Amy + "RatedApp\tint\t1\nOwnLesson\tint\t9\nCurrentLesson\tint\t9\nCurrentLessonQuestion\tint\t4\n");
			string output;
			using (PlayerSession game = new PlayerSession(run, true))
			{
				game.Do("wait 3", "tap ProgressButton-Lessons", "wait 5", "tap ProgressButton-Quiz Time!", "wait 12");
				QuizTests.AnswerAll(game.Do, "wait 3");
				// The three waits are read separately and joined, so the output covers the
				// lesson-complete screen, the credits and the main menu as shows 1 to 3.
				output = game.Do("wait 10") + game.Do("wait 30") + game.Do("wait 40");
				// The credits camera is turned off once the finale's credits end.
				Assert.False(Credits.CreditsInstance.CreditsCamera.camera.enabled);
			}
			string[] shows = Shows(output);
			Assert.Contains("LessonCompleteText: Program | Complete!", shows[1]);
			Assert.StartsWith("About", shows[2]);
			Assert.Contains("Credits-ListItem", shows[2]);
			// The finale's credits have no Back button, unlike the credits opened from Extras.
			Assert.DoesNotContain("ProgressButton-Back", shows[2]);
			Assert.StartsWith("Start_Users", shows[3]);
			Assert.Contains("Confetti1: on", shows[3]);
			Assert.Contains("HMStarHolder: on", shows[3]);
			// Passing the last quiz saves CurrentLesson as 100.
			Assert.Contains("CurrentLesson\tint\t100\n", run.Prefs);
			Assert.DoesNotContain("Exception", output);

			// A new start that reads the saved prefs still shows the completed program.
			string again = run.Play("wait 3", "show");
			Assert.Contains("Confetti1: on", again);
			Assert.Contains("HMStarHolder: on", again);
		}
	}
}
