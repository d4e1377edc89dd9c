using Xunit;

// Job 1 and the start of job 2: the first start asks for a name; a start with a saved user
// shows the main menu.
public class StartTests
{
	[Fact]
	public void FirstStartAsksForANameThenAStartWithUsersShowsTheMainMenu()
	{
		using (PlayerRun run = new PlayerRun())
		{
			string first = run.Play("wait 3", "show", "tap ProgressButton-Start", "wait 4", "type AMY#", "wait 3", "show");
			Assert.Contains("screen: Start_NoUsers\n  ProgressButton-Start/myButtonText: Start", first);
			Assert.Contains("screen: Basics_WhatIsMult", first);
			Assert.Contains("NumUsers\tint\t1", run.Prefs);
			Assert.Contains("UserNames\tstring\tAMY", run.Prefs);

			string second = run.Play("wait 3", "show");
			Assert.Contains("screen: Start_Users", second);
			Assert.Contains("UserNameTextMesh: AMY", second);
			Assert.Contains("ProgressButton-Lessons", second);
			Assert.Contains("ProgressButton-Quiz", second);
			Assert.DoesNotContain("Exception", first + second);
		}
	}
}
