using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Job 14: the debug overlay of the DEBUG build flavour, the FPS counter, the texture atlas and the
// lesson audio test.
public class DebugToolsTests
{
	// The overlay's controls, as show gives their places; the corner toggles the overlay.
	const string Corner = "tap 740 1000", LessonUp = "tap 290 994", LessonDown = "tap 175 994", QuestionUp = "tap 290 939";
	const string FpsToggle = "tap 115 709", AutoPayToggle = "tap 115 654", EnableAll = "tap 115 764", ClearLessons = "tap 115 489";

	static PlayerRun User(string name)
	{
		return PlayerRun.SavedUser("UserNames\tstring\t" + name + "\nCurrentLesson\tint\t1\n");
	}

	// The overlay comes only in the DEBUG flavour and for the debug user.
	[Fact]
	public void TheDebugUserOpensTheOverlayWhoseSteppersAndTogglesWorkButAutoPayPaysNothing()
	{
		using (PlayerRun run = User("SP C M M K"), other = User("AMY"))
		{
			string closed = run.Play("wait 3", Corner, "wait 1", "show") + other.Play(new[] { "--debug" }, "wait 3", Corner, "wait 1", "show");
			Assert.DoesNotContain("GUI ", closed);

			string[] debug = { "--debug" };
			string output = run.Play(debug, "wait 3", Corner, "wait 1", "show", FpsToggle, AutoPayToggle, QuestionUp, "wait 2", "show",
				Corner, "wait 1", "show", "tap ProgressButton-Lessons", "wait 4", "tap ProgressButton-Purchase", "wait 9", "tap Backing_Single", "wait 5", "show");
			string[] shows = PopupTests.Shows(output);
			Assert.Contains("GUI Label \"Lesson: 2\"\n  GUI Button \"-\" tap 175 994\n  GUI Button \"+\" tap 290 994\n  GUI Label \"Question: 1\"", shows[1]);
			Assert.Contains("GUI Toggle \"FPS display\" False", shows[1]);
			Assert.DoesNotContain("GUIText", shows[1]);
			Assert.Contains("FPSObject (GUIText): LinuxPlayer FPS: 30.00", shows[2]);
			Assert.Contains("GUI Label \"Question: 2\"", shows[2]);
			Assert.Contains("GUI Toggle \"Auto Pay\" True", shows[2]);
			Assert.DoesNotContain("GUI ", shows[3]);
			Assert.Contains("PURCHASEFAILED_Popup", shows[4]);
			Assert.Contains("CurrentLessonQuestion\tint\t1", run.Prefs);
			Assert.DoesNotContain("OwnLesson", run.Prefs);

			// Enable All, turned off again, leaves the owned lessons as they were saved.
			output += run.Play(debug, "wait 3", Corner, "wait 1", LessonUp, "wait 0.5", LessonUp, "wait 0.5", LessonDown, "wait 0.5", "show",
				EnableAll, "wait 0.5", EnableAll, "wait 0.5", ClearLessons, "wait 0.5");
			Assert.Contains("GUI Label \"Lesson: 3\"\n", output);
			Assert.Contains("CurrentLesson\tint\t0\n", run.Prefs);
			Assert.Contains("OwnLesson\tint\t2\n", run.Prefs);
			Assert.DoesNotContain("Exception", closed + output);
		}
	}

	// The atlas is 4 by 4: each frame shifts the texture by quarters, row by row from the top.
	[Fact]
	public void TheTestObjectsStepTheAtlasAndPlayTheLessonClipsInTurn()
	{
		using (PlayerRun run = User("AMY"))
		{
			string output = run.Play(new[] { "--test-objects" }, "wait 0.5", "show", "wait 0.1", "show", "wait 0.9", "show", "wait 1", "show");
			string[] shows = PopupTests.Shows(output);
			Assert.Contains("LessonAudioTest (sound): x3x3NoAnswer", shows[1]);
			Assert.Contains("LessonAudioTest (sound): x3x3Answer", shows[3]);
			Assert.Contains("LessonAudioTest (sound): x3x3NoAnswer", shows[4]);
			Assert.Contains("(sound): keyboard_appear", shows[4]);
			MatchCollection offsets = Regex.Matches(output, "AtlasSprite \\(texture offset\\): (.*)\n");
			Assert.Equal(4, offsets.Count);
			Assert.NotEqual(offsets[0].Groups[1].Value, offsets[1].Groups[1].Value);
			foreach (Match offset in offsets)
				Assert.Matches("^(0|0.25|0.5|0.75) (0|0.25|0.5|0.75)$", offset.Groups[1].Value);
			Assert.DoesNotContain("Exception", output);
		}
	}

	// CorrectAnswer, set as in the inspector while the clips play, ends the loop after the answer clip.
	[Fact]
	public void ACorrectAnswerEndsTheLessonAudioTestAfterItsAnswerClip()
	{
		using (PlayerRun run = User("AMY"))
		using (PlayerSession game = new PlayerSession(run, true, "--test-objects"))
		{
			game.Do("wait 0.5");
			GameObject.Find("LessonAudioTest").GetComponent<LessonAudioTest>().CorrectAnswer = true;
			Assert.Contains("LessonAudioTest (sound): x3x3Answer", game.Do("wait 1"));
			Assert.DoesNotContain("LessonAudioTest (sound)", game.Do("wait 2"));
		}
	}
}
