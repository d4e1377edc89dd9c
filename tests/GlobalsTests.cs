/*
 * These tests call Globals directly, on an Engine whose data path is a temp folder unique to each
 * test instance, so prefs.txt is written there and removed on Dispose. Restart clears the
 * in-memory state so that the Get calls read the file again. Parallel test runs are switched off,
 * since each test resets and uses the same static Globals and Engine.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Globals: the saved state and progress in PlayerPrefs, and the rules of the user-name list.
public class GlobalsTests : IDisposable
{
	/// <summary>
	/// A new Guid per instance gives each test its own folder.
	/// </summary>
	readonly string m_data = Path.Combine(Path.GetTempPath(), "globals-" + Guid.NewGuid().ToString("N"));

	public GlobalsTests()
	{
		Engine.Reset();
		Engine.DataPath = m_data;
		Globals.TESTSAVEDSTATE.NumUsers = -1;
		Globals.TESTSAVEDPROGRESS.m_CurrentLesson = -1;
		Globals.SAVEDSTATE.ResetSavedState();
		Globals.SAVEDPROGRESS.ResetSavedProgress();
	}

	public void Dispose()
	{
		// A test that never saved may have no folder, and Directory.Delete throws on a missing
		// one.
		if (Directory.Exists(m_data))
			Directory.Delete(m_data, true);
	}

	// A new start of the game reads the prefs file again.
	void Restart()
	{
		Engine.DataPath = m_data;
		Globals.SAVEDSTATE.ResetSavedState();
		Globals.SAVEDPROGRESS.ResetSavedProgress();
	}

	[Fact]
	public void UsersRoundTripThroughThePrefsFileJoinedByPlus()
	{
		Globals.SAVEDSTATE.NumUsers = 2;
		Globals.SAVEDSTATE.CurrentUser = 1;
		Globals.SAVEDSTATE.UserNames = "AMY+BEN";
		Globals.SaveState();

		Restart();
		Globals.GetSavedState();

		Assert.Equal(2, Globals.SAVEDSTATE.NumUsers);
		Assert.Equal("AMY+BEN", Globals.SAVEDSTATE.UserNames);
		// CurrentUser counts from 0, so user 1 of AMY+BEN is BEN.
		Assert.Equal("BEN", Globals.GetCurrentUserName());
		Assert.Contains("UserNames\tstring\tAMY+BEN", File.ReadAllText(Path.Combine(m_data, "prefs.txt")));
	}

	[Fact]
	public void ANamesListThatDisagreesWithNumUsersGivesThePlaceholder()
	{
		Globals.SAVEDSTATE.NumUsers = 3;
		Globals.SAVEDSTATE.UserNames = "AMY+BEN";

		// NumUsers is 3 but the list holds two names, so the name lookup gives "xxx".
		Assert.Equal("xxx", Globals.GetCurrentUserName());
	}

	[Fact]
	public void ANormalStartSkipsTheTestOverrides()
	{
		PlayerPrefs.SetInt("NumUsers", 1);
		PlayerPrefs.SetString("UserNames", "AMY");
		PlayerPrefs.SetInt("CurrentLesson", 4);
		PlayerPrefs.Save();
		Globals.TESTSAVEDSTATE.NumUsers = 0;
		Globals.TESTSAVEDPROGRESS.m_CurrentLesson = 0;

		Restart();
		Globals.InitialCalculations();

		Assert.Equal(1, Globals.SAVEDSTATE.NumUsers);
		Assert.Equal("AMY", Globals.GetCurrentUserName());
		Assert.Equal(4, Globals.SAVEDPROGRESS.CurrentLesson);
		Assert.Equal(4, Globals.SAVEDPROGRESS.PresentLesson);
	}

	[Fact]
	public void ProgressOnlyMovesForward()
	{
		Globals.SAVEDPROGRESS.CurrentLesson = 3;
		Globals.SAVEDPROGRESS.CurrentLessonQuestion = 4;
		Globals.SAVEDPROGRESS.PresentLesson = 2;
		Globals.SAVEDPROGRESS.PresentLessonQuestion = 6;
		// PresentLesson 2 is behind CurrentLesson 3, so the save changes nothing and writes no
		// CurrentLesson key.
		Globals.SaveProgress();
		Assert.Equal(3, Globals.SAVEDPROGRESS.CurrentLesson);
		Assert.False(PlayerPrefs.HasKey("CurrentLesson"));

		Globals.SAVEDPROGRESS.PresentLesson = 3;
		Globals.SAVEDPROGRESS.PresentLessonQuestion = 5;
		// Present lesson 3, question 5 is past the saved 3, 4, so this save moves the question to
		// 5.
		Globals.SaveProgress();

		Restart();
		Globals.GetSavedProgress();
		Assert.Equal(3, Globals.SAVEDPROGRESS.CurrentLesson);
		Assert.Equal(5, Globals.SAVEDPROGRESS.CurrentLessonQuestion);
	}

	[Fact]
	public void FreeLearnModeReadsLessonHundredAndKeepsTheRealProgress()
	{
		Globals.SAVEDPROGRESS.CurrentLesson = 5;
		Globals.SAVEDPROGRESS.FreeLearnMode = true;
		Assert.Equal(5, Globals.SAVEDPROGRESS.CurrentLesson);

		Globals.SAVEDSTATE.OwnLesson = Globals.ENABLE_ALL;
		// With every lesson owned and free learn on, CurrentLesson reads as ENABLE_ALL and the
		// question as 0.
		Assert.Equal(Globals.ENABLE_ALL, Globals.SAVEDPROGRESS.CurrentLesson);
		Assert.Equal(0, Globals.SAVEDPROGRESS.CurrentLessonQuestion);
		Globals.SAVEDPROGRESS.CurrentLesson = 7;
		Globals.SaveProgressAbsolute();

		Restart();
		Globals.SAVEDSTATE.OwnLesson = Globals.ENABLE_ALL;
		Globals.GetSavedProgress();
		Assert.Equal(0, Globals.SAVEDPROGRESS.PresentLesson);
		Globals.SAVEDPROGRESS.FreeLearnMode = false;
		// The 7 set in free learn and saved did not replace the real progress; with free learn
		// off, CurrentLesson reads 5.
		Assert.Equal(5, Globals.SAVEDPROGRESS.CurrentLesson);
	}

	[Fact]
	public void UpdateAndDeleteTouchOnlyTheCurrentUsersName()
	{
		Globals.SAVEDSTATE.NumUsers = 3;
		Globals.SAVEDSTATE.CurrentUser = 1;
		Globals.SAVEDSTATE.UserNames = "AMY+BEN+CY";

		// Only the entry at CurrentUser 1 changes: BEN becomes BO.
		Globals.UpdateUserName("BO");
		Assert.Equal("AMY+BO+CY", Globals.SAVEDSTATE.UserNames);

		Globals.DeleteUserName();
		Assert.Equal("AMY+CY", Globals.SAVEDSTATE.UserNames);
		Globals.SAVEDSTATE.CurrentUser = 0;
		// With CurrentUser 0, AMY is removed from AMY+CY, which leaves CY.
		Globals.DeleteUserName();
		Assert.Equal("CY", Globals.SAVEDSTATE.UserNames);
	}
}
