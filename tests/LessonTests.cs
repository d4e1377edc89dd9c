using System.Text.RegularExpressions;
using Xunit;

// Jobs 5-7: lesson select, playing a lesson's questions, the review and review help, progress saved.
public class LessonTests
{
	// A saved user AMY (past the basics pages, the rate-app question answered) at that progress.
	static PlayerRun SavedUser(int lesson, int question)
	{
		return PlayerRun.SavedUser("RatedApp\tint\t1\nCurrentLesson\tint\t" + lesson + "\nCurrentLessonQuestion\tint\t" + question + "\n");
	}

	// The product of the factors last shown.
	static string Product(string screen)
	{
		Match m = Regex.Match(screen, @"LeftNumber: (\d+)\n  LargeNumbers/RightNumber: (\d+)", RegexOptions.RightToLeft);
		return (int.Parse(m.Groups[1].Value) * int.Parse(m.Groups[2].Value)).ToString();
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
			Assert.Matches("screen: EndQuestion(.|\n)*-Quit(.|\n)*-Again(.|\n)*-Next", shown[3]);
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
	// help replays the missed fact; the review again, all right, leads to Quiz Time!.
	[Fact]
	public void TheReviewFailsOnAWrongAnswerAndReviewHelpLeadsBackToIt()
	{
		using (PlayerRun run = SavedUser(0, 4))
		using (PlayerSession game = new PlayerSession(run, false))
		{
			game.Do("wait 3", "tap ProgressButton-Lessons", "wait 5");
			Assert.Contains("RightNumber: 4", game.Do("tap QuestionInstance1", "wait 10"));
			Assert.Contains("screen: LessonSelect", game.Do("tap QuitButton", "wait 5"));
			Assert.Contains("screen: Review\n", game.Do("tap ProgressButton-Continue", "wait 10"));
			Assert.Contains("screen: LessonSelect", game.Do("tap QuitButton", "wait 5"));
			Assert.Contains("CurrentLessonQuestion\tint\t4", run.Prefs);

			game.Do("tap ProgressButton-Continue", "wait 8", "tap 81 910", "tap 687 910");
			string missed;
			Assert.Contains("screen: ReviewHelp", Review(game, 3, out missed));
			Assert.Contains("TitleText: Review Help", game.Do("wait 8"));
			string help = game.Do("tap ProgressButton-Ok", "wait 5");
			Assert.Equal(missed, Product(help));
			Assert.Contains("ProgressButton-Quit", Lesson(game, help));
			game.Do("tap ProgressButton-Review", "wait 8");
			Assert.Contains("ProgressButton-Quiz Time!", Review(game, 0, out missed));
			Assert.Matches("screen: LessonSelect(.|\n)*ProgressButton-Quiz Time!", game.Do("wait 3", "tap ProgressButton-Quit", "wait 5"));
			Assert.Contains("CurrentLessonQuestion\tint\t5", run.Prefs);
			Assert.Matches("audio clue(.|\n)*picture clue", game.Log.ToString());
			Assert.DoesNotContain("Exception", game.Log.ToString());
		}
	}

	// With lessons 2 and 3 owned (restored from the store by the test's own answer, in this
	// process) and lesson 2 replayed: review help after Next Lesson (it looked up page -1); then,
	// at lesson 3's review, after a lesson 2 row was replayed its rows play (the present question
	// was left behind), and after lesson 2's review was left its page builds (the present question
	// was left past its end; the review's quit broke on the lesson-complete pictures, gone).
	[Fact]
	public void AfterReplayingAnEarlierLessonTheCurrentOnesReviewHelpAndRowsWork()
	{
		using (PlayerRun run = SavedUser(2, 1))
		{
			PurchaseHandler.MarkPaidForTest(false, 2);
			try
			{
				using (PlayerSession store = new PlayerSession(run, true))
					store.Do("wait 3", "tap ProgressButton-Lessons", "wait 5", "tap SyncButton", "wait 3", "tap SyncConfirmButton", "wait 5");
			}
			finally
			{
				PurchaseHandler.MarkPaidForTest(false);
			}
			Assert.Contains("OwnLesson\tint\t2", run.Prefs);

			using (PlayerSession game = new PlayerSession(run, false))
			{
				Lesson(game, game.Do("wait 3", "tap ProgressButton-Lessons", "wait 5", "tap LessonLeftArrow", "wait 10", "tap ProgressButton-Replay", "wait 5"));
				game.Do("tap ProgressButton-Review", "wait 8");
				string missed;
				Assert.Contains("ProgressButton-Next Lesson", Review(game, 0, out missed));
				Lesson(game, game.Do("wait 3", "tap ProgressButton-Next Lesson", "wait 5"));
				game.Do("tap ProgressButton-Review", "wait 8");
				Review(game, 1, out missed);
				Assert.Contains("QuestionInstance4/GroupOffset/RightHolder/RightNumber: 7", game.Do("wait 8"));
				string help = game.Do("tap ProgressButton-Ok", "wait 5");
				Assert.Equal(missed, Product(help));
				Lesson(game, help);

				game.Do("tap ProgressButton-Quit", "wait 5", "tap LessonLeftArrow", "wait 5", "tap QuestionInstance0", "wait 12", "tap QuitButton", "wait 5");
				Assert.Matches("screen: Question\n(.|\n)*LeftNumber: 4\n  LargeNumbers/RightNumber: 3", game.Do("tap LessonRightArrow", "wait 5", "tap QuestionInstance0", "wait 5"));
				game.Do("wait 7", "tap QuitButton", "wait 5", "tap LessonLeftArrow", "wait 5", "tap QuestionInstance6", "wait 12", "tap QuitButton", "wait 5");
				Assert.Contains("QuestionInstance4/GroupOffset/RightHolder/RightNumber: 7", game.Do("tap LessonRightArrow", "wait 5"));
				Assert.DoesNotContain("Exception", game.Log.ToString());
			}
		}
	}

	// Answers the question on screen once the keyboard is up; returns its end screen.
	static string Answer(PlayerSession game, string question)
	{
		game.Until("BRING UP KEYBOARD");
		game.Do("wait 4", "type " + Product(question));
		return game.Until("screen: EndQuestion");
	}

	// Answers the questions from the one on screen, Next after each, to the end of the last one.
	static string Lesson(PlayerSession game, string question)
	{
		string end;
		while (!(end = Answer(game, question)).Contains("ProgressButton-Review"))
			question = game.Do("tap ProgressButton-Next", "wait 5");
		return end;
	}

	// Answers the review's ten questions, the one numbered wrong with a wrong product (missed);
	// returns what the review ends on.
	static string Review(PlayerSession game, int wrong, out string missed)
	{
		missed = null;
		for (int n = 1; n <= 10; n++)
		{
			string product = Product(game.Until("Question " + n + " of 10"));
			if (n == wrong)
				missed = product;
			game.Do("type " + (n == wrong ? product + "1" : product));
		}
		return game.Until("screen: (ReviewHelp|EndReview)");
	}
}
