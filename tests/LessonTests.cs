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
}
