/*
 * Drives the player into lesson 2's locked page and then through the purchase and sync flows. The
 * tests check which screen each show prints and whether OwnLesson is ever written to the prefs
 * file. Most tests run the program as a separate process, so the store's answer (unpaid, slow or
 * offline) can only be set through the start options. The paid case runs in this process instead,
 * so the test's own call can mark the purchase paid.
 */
using Xunit;

// Job 12: purchase a locked lesson and restore purchases (Sync) through the billing stand-in.
public class PurchaseTests
{
	/// <summary>
	/// This is one string that holds four commands. Play joins all its commands with newlines, so
	/// the embedded newlines already split it there. PlayerSession.Do runs each argument as one
	/// command, which is why the paid test splits the string on '\n' first.
	/// </summary>
	const string ToPurchase = "wait 3\ntap ProgressButton-Lessons\nwait 4\ntap ProgressButton-Purchase";

	// AMY, who owns lesson 1 only, on lesson 2: lesson select opens on its locked page.
	static PlayerRun OnLockedLesson2()
	{
		return PlayerRun.SavedUser("CurrentLesson\tint\t1\n");
	}

	[Fact]
	public void TheStoreAnswersUnpaidSoTheLessonStaysLockedAndSyncFindsNothing()
	{
		using (PlayerRun run = OnLockedLesson2())
		{
			string output = run.Play(ToPurchase, "wait 2", "show", "wait 7", "show",
				"tap Backing_Single", "wait 5", "show", "tap OKButton", "wait 4", "show",
				"tap ProgressButton-Purchase", "wait 9", "tap QuitButton", "wait 4", "show",
				"tap SyncButton", "wait 2", "show", "tap SyncConfirmButton", "wait 5", "show", "tap OKButton", "wait 4", "show",
				"tap SyncButton", "wait 2", "tap SyncCancelButton", "wait 4", "show");
			// Shows cuts the output at each "screen: ", so shows[0] is the text before the first
			// show. The later entries are: 1 while waiting, 2 the purchase page, 3 the failed
			// popup, 4 after its OK, 5 after quitting a second purchase, 6 the sync popup, 7 its
			// no-change answer, 8 after that OK, 9 after a cancelled sync.
			string[] shows = PopupTests.Shows(output);
			Assert.StartsWith("PurchaseData", shows[1]);
			Assert.Contains("WaitClock: on", shows[1]);
			Assert.StartsWith("Purchase\n", shows[2]);
			Assert.DoesNotContain("WaitClock", shows[2]);
			Assert.Contains("Text: You can purchase all | remaining lessons for a | discounted price of USD 4.99", shows[2]);
			Assert.Contains("Text: You may purchase Lesson 2 | individually for USD 0.99", shows[2]);
			Assert.Contains("PURCHASEFAILED_Popup", shows[3]);
			// Every way back to lesson select leaves the lesson locked, with no popup left open.
			foreach (int i in new[] { 4, 5, 8, 9 })
			{
				Assert.StartsWith("LessonSelect", shows[i]);
				Assert.Contains("ProgressButton-Purchase/myButtonText: Purchase", shows[i]);
				Assert.DoesNotContain("Popup", shows[i]);
			}
			Assert.Contains("SyncPopup/BaseHeader: SYNC", shows[6]);
			Assert.Contains("SYNC_NOCHANGE_Popup", shows[7]);
			Assert.DoesNotContain("OwnLesson", run.Prefs);
			Assert.DoesNotContain("Exception", output);
		}
	}

	// The stand-in is marked paid by this test's own call, so the player runs in this process.
	[Fact]
	public void APaidPurchaseUnlocksThePageAndSavesOwnLesson()
	{
		using (PlayerRun run = OnLockedLesson2())
		{
			string output;
			using (PlayerSession game = new PlayerSession(run, true))
			{
				PurchaseHandler.MarkPaidForTest(true);
				try
				{
					output = game.Do((ToPurchase + "\nwait 9\ntap Backing_Single\nwait 8").Split('\n'));
				}
				finally
				{
					// The finally clears the paid mark even when Do throws, so the mark is not
					// left set for later runs in this process.
					PurchaseHandler.MarkPaidForTest(false);
				}
			}
			// PlayerSession.Do adds exactly one show after its commands, so shows[1] is the screen
			// after the purchase has been answered.
			string shown = PopupTests.Shows(output)[1];
			Assert.Contains("PurchaseHandler: purchase paid, lessons owned up to 1", output);
			Assert.StartsWith("LessonSelect", shown);
			Assert.Contains("ProgressButton-Continue", shown);
			Assert.DoesNotContain("Purchase", shown);
			Assert.Contains("OwnLesson\tint\t1", run.Prefs);
		}
	}

	[Fact]
	public void ASlowStoreGetsTheCancelAfter30SecondsAndOfflineGetsNoInternet()
	{
		using (PlayerRun run = OnLockedLesson2())
		{
			// The first CancelPurchase tap comes before the button is on and leaves the purchase
			// page as it is. Twenty-five seconds later the button is on, and its tap returns to
			// lesson select. The final 60-second wait checks that the store's late answer is
			// dropped and does not move the screen.
			string slow = run.Play(new[] { "--store-wait", "60" }, ToPurchase,
				"wait 10", "tap CancelPurchase", "wait 1", "show", "wait 25", "show", "tap CancelPurchase", "wait 4", "show", "wait 60", "show");
			string[] shows = PopupTests.Shows(slow);
			Assert.StartsWith("PurchaseData", shows[1]);
			Assert.DoesNotContain("CancelPurchase: on", shows[1]);
			Assert.Contains("CancelPurchase: on", shows[2]);
			Assert.StartsWith("LessonSelect", shows[3]);
			Assert.Contains("PurchaseHandler: request cancelled, answer dropped", slow);
			Assert.StartsWith("LessonSelect", shows[4]);

			// This is a second start on the same data folder, with --offline. Both the purchase
			// and the sync end in the no-internet popup, and PurchaseHandler prints nothing.
			string offline = run.Play(new[] { "--offline" }, ToPurchase,
				"wait 2", "show", "tap OKButton", "wait 4", "tap SyncButton", "wait 3", "show", "tap OKButton", "wait 4", "show");
			shows = PopupTests.Shows(offline);
			Assert.Contains("NOINTERNET_Popup", shows[1]);
			Assert.StartsWith("Sync\n", shows[2]);
			Assert.Contains("NOINTERNET_Popup", shows[2]);
			Assert.StartsWith("LessonSelect", shows[3]);
			Assert.DoesNotContain("PurchaseHandler:", offline);
			Assert.DoesNotContain("Exception", slow + offline);
		}
	}
}
