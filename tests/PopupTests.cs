using System.Text.RegularExpressions;
using Xunit;

// Job 13: the rate-app popup and its deals after a completed lesson, the gift popup and the
// tell-teacher ad on the main menu.
public class PopupTests
{
	internal static string[] Shows(string output)
	{
		return output.Split("screen: ");
	}

	// Lesson 1's review is done and its quiz is next (a later line of the prefs file wins).
	const string QuizNext = "CurrentLesson\tint\t0\nCurrentLessonQuestion\tint\t5\n";

	// Passes lesson 1's quiz, answering each question as it shows, then runs the commands.
	static string PassQuizThen(PlayerRun run, params string[] commands)
	{
		using (LivePlayer player = new LivePlayer(run))
		{
			player.Do("wait 3", "tap ProgressButton-Lessons", "wait 5", "tap ProgressButton-Quiz Time!", "wait 12");
			QuizTests.AnswerAll(player.Do, "wait 3");
			player.Do("wait 20");
			player.Do(commands);
			return player.Output.ToString();
		}
	}

	[Fact]
	public void AfterLesson1TheDealsGiveLesson2ForARatingWhichIsKeptOrGoToTheStoreWhichAnswersUnpaid()
	{
		using (PlayerRun free = PlayerRun.SavedUser(QuizNext), buyout = PlayerRun.SavedUser(QuizNext))
		{
			string output = PassQuizThen(free, "show", "tap RateAppDealsFree2Button", "wait 3", "show");
			string[] shows = Shows(output);
			Assert.StartsWith("EndQuiz", shows[11]);
			Assert.Contains("Confirm2ButtonText: LESSONS 2-10 FOR $2.99", shows[11]);
			Assert.Contains("Application.OpenURL: http://www.yahoo.com/", output);
			Assert.DoesNotContain("RateAppPopup", shows[12]);
			Assert.Contains("OwnLesson\tint\t1\n", free.Prefs);
			Assert.Contains("RatedApp\tint\t1\n", free.Prefs);
			string restart = free.Play("wait 3", "tap ProgressButton-Lessons", "wait 5", "show");
			Assert.Contains("TitleText: Lesson 2", restart);
			Assert.DoesNotContain("ProgressButton-Purchase", restart);

			output += PassQuizThen(buyout, "tap RateAppDealsBuyoutButton", "wait 8", "show", "tap OKButton", "wait 5", "show");
			Assert.Contains("buyout True, deal True\nPurchaseHandler: purchase not paid", output);
			Assert.Contains("PURCHASEFAILED_Popup", output);
			// Lesson select shows its own buttons only, not the quiz's left under the popup.
			string lessonSelect = output.Substring(output.LastIndexOf("screen: LessonSelect"));
			Assert.Contains("ProgressButton-Purchase/myButtonText: Purchase", lessonSelect);
			Assert.Single(Regex.Matches(lessonSelect, "ProgressButton-Main Menu"));
			Assert.DoesNotContain("Next Lesson", lessonSelect);
			Assert.DoesNotContain("OwnLesson", buyout.Prefs);
			Assert.DoesNotContain("Exception", output + restart);
		}
	}

	[Fact]
	public void ThePlainRatePopupComesBackAfterACancelButNotAfterARating()
	{
		using (PlayerRun run = PlayerRun.SavedUser("OwnLesson\tint\t1\n" + QuizNext))
		{
			string cancelled = PassQuizThen(run, "show", "tap RateAppCancelButton", "wait 3", "show");
			string[] shows = Shows(cancelled);
			Assert.Contains("RateAppPopup/BaseText: We need", shows[11]);
			Assert.DoesNotContain("RateAppPopup", shows[12]);
			Assert.DoesNotContain("OpenURL", cancelled);
			Assert.DoesNotContain("RatedApp\tint\t1", run.Prefs);

			run.SavePrefs(QuizNext);
			string rated = PassQuizThen(run, "show", "tap RateAppConfirmButton", "wait 3");
			Assert.Contains("RateAppPopup/BaseText: We need", rated);
			Assert.Contains("Application.OpenURL: http://www.yahoo.com/", rated);
			Assert.Contains("RatedApp\tint\t1\n", run.Prefs);

			run.SavePrefs(QuizNext);
			string after = PassQuizThen(run, "wait 5", "show");
			Assert.Contains("Lesson 1 | Complete!", after);
			Assert.DoesNotContain("RateAppPopup", after);
			Assert.DoesNotContain("Exception", cancelled + rated + after);
		}
	}

	[Fact]
	public void TheGiftPopupOpensTheGiftPageOrCloses()
	{
		using (PlayerRun run = PlayerRun.SavedUser("OwnLesson\tint\t1\n"))
		{
			string output = run.Play("wait 3", "tap GiftIcon", "wait 2", "show", "tap YesGiftButton", "wait 3", "show",
				"tap GiftIcon", "wait 2", "tap NoGiftButton", "wait 3", "show");
			string[] shows = Shows(output);
			Assert.Contains("GiftNoGiftPopup/BaseHeader: GIVE A GIFT!", shows[1]);
			Assert.Contains("OpenURL: https://buy.itunes.apple.com/WebObjects/MZFinance.woa/wa/giftSongsWizard", output);
			Assert.DoesNotContain("GiftNoGiftPopup", shows[2] + shows[3]);
			Assert.Single(Regex.Matches(output, "OpenURL"));
			Assert.DoesNotContain("Exception", output);
		}
	}

	// A return to the main menu from lesson select.
	const string Revisit = "tap ProgressButton-Lessons\nwait 5\ntap ProgressButton-Main Menu";

	// Back on the main menu the revisit count goes up; the ad comes at 6, 12 and 18, then every 10.
	// With no settings bundle, the defaults stay (ads on). With no lesson beyond the first owned,
	// there is no gift icon.
	[Fact]
	public void TheTellTeacherAdComesAtTheRevisitCountsAndItsButtonClosesIt()
	{
		using (PlayerRun run = PlayerRun.SavedUser("TitleRevisits\tint\t5\n"))
		{
			string output = run.Play("wait 3", "tap GiftIcon", Revisit, "wait 3", "tap AdPopupButton", "wait 6", "tap AdPopupButton",
				"wait 3", "tap AdPopupButton", Revisit, "wait 9", "tap AdPopupButton");
			Assert.DoesNotContain("Gift", output.Substring(output.IndexOf("tap GiftIcon") + 12));
			Assert.Contains("COULD NOT FIND IT: \nRateAppURL: http://www.yahoo.com/  SimpleReviewThreshold: 2", output);
			Assert.Contains("TELL_TEACHER/6 (AMY)", output);
			Assert.Equal(3, Regex.Matches(output, "no active object AdPopupButton").Count);
			Assert.Contains("TitleRevisits\tint\t7\n", run.Prefs);

			run.SavePrefs("TitleRevisits\tint\t17\n");
			string later = run.Play("wait 3", Revisit, "wait 9", "tap AdPopupButton", "wait 2", Revisit, "wait 3", Revisit, "wait 3");
			Assert.Contains("TELL_TEACHER/18", later);
			Assert.DoesNotContain("TELL_TEACHER/19", later);
			Assert.Contains("TELL_TEACHER/20", later);
			Assert.DoesNotContain("Exception", output + later);
		}
	}

	// The full-version ad comes every 4th return while only lesson 1 is owned, and a tap on it opens
	// the store; the gift ad every 5th once lesson 2 is owned, and its OK button closes it.
	[Fact]
	public void TheFullVersionAndGiftAdsComeAtTheirRevisitCounts()
	{
		using (PlayerRun run = PlayerRun.SavedUser("TitleRevisits\tint\t3\n"))
		{
			string output = run.Play("wait 3", Revisit, "wait 3", "tap FullVersionPopup", "wait 3", "tap FullVersionPopup");
			Assert.Contains("SHOW_AD/FULL_VERSION/4 (AMY)", output);
			Assert.Contains("Application.OpenURL: itms://itunes.apple.com/WebObjects/MZStore.woa/wa/viewSoftware", output);
			Assert.Contains("no active object FullVersionPopup", output);

			run.SavePrefs("TitleRevisits\tint\t4\nOwnLesson\tint\t1\n");
			string gift = run.Play("wait 3", Revisit, "wait 9", "tap AdPopupButton", "wait 2", "tap AdPopupButton");
			Assert.Contains("SHOW_AD/GIVE_GIFT/5 (AMY", gift);
			Assert.DoesNotContain("FULL_VERSION", gift);
			Assert.Single(Regex.Matches(gift, "no active object AdPopupButton"));
			Assert.DoesNotContain("Exception", output + gift);
		}
	}
}
