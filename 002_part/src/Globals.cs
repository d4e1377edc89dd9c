/*
 * Keeps the app's global settings and its saved per-device state in static fields, and loads and
 * saves that state through Unity PlayerPrefs. InitialCalculations runs once at startup. It
 * measures the screen, sets the TEST objects' markers to -1 so that GetSavedState and
 * GetSavedProgress read from PlayerPrefs instead of copying the TEST objects, and then applies
 * debug overrides. SAVEDSTATE holds account data (users, owned lesson level, install date), and
 * SAVEDPROGRESS holds lesson position, best quiz result and medals. Free-learn mode is allowed
 * only when OwnLesson equals ENABLE_ALL; it masks the progress properties so the saved lesson
 * marker stays untouched while every lesson is played.
 */
using UnityEngine;

public class Globals
{
	public const float PIXELRATIO_BASE = 1.33f;
	public const float iPHONESTANDARDPIXELRATIO = 1.52f;
	public const int QUIZTIME_NOVALUE = 5000;

	/// <summary>
	/// Sentinel lesson value meaning every lesson is unlocked; CurrentLesson and OwnLesson are
	/// compared against it throughout.
	/// </summary>
	public const int ENABLE_ALL = 100;
	
	 /// <summary>
	 /// PlayerPrefs key names; renaming one leaves previously saved data unread under the old key.
	 /// </summary>
	 const string NumUsers_str = "NumUsers";
	 const string CurrentUser_str = "CurrentUser";
	 const string UserNames_str = "UserNames";
	
	 const string CurrentLesson_str = "CurrentLesson";
	 const string CurrentLessonQuestion_str = "CurrentLessonQuestion";
	 const string OwnLesson_str = "OwnLesson";
	 const string BestQuizTime_str = "BestQuizTime4";
	 const string BestQuizLevel_str = "BestQuizLevel";
	 const string MedalsGold_str = "MedalsGold";
	 const string MedalsSilver_str = "MedalsSilver";
	 const string MedalsBronze_str = "MedalsBronze";

	 const string RatedApp_str = "RatedApp";
	 const string LegacyUser_str = "LegacyUser";
	 const string FreeLearnMode_str = "FreeLearnMode";
	
	 const string TitleRevisits_str = "TitleRevisits";
	
	 const string InstallDateStr_str = "InstallDateStr";
	
	/// <summary>
	/// The TEST objects are read in place of PlayerPrefs unless their marker field is -1, which
	/// InitialCalculations sets before loading.
	/// </summary>
	public static SavedState SAVEDSTATE = new SavedState();
	public static SavedState TESTSAVEDSTATE = new SavedState();

	public static SavedProgress SAVEDPROGRESS = new SavedProgress();
	public static SavedProgress TESTSAVEDPROGRESS = new SavedProgress();
	
	
		public class SavedState
		{
			public int NumUsers;
			public int CurrentUser;
			public int OwnLesson;
			public int TitleRevisits;
			public bool RatedApp;
			public bool LegacyUser;
		
			public string UserNames;
		
			public string InstallDateStr;
			/// <summary>
			/// Milliseconds since 1970-01-01 UTC; 0 means not yet set, and GetInstallDate treats it
			/// that way.
			/// </summary>
			public long InstallDate;

			public SavedState()
			{
				ResetSavedState();
			}
			
			/// <summary>
			/// OwnLesson starts at ENABLE_ALL in the full version, so every lesson is open without
			/// any saved value.
			/// </summary>
			public void ResetSavedState()
			{
				NumUsers=0;
				CurrentUser=0;
				if (FullVersion)
					OwnLesson=ENABLE_ALL;
				else			
					OwnLesson=0;
				
				UserNames=string.Empty;
				RatedApp=false;
				LegacyUser=false;
				TitleRevisits=0;
				InstallDateStr=string.Empty;
				InstallDate=0;
			}
		}
	
	
		public class SavedProgress
		{
			public int m_CurrentLesson;
			public int m_CurrentLessonQuestion;
			
			/// <summary>
			/// Present* is the position being played now, while Current* (through the properties
			/// below) is the saved marker that SaveProgress only moves forward.
			/// </summary>
			public int PresentLesson;
			public int PresentLessonQuestion;
			/// <summary>
			/// Holds QUIZTIME_NOVALUE until a time has been saved.
			/// </summary>
			public int BestQuizTime;
			public int BestQuizLevel;
			public int MedalsGold;
			public int MedalsSilver;
			public int MedalsBronze;
			public bool FreeLearnMode;
			
			public SavedProgress()
			{
				ResetSavedProgress();
			}
			
			public void ResetSavedProgress()
			{
				m_CurrentLesson=0;
				m_CurrentLessonQuestion=0;
				PresentLesson=0;
				PresentLessonQuestion=0;
				BestQuizTime=QUIZTIME_NOVALUE;
				BestQuizLevel=0;
				MedalsGold=0;
				MedalsSilver=0;
				MedalsBronze=0;
				FreeLearnMode=false;
			}

			/// <summary>
			/// In free-learn mode reads return ENABLE_ALL and writes are dropped, so the stored
			/// m_CurrentLesson survives a free-learn session.
			/// </summary>
			public int CurrentLesson
			{
				get { if (Globals.InFreeLearnMode())
						return ENABLE_ALL;
					else
						return m_CurrentLesson;
				}
				set { if (!Globals.InFreeLearnMode())
						m_CurrentLesson = value;
					}
			}
			/// <summary>
			/// Masked the same way as CurrentLesson: reads 0 and ignores writes while in free-learn
			/// mode.
			/// </summary>
			public int CurrentLessonQuestion
			{
				get { if (Globals.InFreeLearnMode())
						return 0;
					else
						return m_CurrentLessonQuestion; 
					}
				set { if (!Globals.InFreeLearnMode())
							m_CurrentLessonQuestion = value; 
					}
			}

		}
		
	
				public static float PIXELRATIO=PIXELRATIO_BASE;
	
	public static string RateAppURL = "http://www.yahoo.com/";
	public static int SimpleReviewThreshold = 2;

	public static bool enableRateAppDeals = true;
	public static bool enableAds = true;

	public static int TellTeacherMaxImpressions = 18;
	public static int TellTeacherShowEvery  = 6;
	public static int TellTeacherShowEvery2 = 10;
	
	public static int GiveGiftShowEvery = 5;
	public static int FullVersionShowEvery = 4;
	
	private static bool INITCALC = false;
	
	public static bool DebugScreenActive = false;
	public static bool DebugScreenUse = false;
	public static bool DebugFastLesson = false;
	public static bool DebugFastReview = false;
	public static int DebugFastReviewQuestionCount = 2;
	public static bool DebugEnableAll = false;
	public static bool DebugInstructionsOn = true;
	public static bool DebugFPS = false;
	public static bool DebugAutoPay = false;
	
	public static bool FullVersion = false;
	public static bool RateAppEnabled = true;
	
	
	/// <summary>
	/// Resets before loading so any key absent from PlayerPrefs keeps its default. In the full
	/// version OwnLesson and LegacyUser are not read, so the reset values (ENABLE_ALL, false)
	/// stand.
	/// </summary>
	public static void GetSavedState()
	{
		if (TESTSAVEDSTATE.NumUsers!=-1)
		{
			SAVEDSTATE.NumUsers=TESTSAVEDSTATE.NumUsers;
			SAVEDSTATE.CurrentUser=TESTSAVEDSTATE.CurrentUser;
			SAVEDSTATE.OwnLesson=TESTSAVEDSTATE.OwnLesson;
			SAVEDSTATE.RatedApp=TESTSAVEDSTATE.RatedApp;
			SAVEDSTATE.UserNames=TESTSAVEDSTATE.UserNames;
			
			SAVEDSTATE.TitleRevisits=TESTSAVEDSTATE.TitleRevisits;
			
		}
		else
		{
			SAVEDSTATE.ResetSavedState();
			
			if (PlayerPrefs.HasKey(NumUsers_str))
				SAVEDSTATE.NumUsers=PlayerPrefs.GetInt(NumUsers_str);
			if (PlayerPrefs.HasKey(CurrentUser_str))
				SAVEDSTATE.CurrentUser=PlayerPrefs.GetInt(CurrentUser_str);
			if (!FullVersion)
			{
				if (PlayerPrefs.HasKey(OwnLesson_str))
					SAVEDSTATE.OwnLesson=PlayerPrefs.GetInt(OwnLesson_str);
			}
			

			if (PlayerPrefs.HasKey(RatedApp_str))
			{
				if (PlayerPrefs.GetInt(RatedApp_str)!=0)
					SAVEDSTATE.RatedApp=true;
			}
			if (!FullVersion)
			{
				if (PlayerPrefs.HasKey(LegacyUser_str))
				{
					if (PlayerPrefs.GetInt(LegacyUser_str)!=0)
						SAVEDSTATE.LegacyUser=true;
				}
			}
			
			if (PlayerPrefs.HasKey(UserNames_str))
				SAVEDSTATE.UserNames=PlayerPrefs.GetString(UserNames_str);
			
			if (PlayerPrefs.HasKey(TitleRevisits_str))
				SAVEDSTATE.TitleRevisits=PlayerPrefs.GetInt(TitleRevisits_str);
			
	
			
			DebugScreenUse = false;
			
			// Turns on the debug screen when the stored user names contain a fixed marker string.
			if (SAVEDSTATE.UserNames.Contains("SP C M M K"))
					DebugScreenUse = true;
			
			
		
			// install date
			bool datassetup = false;
			// The install date is stored as a decimal string. A missing key or a string that fails
			// to parse both lead to SetInstallDate recording the current time.
			if (PlayerPrefs.HasKey(InstallDateStr_str))
			{
				SAVEDSTATE.InstallDateStr=PlayerPrefs.GetString(InstallDateStr_str);
				try{
					SAVEDSTATE.InstallDate=System.Convert.ToInt64(SAVEDSTATE.InstallDateStr);
					Debug.Log("UTC Install Date: " + SAVEDSTATE.InstallDate);
					datassetup=true;
				}
				catch(System.Exception)
				{
					Debug.LogError("Could not convert the install date!");
				}
			}
			
			if (!datassetup)
			{
				// Perform first time install
				SetInstallDate();			
			}
			
			System.DateTime epochStart = new System.DateTime(1970,1,1);
			long curtimeutc = (long)(System.DateTime.UtcNow - epochStart).TotalMilliseconds;
			// Milliseconds are cut to whole seconds by integer division; for example 90000 ms
			// gives 90 seconds, which the next log shows as 1 minute.
			long diff = (curtimeutc - GetInstallDate())/1000;
			
			Debug.Log(diff + " seconds have passed since the install date");
			Debug.Log((diff/60) + " minutes have passed since the install date");
			
		}
	}
	
	/// <summary>
	/// Called when no valid install date exists. In the free version it also decides LegacyUser:
	/// OwnLesson was already loaded, so a user who owned a lesson level (say 3) before any install
	/// date was stored is marked legacy and 1 is saved.
	/// </summary>
	private static void SetInstallDate()
	{
		Debug.Log("Setting the install date");
		
		// GMT "Epoch"/"Ticks" is #ms since 01/01/1970 (0 UTC)
		System.DateTime epochStart = new System.DateTime(1970,1,1);
		SAVEDSTATE.InstallDate = (long)(System.DateTime.UtcNow - epochStart).TotalMilliseconds;
		
		Debug.Log("UTC Install Date: " + SAVEDSTATE.InstallDate);
		
		PlayerPrefs.SetString(InstallDateStr_str, SAVEDSTATE.InstallDate.ToString());
		
		
		if (!FullVersion)
		{
			if (SAVEDSTATE.OwnLesson!=0)
			{
				SAVEDSTATE.LegacyUser=true;
				PlayerPrefs.SetInt(LegacyUser_str, (int)1);
			}
			else
			{
				SAVEDSTATE.LegacyUser=false;
				PlayerPrefs.SetInt(LegacyUser_str, (int)0);				
			}
		}
		
		
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Lazily records the current time if the date is still 0, so this never returns 0.
	/// </summary>
	public static long GetInstallDate()
	{
		if (SAVEDSTATE.InstallDate==0)
			SetInstallDate();
		
		return SAVEDSTATE.InstallDate;
	}
	
	/// <summary>
	/// Persists only users, names, rating flag and title revisits; OwnLesson, LegacyUser and the
	/// install date are written by SaveOwnLesson and SetInstallDate.
	/// </summary>
	public static void SaveState()
	{
		PlayerPrefs.SetInt(NumUsers_str, (int)SAVEDSTATE.NumUsers);
		PlayerPrefs.SetInt(CurrentUser_str, (int)SAVEDSTATE.CurrentUser);
		PlayerPrefs.SetString(UserNames_str, SAVEDSTATE.UserNames);
		
		
		
		
		int intval = 1;
		if (!SAVEDSTATE.RatedApp) intval = 0;
		
		PlayerPrefs.SetInt(RatedApp_str, intval);
		
		PlayerPrefs.SetInt(TitleRevisits_str, (int)SAVEDSTATE.TitleRevisits);
		
		
		
		
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// The full version always stores ENABLE_ALL. While DebugEnableAll is on nothing is written, so
	/// the debug unlock is never saved.
	/// </summary>
	public static void SaveOwnLesson()
	{
		if (FullVersion)
			SAVEDSTATE.OwnLesson=ENABLE_ALL;
		
		if (!DebugEnableAll)
		{
			PlayerPrefs.SetInt(OwnLesson_str, (int)SAVEDSTATE.OwnLesson);
			PlayerPrefs.Save();
		}
	}
	
	
	
	public static bool CanBeInFreeLearnMode()
	{
		if (SAVEDSTATE.OwnLesson==ENABLE_ALL)
			return true;
		
		return false;
	}
	public static bool InFreeLearnMode()
	{
		if (!CanBeInFreeLearnMode())
			return false;
		
		return (SAVEDPROGRESS.FreeLearnMode);
	}
	
	
	
	/// <summary>
	/// UserNames holds names joined with '+'. For example "Ann+Bob" with NumUsers 2 and CurrentUser
	/// 1 gives "Bob". An empty string splits into one empty entry, so with NumUsers 0 the index
	/// check fails and "xxx" is returned. A name containing '+' would split into extra entries and
	/// fail the length check.
	/// </summary>
	public static string GetCurrentUserName()
	{
		string[] names = SAVEDSTATE.UserNames.Split('+');
		
		if (SAVEDSTATE.CurrentUser>=SAVEDSTATE.NumUsers)
		{
			Debug.LogError("bad index for CurrentUser");
			return "xxx";
		}
		
		if (names.Length!=SAVEDSTATE.NumUsers)
		{
			Debug.LogError("bad split for user names");
			return "xxx";
		}
		
		
		
		return names[SAVEDSTATE.CurrentUser];
	}
	
	/// <summary>
	/// Appends "!" in the full version and "*" for a legacy user, including to the "xxx" error
	/// result.
	/// </summary>
	public static string GetCurrentUserNameLegacy()
	{
		if (FullVersion)
			return GetCurrentUserName()+"!";
		
		
		if (!SAVEDSTATE.LegacyUser)
			return GetCurrentUserName();
			
		string retstr = GetCurrentUserName();
		
		retstr+="*";
		return retstr;
	}
	
	
	/// <summary>
	/// Replaces only the entry at CurrentUser and leaves NumUsers unchanged; nothing is persisted
	/// until SaveState.
	/// </summary>
	public static void UpdateUserName(string newname)
	{
		System.Text.StringBuilder newnames = new System.Text.StringBuilder();
		string[] names = SAVEDSTATE.UserNames.Split('+');
		for (int i=0; i<names.Length; i++)
		{
			if (i!=0)
				newnames.Append("+");
			
			if (i==SAVEDSTATE.CurrentUser)
				newnames.Append(newname);
				else
				newnames.Append(names[i]);
		}
		
		SAVEDSTATE.UserNames=newnames.ToString();
	}
	
	/// <summary>
	/// Drops the CurrentUser entry, so "Ann+Bob+Cy" with CurrentUser 1 becomes "Ann+Cy". NumUsers
	/// and CurrentUser are not adjusted here, and nothing is persisted.
	/// </summary>
	public static void DeleteUserName()
	{
		System.Text.StringBuilder newnames = new System.Text.StringBuilder();
		string[] names = SAVEDSTATE.UserNames.Split('+');
		int appendcount = 0;
		for (int i=0; i<names.Length; i++)
		{
			
			if (i!=SAVEDSTATE.CurrentUser)
			{
				if (appendcount!=0)
					newnames.Append("+");
				newnames.Append(names[i]);
				appendcount++;
			}
		}
		
		SAVEDSTATE.UserNames=newnames.ToString();
	}
	
	/// <summary>
	/// Unlike the name methods, both title-revisit methods save immediately.
	/// </summary>
	public static void IncrTitleRevisits()
	{
		SAVEDSTATE.TitleRevisits ++;
		
		PlayerPrefs.SetInt(TitleRevisits_str, (int)SAVEDSTATE.TitleRevisits);
		PlayerPrefs.Save();
	}
	
	public static void ClearTitleRevisits()
	{
		SAVEDSTATE.TitleRevisits = 0;
		
		PlayerPrefs.SetInt(TitleRevisits_str, (int)SAVEDSTATE.TitleRevisits);
		PlayerPrefs.Save();
	}
	
	
	
	/// <summary>
	/// The test path copies the raw m_ fields, which bypasses the free-learn masking of the
	/// properties.
	/// </summary>
	public static void GetSavedProgress()
	{
		if (TESTSAVEDPROGRESS.m_CurrentLesson!=-1)
		{
			SAVEDPROGRESS.m_CurrentLesson=TESTSAVEDPROGRESS.m_CurrentLesson;
			SAVEDPROGRESS.m_CurrentLessonQuestion=TESTSAVEDPROGRESS.m_CurrentLessonQuestion;
			SAVEDPROGRESS.BestQuizTime=TESTSAVEDPROGRESS.BestQuizTime;
			SAVEDPROGRESS.BestQuizLevel=TESTSAVEDPROGRESS.BestQuizLevel;
			SAVEDPROGRESS.MedalsGold=TESTSAVEDPROGRESS.MedalsGold;
			SAVEDPROGRESS.MedalsSilver=TESTSAVEDPROGRESS.MedalsSilver;
			SAVEDPROGRESS.MedalsBronze=TESTSAVEDPROGRESS.MedalsBronze;
			SAVEDPROGRESS.FreeLearnMode=TESTSAVEDPROGRESS.FreeLearnMode;
			
			
		}
		else
		{
			SAVEDPROGRESS.ResetSavedProgress();
			
			
			if (PlayerPrefs.HasKey(CurrentLesson_str))
				SAVEDPROGRESS.m_CurrentLesson=PlayerPrefs.GetInt(CurrentLesson_str);
			if (PlayerPrefs.HasKey(CurrentLessonQuestion_str))
				SAVEDPROGRESS.m_CurrentLessonQuestion=PlayerPrefs.GetInt(CurrentLessonQuestion_str);
			if (PlayerPrefs.HasKey(BestQuizTime_str))
				SAVEDPROGRESS.BestQuizTime=PlayerPrefs.GetInt(BestQuizTime_str);
			if (PlayerPrefs.HasKey(BestQuizLevel_str))
				SAVEDPROGRESS.BestQuizLevel=PlayerPrefs.GetInt(BestQuizLevel_str);
			
			// The medal counts are read when any of them was saved: SaveProgressAbsolute writes the
			// three together, but IncrementMedal writes only the one it raises.
			if (PlayerPrefs.HasKey(MedalsGold_str) || PlayerPrefs.HasKey(MedalsSilver_str) || PlayerPrefs.HasKey(MedalsBronze_str))
			{
				SAVEDPROGRESS.MedalsGold=PlayerPrefs.GetInt(MedalsGold_str);
				SAVEDPROGRESS.MedalsSilver=PlayerPrefs.GetInt(MedalsSilver_str);
				SAVEDPROGRESS.MedalsBronze=PlayerPrefs.GetInt(MedalsBronze_str);
			}

			if (PlayerPrefs.HasKey(FreeLearnMode_str))
			{
				if (PlayerPrefs.GetInt(FreeLearnMode_str)!=0)
					SAVEDPROGRESS.FreeLearnMode=true;
			}
		}
		
		// Read through the properties, so in free-learn mode PresentLesson becomes ENABLE_ALL and
		// is then mapped to lesson 0 with question 0.
		SAVEDPROGRESS.PresentLesson=SAVEDPROGRESS.CurrentLesson;
		SAVEDPROGRESS.PresentLessonQuestion=SAVEDPROGRESS.CurrentLessonQuestion;
		if (SAVEDPROGRESS.PresentLesson==ENABLE_ALL)
		{
			SAVEDPROGRESS.PresentLesson=0;
		}
		
		
	}
	
	/// <summary>
	/// Leaves PresentLesson alone when CurrentLesson reads ENABLE_ALL (free-learn mode or a debug
	/// unlock).
	/// </summary>
	public static void UpdatePresentLesson()
	{
		if (SAVEDPROGRESS.CurrentLesson!=ENABLE_ALL)
			SAVEDPROGRESS.PresentLesson=SAVEDPROGRESS.CurrentLesson;
		
		
	}
	/// <summary>
	/// Moves the saved marker only forward. With Current 3/5, Present 3/7 advances to 3/7, while
	/// Present 2/9 changes nothing. An equal position also counts as an advance and rewrites the
	/// same values.
	/// </summary>
	public static void SaveProgress()
	{
		// when in freelearnmode - we let the main line progress bar be while the "freelearn" (lesson all) is played
		if (InFreeLearnMode())
			return;
		
		Debug.Log("SaveProgress - PresentLesson: " + SAVEDPROGRESS.PresentLesson + " CurrentLesson: " + SAVEDPROGRESS.CurrentLesson + "  " + Time.time);
		Debug.Log("SaveProgress - PresentLessonQuestion: " + SAVEDPROGRESS.PresentLessonQuestion + " CurrentLessonQuestion: " + SAVEDPROGRESS.CurrentLessonQuestion + "  " + Time.time);
		
		
		bool advance = false;
		
		if (SAVEDPROGRESS.PresentLesson>SAVEDPROGRESS.CurrentLesson)
			advance=true;
		else if (SAVEDPROGRESS.PresentLesson==SAVEDPROGRESS.CurrentLesson)
		{
			if (SAVEDPROGRESS.PresentLessonQuestion>=SAVEDPROGRESS.CurrentLessonQuestion)
				advance = true;
		}
		
		
		if (advance)
		{
			Debug.Log("ADVANCE = TRUE " + Time.time);
			
			// advance the overall progress marker
			SAVEDPROGRESS.CurrentLesson=SAVEDPROGRESS.PresentLesson;
			SAVEDPROGRESS.CurrentLessonQuestion=SAVEDPROGRESS.PresentLessonQuestion;
			// With DebugEnableAll the marker moves in memory but is not stored.
			if (!DebugEnableAll)
			{
			PlayerPrefs.SetInt(CurrentLesson_str, (int)SAVEDPROGRESS.CurrentLesson);
			PlayerPrefs.SetInt(CurrentLessonQuestion_str, (int)SAVEDPROGRESS.CurrentLessonQuestion);
			PlayerPrefs.Save();
			}
		}
	}
	
	/// <summary>
	/// Writes the raw m_ fields directly, so it stores the real lesson marker even in free-learn
	/// mode, and it writes all three medal keys together.
	/// </summary>
	public static void SaveProgressAbsolute()
	{
			PlayerPrefs.SetInt(CurrentLesson_str, (int)SAVEDPROGRESS.m_CurrentLesson);
			PlayerPrefs.SetInt(CurrentLessonQuestion_str, (int)SAVEDPROGRESS.m_CurrentLessonQuestion);
			
			PlayerPrefs.SetInt(BestQuizTime_str, (int)SAVEDPROGRESS.BestQuizTime);
			PlayerPrefs.SetInt(BestQuizLevel_str, (int)SAVEDPROGRESS.BestQuizLevel);
			
			PlayerPrefs.SetInt(MedalsGold_str, (int)SAVEDPROGRESS.MedalsGold);
			PlayerPrefs.SetInt(MedalsSilver_str, (int)SAVEDPROGRESS.MedalsSilver);
			PlayerPrefs.SetInt(MedalsBronze_str, (int)SAVEDPROGRESS.MedalsBronze);
			
			int fla = 0;
			if (SAVEDPROGRESS.FreeLearnMode)
				fla=1;
			PlayerPrefs.SetInt(FreeLearnMode_str, (int)fla);
			
			PlayerPrefs.Save();
	}
	
	
	
	/// <summary>
	/// Overwrites unconditionally; comparing against the previous best is left to the caller.
	/// </summary>
	public static void SaveBestQuizTime(int newtime, int level)
	{
		SAVEDPROGRESS.BestQuizTime=newtime;
		SAVEDPROGRESS.BestQuizLevel=level;
		
			PlayerPrefs.SetInt(BestQuizTime_str, (int)SAVEDPROGRESS.BestQuizTime);
			PlayerPrefs.SetInt(BestQuizLevel_str, (int)SAVEDPROGRESS.BestQuizLevel);
			PlayerPrefs.Save();
	}
	
	public static void SaveFreeLearnMode()
	{
		int fla = 0;
		if (SAVEDPROGRESS.FreeLearnMode)
			fla=1;
		PlayerPrefs.SetInt(FreeLearnMode_str, (int)fla);
		
		PlayerPrefs.Save();
	}
	
	
	
	public static void IncrementMedal(MedalTypes mt)
	{
		switch (mt)
		{
			case MedalTypes.GOLD:
				SAVEDPROGRESS.MedalsGold++;
				PlayerPrefs.SetInt(MedalsGold_str, (int)SAVEDPROGRESS.MedalsGold);
				break;
			case MedalTypes.SILVER:
				SAVEDPROGRESS.MedalsSilver++;
				PlayerPrefs.SetInt(MedalsSilver_str, (int)SAVEDPROGRESS.MedalsSilver);
				break;
			case MedalTypes.BRONZE:
			// Any value other than GOLD or SILVER is counted as bronze.
			default:
				SAVEDPROGRESS.MedalsBronze++;
				PlayerPrefs.SetInt(MedalsBronze_str, (int)SAVEDPROGRESS.MedalsBronze);
				break;
		}
		
		PlayerPrefs.Save();
	
	}
	
	
	/// <summary>
	/// INITCALC is static, so repeat calls in later scenes return at once.
	/// </summary>
	public static void InitialCalculations()
	{
		// only run this function in the first scene
		if (INITCALC)
			return;
		
		INITCALC = true;
		
		// set the frame rate
		Application.targetFrameRate = 60;
		
		// Height over width, for example 1920 by 1080 gives about 1.78.
		PIXELRATIO= (float) Screen.height/(float) Screen.width;
		
		if (Application.platform.ToString()=="WindowsPlayer")
		{
			// helps debugging
			PIXELRATIO = PIXELRATIO_BASE;
		}
		
			// Marks the test state unused so GetSavedState loads from PlayerPrefs.
			TESTSAVEDSTATE.NumUsers=-1;
		
		// read in the previous saved state
		GetSavedState();
		
		if ((Application.platform==RuntimePlatform.IPhonePlayer)||(Application.platform==RuntimePlatform.Android))
		{
			// for mobile devices
			DebugFastLesson=false;
			DebugFastReview=false;
		}

			// Goes through the property setter, which stores -1 only when InFreeLearnMode is
			// false; that check reads the global SAVEDSTATE and SAVEDPROGRESS.
			TESTSAVEDPROGRESS.CurrentLesson=-1;
			GetSavedProgress();
		
		// Applied after loading and kept in memory only, since SaveOwnLesson and SaveProgress skip
		// writing while DebugEnableAll is set.
		if (DebugEnableAll)
		{
			SAVEDPROGRESS.CurrentLesson=ENABLE_ALL;
			SAVEDPROGRESS.CurrentLessonQuestion=0;
			SAVEDSTATE.OwnLesson=ENABLE_ALL;
		}
		
		Debug.Log("This device's unique id: " + SystemInfo.deviceUniqueIdentifier);
		Debug.Log("OwnLesson: " + SAVEDSTATE.OwnLesson);
		
	}
	
	
	public enum MedalTypes
	{
		GOLD,
		SILVER,
		BRONZE
	};
	
}
