/*
 * Writes users and their progress into the data folder before each start, either as prefs lines or
 * as User_N.xml files. It then plays the commands and checks the screens and the files the game
 * leaves behind. Most tests split the output on "> show\n", so screens[0] is the text before the
 * first show and screens[n] is what the nth show printed, plus any commands up to the next show.
 * One test runs in this process so it can read a scene object's position directly.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Jobs 2-4: name entry, add, switch, edit and delete users, the stats screen and clearing the best
// time, the error popups' OK and the back key. Users and progress are written into the prefs file
// (and User_N.xml) before a start, as the game writes them.
public class UsersTests
{
	const string Stats = "tap StatsSign";
	const string MainMenu = "tap ProgressButton-Main Menu";

	/// <summary>
	/// Builds the prefs text from the names. NumUsers is the count of '+'-separated names, and each
	/// listed key is set to 2, except that a BestQuizTime key is set to 453. For example, "AMY+BEN"
	/// with BestQuizTime4 writes NumUsers 2 and BestQuizTime4 453, and the stats screen shows that
	/// time as 45.3 seconds.
	/// </summary>
	static void Seed(PlayerRun run, string names, int current, params string[] keys)
	{
		string text = "NumUsers\tint\t" + names.Split('+').Length + "\nCurrentUser\tint\t" + current + "\nUserNames\tstring\t" + names + "\n";
		foreach (string key in keys)
			text += key + "\tint\t" + (key.StartsWith("BestQuizTime") ? "453" : "2") + "\n";
		// SavePrefs creates the data folder, so Seed has to run before User, whose
		// File.WriteAllText needs that folder to exist.
		run.SavePrefs(text);
	}

	/// <summary>
	/// Writes a whole user file at the given index. Only the lesson, the bronze count and the best
	/// time vary; BestQuizLevel is fixed at 3, and gold and silver are fixed at 0.
	/// </summary>
	static void User(PlayerRun run, int index, int lesson, int bronze, int time)
	{
		File.WriteAllText(Path.Combine(run.Data, "User_" + index + ".xml"), "<User CurrentLesson=\"" + lesson + "\" CurrentLessonQuestion=\"0\" BestQuizTime=\"" + time
			+ "\" BestQuizLevel=\"3\" MedalsGold=\"0\" MedalsSilver=\"0\" MedalsBronze=\"" + bronze + "\" FreeLearnMode=\"False\" />");
	}

	static string Read(PlayerRun run, int index)
	{
		return File.ReadAllText(Path.Combine(run.Data, "User_" + index + ".xml"));
	}

	[Fact]
	public void NameEntryRefusesAnEmptyNameALeadingOrDoubleSpaceAndA16thLetter()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// "#" ends the entry and "<" erases a letter. The empty name is refused. " A  B" loses
			// its leading space and the second of the double space, leaving "A B". The 15 letters
			// added after it are cut at 15 characters in all, giving "A BCDEFGHIJKLMN". "<#" then
			// erases the N and saves the 14 letters.
			string output = run.Play("wait 3", "tap ProgressButton-Start", "wait 4", "type #", "wait 2", "show",
				"type  A  B", "show", "type CDEFGHIJKLMNOPQ", "show", "type <#", "wait 3", "show");
			Assert.Contains("screen: Start_NoUsers\n", output);
			Assert.Contains("TypeText: A B\n", output);
			Assert.Contains("TypeText: A BCDEFGHIJKLMN\n", output);
			Assert.Contains("screen: Basics_WhatIsMult", output);
			Assert.Contains("UserNames\tstring\tA BCDEFGHIJKLM\n", run.Prefs);
		}
	}

	[Fact]
	public void AddSignRefusesADuplicateInAnyCaseThenAddsANewUserAfterSavingTheLastOne()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// The saved name is lowercase "amy", so typing AMY checks that the duplicate test
			// ignores case. "<<<" later erases the three refused letters before BEN is typed.
			Seed(run, "amy", 0, "CurrentLesson", "MedalsGold");
			string output = run.Play("wait 3", "tap AddSign", "wait 4", "show", "type AMY#", "wait 2", "show", "tap OKButton", "wait 2", "show",
				"type <<<BEN#", "wait 3", "show");
			string[] screens = output.Split("> show\n");
			Assert.Contains("screen: Start_AddUser\n", screens[1]);
			Assert.Contains("TopTitle/TitleText: Please enter your name\n", screens[1]);
			Assert.Contains("DUPLICATENAME_Popup/BaseText: This name is already being used.", screens[2]);
			Assert.Contains("screen: Start_AddUser\n", screens[3]);
			Assert.DoesNotContain("DUPLICATENAME", screens[3]);
			Assert.Contains("screen: Basics_WhatIsMult", screens[4]);
			Assert.Contains("NumUsers\tint\t2\n", run.Prefs);
			Assert.Contains("UserNames\tstring\tamy+BEN\n", run.Prefs);
			// Adding BEN saves AMY's file first. The two seeded keys keep their value of 2, and
			// the keys that were not seeded are written as BestQuizTime 5000 and BestQuizLevel 0.
			Assert.Contains("CurrentLesson=\"2\" CurrentLessonQuestion=\"0\" BestQuizTime=\"5000\" BestQuizLevel=\"0\" MedalsGold=\"2\"", Read(run, 0));
			Assert.Contains("UserNameTextMesh: BEN", run.Play("wait 3", "show"));
		}
	}

	[Fact]
	public void SwitchSignShowsTheNextUsersOwnNameMedalsAndStats()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// AMY gets prefs values and BEN gets a file with lesson 5, 4 bronze and time 5000. The
			// switch must show BEN's medals, write AMY's values into User_0.xml and make BEN the
			// current user.
			Seed(run, "AMY+BEN", 0, "CurrentLesson", "MedalsGold", "BestQuizTime4");
			User(run, 1, 5, 4, 5000);
			string output = run.Play("wait 3", Stats, "wait 8", "show", MainMenu, "wait 3", "tap SwitchSign", "wait 3", "show", Stats, "wait 8", "show");
			string[] screens = output.Split("> show\n");
			Assert.Contains("TitleText: AMY\n", screens[1]);
			Assert.Contains("StatItem0/AnimNode/Stat: 18.4@\n", screens[1]);
			Assert.Contains("StatItem1/AnimNode/Stat: 6\n", screens[1]);
			Assert.Contains("StatItem2/AnimNode/Stat: 45.3\n  StatItem2/AnimNode/Supplemental: SECONDS", screens[1]);
			Assert.Contains("screen: Start_Users\n  WelcomeModule/UserNameTextMesh: BEN\n  AwardMedal/BronzeCountText: 4\n  ProgressButton", screens[2]);
			Assert.Contains("StatItem0/AnimNode/Stat: 50.0@\n", screens[3]);
			Assert.Contains("StatItem1/AnimNode/Stat: 4\n", screens[3]);
			// BEN's stored time of 5000 is shown as no best time.
			Assert.Contains("StatItem2/AnimNode/Stat: -NONE-\n", screens[3]);
			Assert.Contains("MedalsGold=\"2\"", Read(run, 0));
			Assert.Contains("CurrentUser\tint\t1\n", run.Prefs);
			Assert.DoesNotContain("Exception", output);
		}
	}

	[Fact]
	public void EditUserNameKeepsOwnNameRefusesAnothersAndSavesANewOne()
	{
		using (PlayerRun run = new PlayerRun())
		{
			Seed(run, "AMY+BEN", 0);
			// After the duplicate popup's OK, AMY's own name is accepted again and leads back to
			// the details screen. A second edit to ZED then replaces her name in place, before
			// BEN.
			string output = run.Play("wait 3", Stats, "wait 6", "tap EditUserName", "wait 4", "show", "type <<<BEN#", "wait 2", "show", "tap OKButton", "wait 1",
				"type <<<AMY#", "wait 8", "show", "tap EditUserName", "wait 4", "type <<<ZED#", "wait 8", MainMenu, "wait 3", "show");
			string[] screens = output.Split("> show\n");
			Assert.Contains("screen: EditUser\n", screens[1]);
			Assert.Contains("GameControl/TypeText: AMY\n", screens[1]);
			Assert.Contains("DUPLICATENAME_Popup", screens[2]);
			Assert.Contains("screen: UserDetails\n", screens[3]);
			Assert.Contains("TitleText: AMY\n", screens[3]);
			Assert.Contains("screen: Start_Users\n", screens[4]);
			Assert.Contains("UserNameTextMesh: ZED\n", screens[4]);
			Assert.Contains("UserNames\tstring\tZED+BEN\n", run.Prefs);
		}
	}

	[Fact]
	public void DeleteUserMovesLaterFilesDownAndTheLastDeletionReturnsToNameEntry()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// BEN, index 1, is the current user. AMY's file is User_0.xml and CAT's is User_2.xml.
			// BEN has no file.
			Seed(run, "AMY+BEN+CAT", 1);
			User(run, 0, 1, 1, 5000);
			User(run, 2, 5, 4, 5000);
			// Deletes whoever is current and then shows the screen. The last show makes Play's
			// output end on the screen that follows the deletion.
			string[] delete = { "wait 3", Stats, "wait 6", "tap DeleteUser", "wait 2", "tap DeleteConfirmButton", "wait 4", "show" };
			string output = run.Play("wait 3", Stats, "wait 6", "tap DeleteUser", "wait 2", "show", "tap DeleteCancelButton", "wait 2", "show",
				"tap DeleteUser", "wait 2", "tap DeleteConfirmButton", "wait 4", "show");
			string[] screens = output.Split("> show\n");
			Assert.Contains("DeleteConfirmPopup/BaseText: You are about to permanently", screens[1]);
			Assert.DoesNotContain("DeleteConfirmPopup", screens[2]);
			// Deleting BEN moves CAT's file down from User_2.xml to User_1.xml, and CAT, now in
			// the deleted slot, becomes the one shown.
			Assert.Contains("screen: Start_Users\n  WelcomeModule/UserNameTextMesh: CAT\n  AwardMedal/BronzeCountText: 4\n", screens[3]);
			Assert.Contains("UserNames\tstring\tAMY+CAT\n", run.Prefs);
			Assert.Contains("MedalsBronze=\"4\"", Read(run, 1));
			Assert.False(File.Exists(Path.Combine(run.Data, "User_2.xml")));

			// The second deletion removes CAT and leaves AMY with her bronze 1. The third deletion
			// removes AMY, and the start screen asks for a name again.
			Assert.Contains("UserNameTextMesh: AMY\n  AwardMedal/BronzeCountText: 1\n", run.Play(delete));
			Assert.Contains("NumUsers\tint\t1\n", run.Prefs);
			Assert.Contains("screen: Start_NoUsers\n", run.Play(delete));
			Assert.Contains("NumUsers\tint\t0\n", run.Prefs);
		}
	}

	[Fact]
	public void TheOwnedLessonsStayWhenTheLastUserIsDeleted()
	{
		// With OwnLesson at 100, lesson 2 carries no Purchase button. This shows that the
		// ownership survives deleting AMY and creating MIA.
		using (PlayerRun run = PlayerRun.SavedUser("OwnLesson\tint\t100\n"))
		{
			string output = run.Play("wait 3", Stats, "wait 6", "tap DeleteUser", "wait 2", "tap DeleteConfirmButton", "wait 4", "tap ProgressButton-Start", "wait 4",
				"type MIA#", "wait 8", "tap QuitButton", "wait 7", "tap QuitButton", "wait 7", "tap QuitButton", "wait 7", "tap QuitButton", "wait 8",
				"tap LessonRightArrow", "wait 4", "show");
			Assert.Contains("TitleText: Lesson 2\n", output);
			Assert.DoesNotContain("ProgressButton-Purchase", output);
			Assert.Contains("UserNames\tstring\tMIA\n", run.Prefs);
		}
	}

	// With no best time the stars' casing is not lowered, and closing the stats must not raise it.
	[Fact]
	public void TheStatsWithNoBestTimeLeaveTheStarCasingWhereItWas()
	{
		using (PlayerRun run = PlayerRun.SavedUser(""))
		using (PlayerSession game = new PlayerSession(run, true))
		{
			// Running in this process lets the test read the casing's Transform directly and
			// compare its position before and after the stats.
			Transform casing = ReviewSession.ReviewSessionInstance.StarCasing.transform;
			Vector3 start = casing.localPosition;
			Assert.Contains("StatItem2/AnimNode/Stat: -NONE-\n", game.Do("wait 3", Stats, "wait 6"));
			game.Do(MainMenu, "wait 3");
			Assert.Equal(start, casing.localPosition);
		}
	}

	[Fact]
	public void ClearQuizTimeCancelKeepsTheBestTimeAndConfirmClearsItForGood()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// Seeds a best time of 453, shown as 45.3. The cancel keeps it. The confirm writes
			// 5000, which the stats show as -NONE-, both right away and on the next start.
			Seed(run, "AMY", 0, "BestQuizTime4", "BestQuizLevel");
			string output = run.Play("wait 3", Stats, "wait 8", "tap ClearQuizTime", "wait 2", "show", "tap ClearQuizTimeCancelButton", "wait 2", "show",
				"tap ClearQuizTime", "wait 2", "tap ClearQuizTimeConfirmButton", "wait 3", "show");
			string[] screens = output.Split("> show\n");
			Assert.Contains("ClearQuizConfirmPopup/BaseText: You are about to clear", screens[1]);
			Assert.Contains("StatItem2/AnimNode/Stat: 45.3\n", screens[2]);
			Assert.DoesNotContain("ClearQuizConfirmPopup", screens[2]);
			Assert.Contains("StatItem2/AnimNode/Stat: -NONE-\n", screens[3]);
			Assert.Contains("BestQuizTime4\tint\t5000\n", run.Prefs);
			Assert.Contains("StatItem2/AnimNode/Stat: -NONE-\n", run.Play("wait 3", Stats, "wait 6", "show"));
		}
	}

	[Fact]
	public void At25UsersAddSignRefusesAndBackQuitsOnlyFromTheMainMenu()
	{
		using (PlayerRun run = new PlayerRun())
		{
			// Builds 25 names, U0 to U24, the count at which AddSign is refused.
			string names = "U0";
			for (int i = 1; i < 25; i++)
				names += "+U" + i;
			Seed(run, names, 0);
			string output = run.Play("wait 3", "tap AddSign", "wait 2", "show", "tap OKButton", "wait 2", Stats, "wait 6", "back", "show",
				MainMenu, "wait 3", "back", "show");
			string[] screens = output.Split("> show\n");
			Assert.Contains("screen: Start_Users\n", screens[1]);
			Assert.Contains("NOMOREUSERS_Popup/BaseText: No more users are allowed.", screens[1]);
			Assert.Contains("screen: UserDetails\n", screens[2]);
			// The back key on the stats screen leaves it showing, while on the main menu it prints
			// Application.Quit.
			Assert.EndsWith("> back\nApplication.Quit\n", screens[2]);
			Assert.Contains("NumUsers\tint\t25\n", run.Prefs);
		}
	}
}
