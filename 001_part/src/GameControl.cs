using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml;

public class GameControl : MonoBehaviour {
										
	// Description	: This script is the primary script on the GameControl object. This
	//					  object stays around throughout the game. This script handles the
	//					  default welcome screen, LessonSelect screen, the default questionbox advance
	//					  screen (EndQuestion), default end of review screen (EndReview), and the default
	//					  end of quiz screen (EndQuiz). It also handles the keyboard and serves as
	//					  (one of) the data portal for the setting and retrieving of progress data.

	private const int MAXUSERS 				= 25;
	private const float ButtonHeights1or2	= 0.175f;
	private const float ButtonHeights3or4	= 0.075f;
	private const float ButtonHeightDiff	= 0.1f;
	
	// Prefix of the per user progress files in the persistent data path.
	private const string UserFileStr		= "/User_";
	private const string DefaultReviewUrl	= "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_APP_ID";
	
	// This enum gives labels (names) to all of the screens that can ever be used in the game.
	public enum GameScreens
	{
		Start_NoUsers=0,	// Don't know the user name yet, allowing user entry.
		Start_AddUser,		// Know the user name, and now user is adding a new user, allowing user entry.
		Start_Users,		// Know the user name and not adding a user, allowing no user entry.
		LessonSelect,		// The game is progressing almost normally, allowing no user entry.
		EndQuestion,		// This is the standard wait screen, after a question has been completed.
		Question,			// A lesson question is playing.
		Review,				// A review is playing.
		EndReview,			// This is the standard wait screen, after a review has been completed.
		ReviewHelp,			// This screen is displayed when the user selects a review from the LessonSelect screen.
		UserDetails,		// This screen is displayed when the user wants to see the status for a user, or
							// wants to edit the user name.
		Intro,				// Semantic, not used
		AddUser,			// Semantic, not used
		Purchase,			// The purchase screen.
		Quiz,				// A quiz is playing.
		EndQuiz,			// This is the standard wait screen, after a quiz has been completed.
		Basics_WhatIsMult,	// Represents the astractnes of multiplication page of the Principles of Math Mastery
		Basics_WhyMem,		// Represents the why memorization page of the Principles of Math Mastery
		Basics_0s,			// Represents the Group of 0s page of the Principles of Math Mastery
		Basics_1s,			// Represents the Group of 1s page of the Principles of Math Mastery
		Basics_2s,			// Represents the Group of 2s page of the Principles of Math Mastery
		End_Basics_WhatIsMult,	// Represents the astractnes of multiplication screen's end state.
		End_Basics_WhyMem,		// Represents the why memorization screen's end state.
		End_Basics_0s,			// Represents the Group of 0s screens end state.
		End_Basics_1s,			// Represents the Group of 1s screens end state.
		End_Basics_2s,			// Represents the Group of 2s screens end state.
		About,				// Represents the Credits info screen
		EditUser,			// Represents the edit user screen
		Extras,				// Represents the Extras info screen
		BasicsContinue,		// Represents the placeholder for The Tricks Screen in the Basics
		PurchaseData,		// Represents the placeholder for purchase in the platform
		Sync,				// Represents the placeholder for sync
		NUMSCREENS
	};
	
	// Used by the various progress buttons to let the script know which one was pressed.
	public enum ProgButtons
	{
		Start=0,						// The 'Start' button on the default Welcome Screen.
		Lessons,						// The 'Lessons' button on the default Welcome Screen.
		Review,							// The 'Review' button on the EndQuestion, and LessonSelect (when entering a review) screens.
		QuizNeeded,						// This button is used on the LessonSelect screen, when you need to take a quiz.
		QuizNeededAfterReview,			// This button is on the EndReview screen, when you need to take a quiz.
		Next,							// The 'Next' button on the EndQuestion screen.
		Quit,							// The 'Quit' button on the EndQuestion screen.
		NextLesson,						// The 'Next Lesson' button on the EndReview screen.
		NextLessonAfterQuiz,			// The 'Next Lesson' button on the EndQuiz screen.
		QuitReview,						// The 'Quit' button on the EndReview Screen.
		QuitReviewQuizNeeded,			// The 'Quit' (Go to Lesson Select) button on the EndReview screen, when a quiz is neeed.
		BackLessonSelect,				// The 'Back' button on the LessonSelect screen.
		SummaryLessonSelect,			// Unused
		PlayLessonSelect,				// The 'Play' button on the LessonSelect screen.
		ReplayLessonSelect,				// The 'Replay' button on the LessonSelect screen.
		PurchaseLessonSelect,			// coupled with 'LessonPurchaseButtonPrefab' prefab - handles Purchasing a locked lesson.
		PurchaseCancel,					// The cancel button on the Purchase screen.
		Quiz,							// The 'Quiz' button on the Welcome screen.
		BackUserDetails,				// The 'Back' button on the UserDetails screen.
		RetryQuiz,						// The 'Replay Quiz' button on the EndQuiz screen.
		BackQuiz,						// The 'Back' (Main Menu) button on the EndQuiz screen.
		BackQuizToLessonSelect,			// The 'Quit' (Go to Lesson Select) button on the EndQuiz screen.
		BasicsToWhyMem,					// The 'Next' button on the PAbstractnessOfMultiplication screen.
		BasicsToZeros,					// The 'The Basics' button on the PWhyMemorization screen.
		BasicsToOnes,					// The 'The Ones' button on the PThe0s screen.
		BasicsToTwos,					// The 'The Twos' button on the PThe1s screen.
		BasicsBack,						// The 'Exit' button on the PAbstractnessOfMultiplication,
										//   PWhyMemorization, PThe0s, PThe1s, PThe2s screens.
		BackAbout,						// The 'Back' button on the Credits screen.
		SkipBasics,						// Used when one tries to enter The Tricks screen, when locked. Go to Lesson Select screen.
		BackExtras,						// The 'Main Menu' button on the Extras screen.
		BasicsContinue,					// placeholder
		ReviewHelpOk,					// The 'Ok' button on the ReviewHelp screen.
		ReviewHelpQuit,					// The 'Quit' button on the ReviewHelp screen.
		ReviewHelpQuestionNext,			// The 'Next' button on a end of review screen, for one of the first three question review.
		ReviewHelpQuestionReview,		// The 'Again' button on a end of review screen, for one of the first three question review.
		ReviewHelpQuestionQuit,			// The 'Quit' button on a end of review screen, for one of the first three question review.
		QuestionAgain,					// The 'Again' button on the EndQuestion screen.
		NUMBUTTONS
	};
	
	// The structure to hold the specific data about the private static ProgressButtonInfo[] ProgressButtonData array entries
	private struct ProgressButtonInfo
	{
		// The standard contructor
		public ProgressButtonInfo(ProgButtons id, float height, bool islarge, string descr)
		{
			Id = id;
			Height = height;
			IsLarge = islarge;
			Description = descr;
		}
		// The pressed button's id to transmit to other scripts.
		public ProgButtons Id;
		// The height above or below the 0,0,0 in world coordinates for button
		public float Height;
		// Whether the large version of the button is used.
		public bool IsLarge;
		// The description string shown on the button.
		public string Description;
	};
	
	// This array of ProgressButtonInfo structs initializes the button description
	// default values.
	private static ProgressButtonInfo[] ProgressButtonData = new ProgressButtonInfo[]
	{
		new ProgressButtonInfo(ProgButtons.Start,					0.12f, true,  "Start"),
		new ProgressButtonInfo(ProgButtons.Lessons,					0.24f, true,  "Lessons"),
		new ProgressButtonInfo(ProgButtons.Review,					0.45f, true,  "Review"),
		new ProgressButtonInfo(ProgButtons.QuizNeeded,				0.00f, true,  "Quiz Time!"),
		new ProgressButtonInfo(ProgButtons.QuizNeededAfterReview,	0.00f, true,  "Quiz Time!"),
		new ProgressButtonInfo(ProgButtons.Next,					0.45f, true,  "Next"),
		new ProgressButtonInfo(ProgButtons.Quit,					0.325f, true, "Quit"),
		new ProgressButtonInfo(ProgButtons.NextLesson,				0.325f, true, "Next Lesson"),
		new ProgressButtonInfo(ProgButtons.NextLessonAfterQuiz,		0.00f, true,  "Next Lesson"),
		new ProgressButtonInfo(ProgButtons.QuitReview,				0.075f, false,"Quit"),
		new ProgressButtonInfo(ProgButtons.QuitReviewQuizNeeded,	0.00f, false, "Quit"),
		new ProgressButtonInfo(ProgButtons.BackLessonSelect,		0.00f, true,  "Main Menu"),
		new ProgressButtonInfo(ProgButtons.SummaryLessonSelect,		0.00f, true,  "Summary"),
		new ProgressButtonInfo(ProgButtons.PlayLessonSelect,		0.00f, true,  "Continue"),
		new ProgressButtonInfo(ProgButtons.ReplayLessonSelect,		0.00f, true,  "Replay"),
		new ProgressButtonInfo(ProgButtons.PurchaseLessonSelect,	0.00f, true,  "Purchase"),
		new ProgressButtonInfo(ProgButtons.PurchaseCancel,			0.00f, true,  "Cancel"),
		new ProgressButtonInfo(ProgButtons.Quiz,					0.00f, true,  "Quiz"),
		new ProgressButtonInfo(ProgButtons.BackUserDetails,			0.00f, true,  "Main Menu"),
		new ProgressButtonInfo(ProgButtons.RetryQuiz,				0.00f, true,  "Replay Quiz"),
		new ProgressButtonInfo(ProgButtons.BackQuiz,				0.00f, true,  "Main Menu"),
		new ProgressButtonInfo(ProgButtons.BackQuizToLessonSelect,	0.00f, true,  "Quit"),
		new ProgressButtonInfo(ProgButtons.BasicsToWhyMem,			0.00f, true,  "Next"),
		new ProgressButtonInfo(ProgButtons.BasicsToZeros,			0.00f, true,  "The Basics"),
		new ProgressButtonInfo(ProgButtons.BasicsToOnes,			0.00f, true,  "The Ones"),
		new ProgressButtonInfo(ProgButtons.BasicsToTwos,			0.00f, true,  "The Twos"),
		new ProgressButtonInfo(ProgButtons.BasicsBack,				0.00f, true,  "Exit"),
		new ProgressButtonInfo(ProgButtons.BackAbout,				0.00f, true,  "Back"),
		new ProgressButtonInfo(ProgButtons.SkipBasics,				0.00f, true,  "Lessons"),
		new ProgressButtonInfo(ProgButtons.BackExtras,				0.00f, true,  "Main Menu"),
		new ProgressButtonInfo(ProgButtons.BasicsContinue,			0.00f, true,  "Ready!"),
		new ProgressButtonInfo(ProgButtons.ReviewHelpOk,			0.00f, true,  "Ok"),
		new ProgressButtonInfo(ProgButtons.ReviewHelpQuit,			0.00f, false, "Quit"),
		new ProgressButtonInfo(ProgButtons.ReviewHelpQuestionNext,		0.00f, true,  "Next"),
		new ProgressButtonInfo(ProgButtons.ReviewHelpQuestionReview,	0.00f, true,  "Review"),
		new ProgressButtonInfo(ProgButtons.ReviewHelpQuestionQuit,		0.00f, false, "Quit"),
		new ProgressButtonInfo(ProgButtons.QuestionAgain,			0.45f, true,  "Again")
	};
		
	// This is the screen on which the game is currently displaying.
	private GameScreens m_gamescreen = GameScreens.Start_NoUsers;

	// This is the prefab used to create most of the progress buttons (when there are no subalbles)
	public GameObject ProgressButtonPrefab;
	
	// This is the prefab used to create the '?' (quiz) progress buttons
	public GameObject QuizProgressButtonPrefab;
	
	// This is the prefab used to create the lesson purchase button.
	public GameObject PurchaseProgressButtonPrefab;
	
	// Set after the first update pass
	private bool m_initgame = false;

	// Used by the TouchManager
	public Transform GameCamera;
	
	// Set to skip the next keyboard touch
	private bool m_ignoretouch = false;

	//--------------------------------------------------------------------
	
	// Set to an index in the ButtonArray array to identify and track the progress buttons.
	private GameObject[] ButtonArray;
	
	// Set to throw out the previous keyboard input on the next key
	private bool m_clearPreviousInput = false;
	
	// Used to turn on and off the virtual keyboard values reported
	private bool m_keyboarddisabled = false;

	// On the resulting screen after a progress buton is pressed from the questionbox or reviewbox, set
	// to true to not remove the pressed button to the questionbox and reviewbox there will be an extra
	// icon in the animation for going to the resulting screen
	private bool m_fromquestionbox = false;
	private bool m_reviewfromquestionbox = false;

	private bool m_replayinglesson = false;
	
	// identifies for this lesson # of questions that upon quit
	// will provide hints in lesson select screen level play buttons
	private int m_reviewhelpquestions;
	
	// set when a lesson is started in fast mode
	private bool m_forcefastlesson = false;
	
	// Set when the screen animated back loop was invoked during the last subquestion
	private bool m_didloopback = false;
	
	// Used to let things know that this is a timed quiz
	private bool m_quizstarted = false;

	// Used by question to halt and resume timing
	private bool m_quiztimer = false;

	// Used to time the quiz (in terms of half seconds), caps out at 120 half seconds - 1 minute - quiz done
	private float m_quizstarttime = 0f;
	private float m_pausequiztime = 0f;
	private int m_quizhalfseconds = 0;
	private int m_quiztenthseconds = 0;

	// to test whether input changed very fast to accommodate changed line after to real time update check in question 	
	private bool m_oktocheck;
	private float m_numkeystarttime = 0f;
	
	private const int MAXKEYBCHARS = 15;
	
	// used for hit testing for virtual keyboard
	static Rect rectforkeyboard = new Rect(0,0,200,200);
	
	// buffer for virtual keyboard
	static char[] keyboardbuffer = new char[MAXKEYBCHARS];
	
	// index into virtual keyboard buffer
	static int m_keybindex = 0;
	
	// length of full quiz
	private const int MAXQUIZTIME = 120;
	
	// true when the quiz was entered from the lesson flow
	private bool m_quizfromflow = false;
	
	// used for returning from Extras
	private bool m_BasicsFromExtras;
	
	// need to determine if eligible for a medal or not
	private bool m_taskfailed;
	
	// aborted quiz - take out stop watch immediately
	private bool m_abortquiz;
	
	// Tracks the state of the "Switcheroo"
	private SwitcherooStatusType m_SwitcherooStatus = SwitcherooStatusType.Inactive;
	public enum SwitcherooStatusType
	{
		Inactive = 0,
		Active = 1,
		Clickable = 2,
		Used1 = 3,
		Used2 = 4
	};
	
	//--------------------------------------------------------------------

	public static GameControl GameControlInstance;
	public MusicController MusicControllerScript;
	
	// The background pic icon and gift icon 
	public GameObject AboutIcon;
	public GameObject GiftIcon;
	public GameObject BasicsIcon;
	
	// The logo in the upper right of the screen.
	public GameObject myTitleLogo;
	public GameObject TitleLogoSpinner;
	public GameObject UserInputKeyboard;
	
	// The welcome screen module and its user name text
	public GameObject WelcomeModule;
	public GameObject UserNameTextMesh;
	
	public GameObject ConfirmationPopupPrefab;
	public GameObject ErrorPopupPrefab;
	public GameObject RateAppPopupPrefab;
	public GameObject RateAppDealsPopupPrefab;
	
	// The demo / full mode button that appears bottom center of the WelcomeScreen
	public GameObject ModeButton;

	// Asset bundle locations for the rate app settings
	public string BundleURL_iOS;
	public string BundleURL_Android;
	
	// Name of the asset to load from the bundle
	public string AssetName;



	public Transform myMenuCamera;
	
	// blocks the progress buttons while set
	private bool m_NoProgressButtons = false;
	[System.NonSerialized]
	public bool IKnowItArrowClicked = false;
	private bool InPopup = false;
	[System.NonSerialized]
	public bool QuizTimerPaused = false;
	[System.NonSerialized]
	public bool CreditsFromFinale = false;
	private bool m_inerrorpopup = false;
	private bool m_AllowButtons = true;
	
	public float NUMKEYWAIT = 1.0f;

	//--------------------------------------------------------------------
	
	// Calculate some important values right at the start.
	void Awake()
	{
		Debug.Log("SaveProgress - PresentLesson: "+Globals.SAVEDPROGRESS.PresentLesson+" CurrentLesson: "+Globals.SAVEDPROGRESS.CurrentLesson+"  "+Time.time);
		Debug.Log("SaveProgress - PresentLessonQuestion: "+Globals.SAVEDPROGRESS.PresentLessonQuestion+" CurrentLessonQuestion: "+Globals.SAVEDPROGRESS.CurrentLessonQuestion+"  "+Time.time);
		GameControlInstance = this;
		
		ModeButton.SetActiveRecursively(false);
		
		JavaBridge.StartJavaBridge();
		
		Globals.InitialCalculations();
	}
	
	//--------------------------------------------------------------------
	
	// Decide upon which screen the game should start on.
	void Start ()
	{
		EasyAnalytics.Instance.trackerWithTrackingId("YOUR_TRACKING_ID");	
		
		// initialize and wait for first update pass
		m_initgame = false;	

		// Force a size of 37 to make it easier to enter new buttons. Most
		// unused indexes will be set to "null", but no crash!
		ButtonArray = new GameObject[37];
		for(int i=0;i<ButtonArray.Length;i++)
		{
			ButtonArray[i] = null;
		}
		
		// Turn off the extras.
		Extras.ExtrasInstance.Disable();


		// A saved user skips name entry and goes straight to the welcome screen.
		m_gamescreen = GameScreens.Start_NoUsers;
		if(Globals.SAVEDSTATE.NumUsers != 0)
		{
			// Go to the default Welcome Screen.
			m_gamescreen = GameScreens.Start_Users;
			HandleModeButton();
		}
		
		InitializeScreen();
		
		m_ignoretouch=false;
		
		// Zero out the keyboard buffer (virtual keyboard character input results).
		for(int ikeybindex=0;ikeybindex<MAXKEYBCHARS;ikeybindex++)
		{
			keyboardbuffer[ikeybindex] = 'x';
		}
		
		m_keyboarddisabled = false;
		
		m_oktocheck = true;
		
		// It is assumed that the Switcheroo has not been earned yet
		m_SwitcherooStatus = SwitcherooStatusType.Inactive;
		
		// No help hints on any lessons review yet
		m_reviewhelpquestions = -1;
		
		EasyAnalytics.Instance.setStartSession(true);
		Debug.Log("ANALYTICS START EVENT: " + Time.time);
	}
	
	//--------------------------------------------------------------------
	
	// OK to alllow user reset, switch user, edit details, sync or extras
	public void GotoWelcomeScreen()
	{
		m_gamescreen = GameScreens.Start_Users;
		TestForComplete();
		InitializeScreen();
				
		if (!MusicController.MusicControllerInstance.MusicIsOn)
		{
			MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		}
		HandleModeButton();
		
		if (Globals.enableAds)
		{
			Globals.IncrTitleRevisits();
			print("TitleRevisits: " + Globals.SAVEDSTATE.TitleRevisits);
	
			StartCoroutine(AdPopups.Instance.SpawnTellTeacher(Globals.SAVEDSTATE.TitleRevisits));
			StartCoroutine(AdPopups.Instance.SpawnGiveGift(Globals.SAVEDSTATE.TitleRevisits));
			StartCoroutine(AdPopups.Instance.SpawnFullVersion(Globals.SAVEDSTATE.TitleRevisits));
		}
	}

	//--------------------------------------------------------------------
	
	// returning to GotoWelcomeScreen from QuestionBox and other places? - used by touch and user details	
	public void TitleLogoIn(bool IsLarge)
	{
		// Here to save effiency, and make code easier to write.
		TitleLogo.Instance.ScaleLogo(IsLarge);
		
		myTitleLogo.animation.Play("GalneVoLogoFadeIn");
		TitleLogoSpinner.animation.Play();
	}
	
	public void UpdateUserName()
	{
		TextMesh mytext;
		mytext = UserNameTextMesh.GetComponent(typeof(TextMesh)) as TextMesh;
		mytext.text = Globals.GetCurrentUserName();
	}
	
	//--------------------------------------------------------------------
	// set m_gamscreen arguement, then call actual InitializeScreen
	public void InitializeScreen(GameScreens gs)
	{
		m_gamescreen = gs;
		InitializeScreen();
	}
	
	// Based on m_gamescreen - extract the object iniatializations par the 'Screen'
	private void InitializeScreen()
	{
		AboutIcon.SendMessage("ButtonsToPosition");
		GiftIcon.SendMessage("ButtonsToPosition");

		switch(m_gamescreen)
		{
		case GameScreens.Start_NoUsers:
			
			EasyAnalytics.Instance.sendView(GameScreens.Start_NoUsers.ToString());
			// show the nice logo
			TitleLogoIn(true);
			// Match the backdrop to the saved lesson color.
			iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop,
				LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,Globals.SAVEDPROGRESS.PresentLesson)],
				LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
			ButtonArray[0] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[0],(int)ProgButtons.Start);
			
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.position = new Vector3(0f,FullKeyboard.FullKeyboardInstance.TypeTextAddUserHeight,0f);
			break;
			
		case GameScreens.Start_AddUser:
			
			EasyAnalytics.Instance.sendView(GameScreens.Start_AddUser.ToString());
			iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop,
				LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,0)],
				LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
						
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.position = new Vector3(0f,FullKeyboard.FullKeyboardInstance.TypeTextAddUserHeight,0f);

			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
			break;
		
		// This is the 'real' screen.
		case GameScreens.Start_Users:
		
			EasyAnalytics.Instance.sendView(GameScreens.Start_Users.ToString());

			this.AboutIcon.animation.Play("AboutIconFadeIn");
			
			this.AboutIcon.renderer.enabled = true;
			
			// icons other than gift must fade in first so gift button is right above icons
			// so gift button cannot be touched prematurely nor confused for similar (MasteryIcon) button
			if(Globals.SAVEDSTATE.OwnLesson != 0 && Application.platform != RuntimePlatform.Android)
			{
				GiftIcon.animation.Play("AboutIconFadeIn");
				GiftIcon.renderer.enabled = true;
			}
			
			TitleLogoIn(false);
			
			// 3D text object for username
			WelcomeModule.SetActiveRecursively(true); 
			
			// The logo in the corner
			UpdateUserName();
			
			WelcomeModule.SendMessage("AddUserButton");
			
			float buttonpos = ButtonHeights1or2;
			
			ButtonArray[17] = Instantiate(QuizProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[17],(int)ProgButtons.Quiz,buttonpos);
			
			buttonpos += ButtonHeightDiff;
			
			ButtonArray[1] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[1],(int)ProgButtons.Lessons,buttonpos);

			// medal faces parade over when coming into this screen
			StartCoroutine(BringInMedalIcons());
			
			break;
			
		// The standard default 'end screen'
		case GameScreens.EndQuestion:

			EasyAnalytics.Instance.sendView(GameScreens.EndQuestion.ToString());
			
			// During a review-help run, the count is advanced here. Once JingleData reports the
			// last item, the run ends (-1) and Review is offered instead of Next.
			if(m_reviewhelpquestions != -1)
			{
				//Because it is ok for buttons to overlap here, things are a bit easier.
				// generates quit-next/review for the first three items reviewed as they are always the default
				// queued trick items for the lesson
				buttonpos = ButtonHeights3or4;
				ButtonArray[35] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[35],(int)ProgButtons.ReviewHelpQuestionQuit,buttonpos);
				++m_reviewhelpquestions;
				buttonpos += ButtonHeightDiff;
				bool isLast;
				JingleData.QuestionIds Id = JingleData.JingleDataInstance.GetReviewHelpQuestion(out isLast);
				if(isLast == true)
				{
					m_reviewhelpquestions = -1;
					ButtonArray[34] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[34],(int)ProgButtons.ReviewHelpQuestionReview,buttonpos);
				}
				else
				{
					ButtonArray[33] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[33],(int)ProgButtons.ReviewHelpQuestionNext,buttonpos);
				}
			}
			else
			{
				// quit-again-next/review
				buttonpos = ButtonHeights1or2;
				ButtonArray[6] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[6],(int)ProgButtons.Quit,buttonpos);
				
				buttonpos += ButtonHeightDiff;
				ButtonArray[36] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[36],(int)ProgButtons.QuestionAgain,buttonpos);
				
				buttonpos += ButtonHeightDiff;
				// The last question of a lesson leads to its review instead of another question.
				if(JingleData.JingleDataInstance.OnLastQuestion())
				{
					ButtonArray[2] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[2],(int)ProgButtons.Review,buttonpos);
				}
				else
				{
					ButtonArray[5] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[5],(int)ProgButtons.Next,buttonpos);
				}
			}

			break;
			
		// The standard default 'end screen'
		case GameScreens.EndReview:

			EasyAnalytics.Instance.sendView(GameScreens.EndReview.ToString());
			
			buttonpos = ButtonHeights1or2;
			
			// After a review, either a quiz is required or, if the review was passed (m_taskfailed
			// false), the lesson advances as soon as this screen is shown.
			if(JingleData.JingleDataInstance.IsQuizNeeded())
			{
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 21);	// 'Its quiz time'
				
				ButtonArray[10] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[10],(int)ProgButtons.QuitReviewQuizNeeded,buttonpos);
				buttonpos += ButtonHeightDiff;
				ButtonArray[4] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[4],(int)ProgButtons.QuizNeededAfterReview,buttonpos);
			}
			else
			{
				// show next lesson
				ButtonArray[9] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[9],(int)ProgButtons.QuitReview,buttonpos);

				// StartReview sets m_taskfailed to true; the review code must clear it for Next
				// Lesson to appear.
				if(m_taskfailed == false)
				{
					buttonpos += ButtonHeightDiff;
					ButtonArray[7] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[7],(int)ProgButtons.NextLesson,buttonpos);
				
					JingleData.JingleDataInstance.AdvanceLesson();

				}
			}

			break;
			
		case GameScreens.ReviewHelp:
			
			EasyAnalytics.Instance.sendView(GameScreens.ReviewHelp.ToString());
			LessonSelect.LessonSelectInstance.InititalizeLessonSelect(
				Globals.SAVEDPROGRESS.PresentLesson+1,true);
			
			buttonpos = ButtonHeights3or4;
			
			ButtonArray[32] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[32],(int)ProgButtons.ReviewHelpQuit,buttonpos);
			
			buttonpos += ButtonHeightDiff;
			ButtonArray[31] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[31],(int)ProgButtons.ReviewHelpOk,buttonpos);
			
			break;
		// 1) TopTitle 2) questionbox arrows 3) series of lessonselect arrows 4) lesson select done button
		// 5) HMIcon animations (light arrow across screen) 5) spinning item (spinaround lesson select item) animations
		// 6) lesson select done button animation
		case GameScreens.LessonSelect:

			EasyAnalytics.Instance.sendView(GameScreens.LessonSelect.ToString());

			TestForComplete();
						
			m_reviewfromquestionbox = false;
			LessonSelect.LessonSelectInstance.YouAreHereShown = false;
			// With no page remembered (-1), the page after the present lesson's index is opened,
			// because pages are offset by one.
			int pageval = Globals.SAVEDPROGRESS.PresentLesson+1;
			if(LessonSelect.LessonSelectInstance.CurrLessonPage != -1)
			{
				pageval = LessonSelect.LessonSelectInstance.CurrLessonPage;
			}
			// This value is the value of the lesson select page currently showing, and
			// is therefore offset by one.
			LessonSelect.LessonSelectInstance.CurrLessonPage = pageval;
			
			LessonSelect.LessonSelectInstance.InititalizeLessonSelect(pageval,false);
			
			buttonpos = ButtonHeights3or4;
			
			ButtonArray[11] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[11],(int)ProgButtons.BackLessonSelect,buttonpos);
			// In free-learn mode, lesson select shows only Back, with no play, purchase or quiz
			// buttons.
			if(!Globals.InFreeLearnMode())
			{
				HandleProgressButtons();
			}

			break;
		case GameScreens.Purchase:
			
			EasyAnalytics.Instance.sendView(GameScreens.Purchase.ToString());
			// pretty much all in button click

			break;
		case GameScreens.PurchaseData:
			EasyAnalytics.Instance.sendView(GameScreens.PurchaseData.ToString());
			if (!PurchaseHandler.PurchaseHandlerInstance.CheckCanMakePayments())
			{
				StartCoroutine(DoErrorPopup (ErrorPopup.ErrorPopupTypes.PAYMENTDISABLED));
			}
			else if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				StartCoroutine (DoErrorPopup (ErrorPopup.ErrorPopupTypes.NOINTERNET));
			}
			else
			{
				StartCoroutine(JingleData.JingleDataInstance.BringUpClock());
				PurchaseHandler.PurchaseHandlerInstance.GetPurchaseDataFromServer();
			}
			break;
		case GameScreens.Sync:
			EasyAnalytics.Instance.sendView(GameScreens.Sync.ToString());
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				StartCoroutine (DoErrorPopup (ErrorPopup.ErrorPopupTypes.NOINTERNET));
			}
			else
			{
				InPopup = true;
				GameObject SyncConfirmPopup = Instantiate (ConfirmationPopupPrefab, new Vector3 (0f, 3f, -50f),
				                                           transform.rotation) as GameObject;
				ConfirmationPopup PopupScript = SyncConfirmPopup.GetComponent ("ConfirmationPopup") as ConfirmationPopup;
				PopupScript.ConfigurePopup (ConfirmationPopup.PopupTypes.SYNC);
			}
			break;
		case GameScreens.UserDetails:

			EasyAnalytics.Instance.sendView(GameScreens.UserDetails.ToString());
			
			// This changes where the button comes in, since we're not showing the Lessons button.
			buttonpos = ButtonHeights3or4;
			
			ButtonArray[18] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[18],(int)ProgButtons.BackUserDetails,buttonpos);
			break;

						
		case GameScreens.Quiz:	
	
			EasyAnalytics.Instance.sendView(GameScreens.Quiz.ToString());
			
			// Just in case, we are in a quiz, with no setup
			JingleData.JingleDataInstance.QuizState = JingleData.QuizStates.Inactive;
			
			break;

		// 1) progressbutton (from questionbox) 2) progressbutton (from questionbox)
		// 3) TopTitle
		case GameScreens.EndQuiz:

			EasyAnalytics.Instance.sendView(GameScreens.EndQuiz.ToString());
			
			//Because it is OK for buttons to overlap here, things are a bit easier.
			if(!m_quizfromflow)
			{
				buttonpos = ButtonHeights3or4;
				ButtonArray[20] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[20],(int)ProgButtons.BackQuiz,buttonpos);
				buttonpos += ButtonHeightDiff;
				ButtonArray[19] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[19],(int)ProgButtons.RetryQuiz,buttonpos);
				AllowButtons = true;
				print("ALLOW BUTTONS IS TRUE AGAIN AFTER STANDARD QUIZ FROM MAIN MENU "+Time.time);
			}
			else
			{
				// quiz during flow has separate conditions for which buttons to display
				buttonpos = ButtonHeights3or4;
				if(m_taskfailed == true)
				{
					ButtonArray[21] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[21],(int)ProgButtons.BackQuizToLessonSelect,buttonpos);
					
					buttonpos += ButtonHeightDiff;
					ButtonArray[19] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[19],(int)ProgButtons.RetryQuiz,buttonpos);
				}
				else
				{
					// advance lesson
					ButtonArray[20] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[20],(int)ProgButtons.BackQuiz,buttonpos);
					buttonpos += ButtonHeightDiff;
					ButtonArray[8] = Instantiate(ProgressButtonPrefab) as GameObject;
					AddButton(ButtonArray[8],(int)ProgButtons.NextLessonAfterQuiz,buttonpos);
				
					JingleData.JingleDataInstance.AdvanceLesson();
				}
				
			}
			break;

		// 1)
		case GameScreens.Basics_0s:
			
			EasyAnalytics.Instance.sendView(GameScreens.Basics_0s.ToString());
			break;
			
		// 1)
		case GameScreens.Basics_1s:
			
			EasyAnalytics.Instance.sendView(GameScreens.Basics_1s.ToString());
			break;
			
		// 1)
		case GameScreens.Basics_2s:
			
			EasyAnalytics.Instance.sendView(GameScreens.Basics_2s.ToString());
			break;

		// 1)
		case GameScreens.End_Basics_WhatIsMult:
			
			EasyAnalytics.Instance.sendView(GameScreens.End_Basics_WhatIsMult.ToString());

			buttonpos = 0.075f;
			if(m_BasicsFromExtras == true)
			{
				// back, next
				ButtonArray[26] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[26],(int)ProgButtons.BasicsBack,buttonpos);
				buttonpos += ButtonHeightDiff;

			}
			ButtonArray[22] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[22],(int)ProgButtons.BasicsToWhyMem,buttonpos);			
			break;
			
		// 1)
		case GameScreens.End_Basics_WhyMem:
			
			EasyAnalytics.Instance.sendView(GameScreens.End_Basics_WhyMem.ToString());
			
			buttonpos = 0.075f;
			if(m_BasicsFromExtras == true)
			{
				// back
				ButtonArray[26] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[26],(int)ProgButtons.BasicsBack,buttonpos);
			}
			else
			{
				// group of 0s
				ButtonArray[23] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[23],(int)ProgButtons.BasicsToZeros,buttonpos);			
			}
			break;
			
		// 1)
		case GameScreens.End_Basics_0s:
			
			EasyAnalytics.Instance.sendView(GameScreens.End_Basics_0s.ToString());
			
			buttonpos = ButtonHeights3or4;
			if(m_BasicsFromExtras == true)
			{
				ButtonArray[26] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[26],(int)ProgButtons.BasicsBack,buttonpos);
				buttonpos += ButtonHeightDiff;
			}
			
			// ones
			ButtonArray[24] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[24],(int)ProgButtons.BasicsToOnes,buttonpos);
			break;
			
		// 1)
		case GameScreens.End_Basics_1s:
			
			EasyAnalytics.Instance.sendView(GameScreens.End_Basics_1s.ToString());
			
			float buttonpos3 = ButtonHeights3or4;
			if(m_BasicsFromExtras == true)
			{
				ButtonArray[26] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[26],(int)ProgButtons.BasicsBack,buttonpos3);
				buttonpos3 += ButtonHeightDiff;
			}
			
			// The 2s
			ButtonArray[25] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[25],(int)ProgButtons.BasicsToTwos,buttonpos3);
			break;
			
		// 1)
		case GameScreens.End_Basics_2s:
			
			EasyAnalytics.Instance.sendView(GameScreens.End_Basics_2s.ToString());
			
			float buttonpos4 = ButtonHeights3or4;
			if(m_BasicsFromExtras == true)
			{
				ButtonArray[26] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[26],(int)ProgButtons.BasicsBack,buttonpos4);
				buttonpos4 += ButtonHeightDiff;
			}
			else
			{
				ButtonArray[30] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[30],(int)ProgButtons.BasicsContinue,buttonpos4);				
			}

			break;

		// 1)
		case GameScreens.About:
			
			EasyAnalytics.Instance.sendView(GameScreens.About.ToString());
			
			if(!CreditsFromFinale)
			{
				buttonpos = ButtonHeights3or4;
				ButtonArray[27] = Instantiate(ProgressButtonPrefab) as GameObject;
				AddButton(ButtonArray[27],(int)ProgButtons.BackAbout,buttonpos);
			}

			break;

		// 1)
		case GameScreens.EditUser:

			EasyAnalytics.Instance.sendView(GameScreens.EditUser.ToString());
			
			// initialize and wait for first update pass
			FullKeyboard.FullKeyboardInstance.InitializeKeyboard(false);
			FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = true;
			SetKeyBoard(Globals.GetCurrentUserName());
			
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.position = 
				new Vector3(0f,FullKeyboard.FullKeyboardInstance.TypeTextAddUserHeight,0f);

			break;
		case GameScreens.Extras:

			EasyAnalytics.Instance.sendView(GameScreens.Extras.ToString());
			
			// These change where the button comes in, since we're not showing the Lessons button.
			buttonpos = ButtonHeights3or4;
			
			ButtonArray[29] = Instantiate(ProgressButtonPrefab) as GameObject;
			AddButton(ButtonArray[29],(int)ProgButtons.BackExtras,buttonpos);
			
			break;
			
		case GameScreens.BasicsContinue:
			
			EasyAnalytics.Instance.sendView(GameScreens.BasicsContinue.ToString());
			StartCoroutine(LargeNumbers.LargeNumbersInstance.WaitForBasicsContinue());
			break;
			
		case GameScreens.Question:
			
			EasyAnalytics.Instance.sendView(GameScreens.Question.ToString());
			
			// need to determine if switcheroo has been earned by the end of this subquestion
			IKnowItArrowClicked = false;
			
			// need to set this false here to avoid false changing the KeyCount to 4 in LargeNumbers.cs
			// it became true if the screen animated back loop thing was invoked during last subquestion
			m_didloopback = false;

			break;
		default:
			break;
		}
	}
	
	// Bring in the medal icons one after the other
	private IEnumerator BringInMedalIcons()
	{
		// want icons to overlap mastery icon and appear after 
		AllowButtons = false;
		yield return new WaitForSeconds(1.0f);
		
		float InBetweenWaitTime = 0.15f;
		if(Globals.SAVEDPROGRESS.MedalsGold > 0)
		{
			AwardMedal.AwardMedalInstance.BringInMedalIcon(Globals.MedalTypes.GOLD);
			yield return new WaitForSeconds(InBetweenWaitTime);		
		}
		else
		{
			// shift everything over for lesser medals
			AwardMedal.AwardMedalInstance.MedalSilverIconHolder.transform.localPosition =
				new Vector3(AwardMedal.AwardMedalInstance.MedalSilverIconHolder.transform.localPosition.x,
					AwardMedal.AwardMedalInstance.MedalSilverIconHolder.transform.localPosition.y + AwardMedal.AwardMedalInstance.MedalIconSpacing,
					AwardMedal.AwardMedalInstance.MedalSilverIconHolder.transform.localPosition.z);
			
			AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition =
				new Vector3(AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition.x,
					AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition.y + AwardMedal.AwardMedalInstance.MedalIconSpacing,
					AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition.z);
			
		}
		if(Globals.SAVEDPROGRESS.MedalsSilver > 0)
		{
			AwardMedal.AwardMedalInstance.BringInMedalIcon(Globals.MedalTypes.SILVER);
			yield return new WaitForSeconds(InBetweenWaitTime);		
		}
		else
		{
			AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition =
				new Vector3(AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition.x,
					AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition.y + AwardMedal.AwardMedalInstance.MedalIconSpacing,
					AwardMedal.AwardMedalInstance.MedalBronzeIconHolder.transform.localPosition.z);
			
		}
		if(Globals.SAVEDPROGRESS.MedalsBronze > 0)
		{
			AwardMedal.AwardMedalInstance.BringInMedalIcon(Globals.MedalTypes.BRONZE);
		}
		yield return new WaitForSeconds(InBetweenWaitTime*1.5f);		
		
		AllowButtons = true;
	}
	
	//--------------------------------------------------------------------
	
	// To properly animate the progress buttons, they need to have two pieces of data, their
	// creation height, and their index into the description array. This function makes
	// that calculation easier.
	private void AddButton(GameObject button, int index)
	{
		ProgressButton tempscript = button.GetComponent(typeof(ProgressButton))as ProgressButton;
		tempscript.AddProgressButton(
			ProgressButtonData[index].Height,
			ProgressButtonData[index].Description,
			(int)ProgressButtonData[index].Id,
			ProgressButtonData[index].IsLarge, GameCamera);
		button.name = "ProgressButton-"+ProgressButtonData[index].Description;
	}
	
	/// <summary>
	/// Lesson select's Play button. Its label reads "Begin!" only on the first page (lesson 0) when
	/// no question has been played yet.
	/// </summary>
	private void AddButtonPlayLessonSelect(float height)
	{
		int index = (int)ProgButtons.PlayLessonSelect;
		ProgressButton tempscript = ButtonArray[index].GetComponent(typeof(ProgressButton))as ProgressButton;
		
		
		// The button text depends on whether it's the first lesson and question
		string buttontextstring = ProgressButtonData[index].Description;
		if(LessonSelect.LessonSelectInstance.CurrLessonPage-1==0 &&
			Globals.SAVEDPROGRESS.PresentLessonQuestion == 0)
		{
			buttontextstring  = "Begin!";
		}
		
		tempscript.AddProgressButton(
			height,
			buttontextstring,
			(int)ProgressButtonData[index].Id,
			ProgressButtonData[index].IsLarge, GameCamera);
		ButtonArray[index].name = "ProgressButton-"+ProgressButtonData[index].Description;
	}
	
	private void AddButton(GameObject button, int index, float height)
	{
		ProgressButton tempscript = button.GetComponent(typeof(ProgressButton))as ProgressButton;
		
		tempscript.AddProgressButton(
			height,
			ProgressButtonData[index].Description,
			(int)ProgressButtonData[index].Id,
		    ProgressButtonData[index].IsLarge, GameCamera);
		button.name = "ProgressButton-"+ProgressButtonData[index].Description;
	}
	
	//--------------------------------------------------------------------
	// decide pressed button by progresspress(id arguement) - clearing buttons
	// based upon the 'id' of the pressed button we do a little extra processing.
	public void DoProgressButtonPress(int id, bool fromquestionbox)
	{
		m_fromquestionbox = fromquestionbox;

		ProgButtons buttonid = (ProgButtons)id;
		switch(buttonid)
		{
		case ProgButtons.Start:
			myTitleLogo.animation.Play("GalneVoLogoFadeOut");
			this.AboutIcon.animation.Play("AboutIconFlyOff");
			
			RemoveButtons(id);
			
			// initialize and wait for first update pass
			FullKeyboard.FullKeyboardInstance.InitializeKeyboard(false);
			FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = true;
			ClearKeyBoard();
			
			break;
		case ProgButtons.Lessons:
			
			// fade off medal icons when going to lesson select screen
			StartCoroutine(AwardMedal.AwardMedalInstance.BringOutMedalIcons());
			
			RemoveButtons(id);
			DoWelcomeScreenFlyOff(true);
			
			InitializeScreen(GameScreens.LessonSelect);
			
			break;
		case ProgButtons.Next:
			
			RemoveButtons(id);
			
			// Flow goes back into normal calculations.
			JingleData.JingleDataInstance.ClearScreen();
			
			JingleData.JingleDataInstance.AdvanceQuestion();
			
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// Have to wait for question clean up before starting next question.
			StartCoroutine(StartLesson(false,false));	// argument ismutemusic
			
			break;
		case ProgButtons.QuestionAgain:
			
			print("Globals.SAVEDPROGRESS.CurrentLessonQuestion: "+Globals.SAVEDPROGRESS.CurrentLessonQuestion+"  "+Time.time);
			
			RemoveButtons(id);
			
			// Flow goes back into normal calculations.
			JingleData.JingleDataInstance.ClearScreen();
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// Have to wait for question clean up before starting next question.
			if(JingleData.JingleDataInstance.OnLastQuestion()) 
			{
				StartCoroutine(StartLesson(true,false));	// argument ismutemusic
			}
			else
			{
				StartCoroutine(StartLesson(false,false));	// argument ismutemusic
			}
			
			break;
		case ProgButtons.Quit:
			
			RemoveButtons(id);
			
			// Flow goes back into normal calculations.
			JingleData.JingleDataInstance.ClearScreen();
			JingleData.JingleDataInstance.AdvanceQuestion();
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// This can go ahead and happen before question clean up.
			InitializeScreen(GameScreens.LessonSelect);
			if (!MusicController.MusicControllerInstance.MusicIsOn)
			{
				MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
			}
			
			break;
		case ProgButtons.ReviewHelpQuestionQuit:
			
			m_reviewhelpquestions = -1;
			
			RemoveButtons(id);
			
			// Flow goes back into normal calculations.
			JingleData.JingleDataInstance.ClearScreen();
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// This can go ahead and happen before question clean up.
			InitializeScreen(GameScreens.LessonSelect);
			if (!MusicController.MusicControllerInstance.MusicIsOn)
			{
				MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
			}
			
			break;
		case ProgButtons.Review:
			
			RemoveButtons(id);

			// Clear the QuestionBox
			JingleData.JingleDataInstance.ClearScreen();
			
			// Move to the next question, since otherwise the textbox will have the 'x = 1' form
			// but will have not be tested, and show as green.
			JingleData.JingleDataInstance.AdvanceQuestion();
			
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			DoWelcomeScreenFlyOff(true);
			
			StartCoroutine(StartReview(false));
			
			break;
		case ProgButtons.ReviewHelpQuestionReview:
			
			RemoveButtons(id);
			
			// Flow goes back into normal calculations.
			JingleData.JingleDataInstance.ClearScreen();
			
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// This can go ahead and happen before question clean up.
			DoWelcomeScreenFlyOff(true);
			
			if(m_reviewfromquestionbox)
			{
				m_fromquestionbox = true;
			}
			StartCoroutine(StartReview(true));

			break;
		case ProgButtons.QuizNeededAfterReview:
			
			RemoveButtons(id);
			
			// Flow goes back into normal calculations.
			JingleData.JingleDataInstance.ClearScreen();
			
			JingleData.JingleDataInstance.AdvanceQuestion();
			
			JingleData.JingleDataInstance.ResetLessonGraphics();

			DoWelcomeScreenFlyOff(true);
			
			m_quizfromflow = true;
			
			StartCoroutine(StartQuiz(false,false));	// second argument is fromStandardEntry
			StartCoroutine(Play10CorrectAudio());
			break;
		case ProgButtons.QuizNeeded:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				
				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearLessonSelect();
				
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				m_quizfromflow = true;
				
				StartCoroutine(StartQuiz(false,true));	// second argument is fromStandardEntry
				StartCoroutine(PlayItsQuizTimeAudio());
			}
			break;
		case ProgButtons.NextLesson:
			
			MusicController.MusicControllerInstance.BackgroundMusicFadeOff();
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.ClearReview();
			
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// But was lesson complete?
			if(Globals.SAVEDPROGRESS.PresentLesson <= Globals.SAVEDSTATE.OwnLesson)
			{
				// Neat to match the backdrop to the *SAVED* lesson color.
				// Lends a nice touch of continuity.
				iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop, LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,Globals.SAVEDPROGRESS.PresentLesson)],
				LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
				
				m_replayinglesson = false;
				
				// Completely new session.
				StartCoroutine(StartLesson(false,false));	// first argument is fademusic
			}
			else
			{
				// No - has to get backup and pay for the lesson first.
				LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
				InitializeScreen(GameScreens.LessonSelect);
			}
			
			break;
		case ProgButtons.NextLessonAfterQuiz:
			
			MusicController.MusicControllerInstance.BackgroundMusicFadeOff();
			
			LessonSelectCleanup();
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.ClearScreen();
			
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// Just in case...
			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
			
			// But was lesson complete?
			if(Globals.SAVEDPROGRESS.PresentLesson <= Globals.SAVEDSTATE.OwnLesson)
			{
				// Neat to match the backdrop to the *SAVED* lesson color.
				// Lends a nice touch of continuity.
				iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop, LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,Globals.SAVEDPROGRESS.PresentLesson)],
				LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
				
				m_replayinglesson = false;

				// Completely new session.
				StartCoroutine(StartLesson(false,false));	// first argument is fademusic
			}
			else
			{
				// No - has to get backup and pay for the lesson first.
				LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
				InitializeScreen(GameScreens.LessonSelect);
			}
			break;
		case ProgButtons.QuitReview:
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.ClearReview();
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
			InitializeScreen(GameScreens.LessonSelect);
			break;
		case ProgButtons.QuitReviewQuizNeeded:
			
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchFadeOut");
			
			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.AdvanceQuestion();
			
			LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
			InitializeScreen(GameScreens.LessonSelect);
			
			break;
		case ProgButtons.PlayLessonSelect:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				
				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearLessonSelect();
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				// if not coming from a question box, start the lesson of the page shown
				if(m_fromquestionbox == false)
				{
					Globals.SAVEDPROGRESS.PresentLesson = LessonSelect.LessonSelectInstance.CurrLessonPage-1;
					if(Globals.SAVEDPROGRESS.PresentLesson < Globals.SAVEDPROGRESS.CurrentLesson)
					{
						Globals.SAVEDPROGRESS.PresentLessonQuestion = 0;	// go back to original level
					}
					else
					{
						Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
					}
				}

				if(JingleData.JingleDataInstance.OnReview())
				{
					m_reviewfromquestionbox = m_fromquestionbox;

					StartCoroutine(StartReview(false));
				}
				else
				{
					m_replayinglesson = false;
					StartCoroutine(StartLesson(true,false));	// first arguement fademusic
				}
			}
			break;
		case ProgButtons.ReplayLessonSelect:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				
				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearLessonSelect();
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				// if not coming from a question box, start the lesson of the page shown
				if(m_fromquestionbox == false)
				{
					Globals.SAVEDPROGRESS.PresentLesson = LessonSelect.LessonSelectInstance.CurrLessonPage-1;
					if(Globals.SAVEDPROGRESS.PresentLesson < Globals.SAVEDPROGRESS.CurrentLesson)
					{
						Globals.SAVEDPROGRESS.PresentLessonQuestion = 0;	// go back to original level
					}
					else
					{
						Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
					}
				}
				
				if(JingleData.JingleDataInstance.OnReview())
				{
					StartCoroutine(StartReview(false));
				}
				else
				{
					m_replayinglesson = true;
					StartCoroutine(StartLesson(true,false));	// first arguement fademusic
				}
			}
			break;
		case ProgButtons.SummaryLessonSelect:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				
				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearLessonSelect();
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				print("PlayLessonSummary");
			}
			break;
		case ProgButtons.BackLessonSelect:
		case ProgButtons.ReviewHelpQuit:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				
				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearLessonSelect();
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				LessonSelect.LessonSelectInstance.ArrowsFalse();
				
				// This is so if you press the back button and come back to
				// this screen, you start on the highest unlocked lesson page.
				LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
				
				GotoWelcomeScreen();
				
				// is purchase icon up and then 'exit' button pressed - make it retract into lock
				if(LessonSelect.LessonSelectInstance.LockIsShowing)
				{
					LessonSelect.LessonSelectInstance.LockIconHolder.animation.Play("LockIconFadeOut");
					LessonSelect.LessonSelectInstance.LockIsShowing = false;
				}
			}
			break;
		case ProgButtons.ReviewHelpOk:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearLessonSelect();
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				// Starting at 0 marks a review-help run, which EndQuestion then steps through.
				m_reviewhelpquestions = 0;
				m_replayinglesson = false;
				// launch lesson for first three learning items
				StartCoroutine(StartLesson(true,true));
			}
			break;
			
		case ProgButtons.ReviewHelpQuestionNext:
			
			if (AllowButtons)
			{
				RemoveButtons(id);

				// Flow goes back into normal calculations.
				JingleData.JingleDataInstance.ClearScreen();
				JingleData.JingleDataInstance.ResetLessonGraphics();
				
				m_replayinglesson = false;
				
				// launch lesson for first three learning items
				StartCoroutine(StartLesson(true,true));
			}
			break;
		case ProgButtons.PurchaseLessonSelect:
			
			if (AllowButtons)
			{
				RemoveButtons(id);
				
				JingleData.JingleDataInstance.ClearLessonSelect();
				
				InitializeScreen(GameScreens.PurchaseData);
			}
			break;
		case ProgButtons.PurchaseCancel:
			
			print("REMOVE PURCHASING INTERFACES "+Time.time);
			JingleData.JingleDataInstance.RemovePurchasingInterfaces(true);
			
			InitializeScreen(GameScreens.LessonSelect);
			break;
		case ProgButtons.Quiz:

			// fade off icons when going to quiz
			StartCoroutine(AwardMedal.AwardMedalInstance.BringOutMedalIcons());
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.ClearScreen();
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			// this generates parabolic movement of welcome screen objects
			DoWelcomeScreenFlyOff(true);
			
			m_quizfromflow = false;
			StartCoroutine(StartQuiz(false,true));	// second argument is fromStandardEntry
			StartCoroutine(Play10CorrectAudio());
			break;
		case ProgButtons.BackUserDetails:
			
			if(UserDetails.UserDetailsInstance.AllowBackClick && InPopup == false)
			{
				UserDetails.UserDetailsInstance.AllowBackClick = false;
			
				RemoveButtons(id);
			
				UserDetails.UserDetailsInstance.ClearUserDetails();
				
				GotoWelcomeScreen();
			}
			break;
		case ProgButtons.RetryQuiz:
			
			// Some more quiz cleanup, since we're not going through
			// the usual releasing path.
			QuizCleanup();
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.ClearScreen();
			JingleData.JingleDataInstance.ResetLessonGraphics();

			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
			
			// Slightly different, so as to play different sound.
			StartCoroutine(StartQuiz(true,true));	// second argument is fromStandardEntry
			
			break;
		case ProgButtons.BackQuiz:
			
			if(!m_quizfromflow)
			{
				QuizCleanup();
			}
			else
			{
				LessonSelectCleanup();
			}
			
			RemoveButtons(id);
			
			// This is so if you press the back button and come back to
			// this screen, you start on the highest unlocked lesson page.
			LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
			
			GotoWelcomeScreen();
			// Just trying to make sure these are turned OFF!
			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
			
			break;
		case ProgButtons.BackQuizToLessonSelect:
			
			QuizCleanup();
			
			RemoveButtons(id);
			
			JingleData.JingleDataInstance.ResetLessonGraphics();
			
			LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
			InitializeScreen(GameScreens.LessonSelect);
			break;
		case ProgButtons.BasicsBack:
			
			// After The Switcheroo, the chalkboard quit screens have to be handled differently
			if(m_gamescreen == GameScreens.End_Basics_0s ||
				m_gamescreen == GameScreens.End_Basics_1s ||
				m_gamescreen == GameScreens.End_Basics_2s)
			{
				Basics.BasicsInstance.QuestionsLeave();	// ends basics after switcheroo
			}
			else
			{
				Basics.BasicsInstance.ChalkboardScaleOut();	// ends principles before switcheroo
			}
			TopTitle.TopTitleInstance.FadeOutTitle();
			RemoveButtons(id);
			
			StartCoroutine(Extras.ExtrasInstance.InitializeExtras());
			InitializeScreen(GameScreens.Extras);
			break;
		case ProgButtons.BasicsToWhyMem:
			
			TopTitle.TopTitleInstance.FadeOutTitle();
			
			RemoveButtons(id);
			InitializeScreen(GameScreens.Basics_WhyMem);

			base.StartCoroutine(JingleData.JingleDataInstance.StartBasics());
			break;
		case ProgButtons.BasicsToZeros:
			
			TopTitle.TopTitleInstance.FadeOutTitle();
			
			RemoveButtons(id);
			DoWelcomeScreenFlyOff(true);
			InitializeScreen(GameScreens.Basics_0s);
			
			base.StartCoroutine(JingleData.JingleDataInstance.StartBasics());
			break;
		case ProgButtons.BasicsToOnes:
			
			Basics.BasicsInstance.QuestionsLeave();			// make the principles screen fade out
			
			TopTitle.TopTitleInstance.FadeOutTitle();
			
			RemoveButtons(id);
			DoWelcomeScreenFlyOff(true);
			InitializeScreen(GameScreens.Basics_1s);
			
			base.StartCoroutine(JingleData.JingleDataInstance.StartBasics());
			break;
		case ProgButtons.BasicsToTwos:
			
			Basics.BasicsInstance.QuestionsLeave();			// make the principles screen fade out
			
			TopTitle.TopTitleInstance.FadeOutTitle();
			
			RemoveButtons(id);
			DoWelcomeScreenFlyOff(true);
			InitializeScreen(GameScreens.Basics_2s);
			
			base.StartCoroutine(JingleData.JingleDataInstance.StartBasics());
			break;
		case ProgButtons.BackAbout:
			
			base.StartCoroutine(Credits.CreditsInstance.EndCredits());
			
			RemoveButtons(id);
			
			StartCoroutine(Extras.ExtrasInstance.InitializeExtras());
			InitializeScreen(GameScreens.Extras);
			break;
		case ProgButtons.BackExtras:
			
			Extras.ExtrasInstance.ExtrasExit(-1);		// special switch to credits, unfancy switch
			
			RemoveButtons(id);
			
			GotoWelcomeScreen();
			break;
		case ProgButtons.BasicsContinue:
			
			Basics.BasicsInstance.QuestionsLeave();			// make the principles screen fade out
			TopTitle.TopTitleInstance.FadeOutTitle();
			
			RemoveButtons(id);
			InitializeScreen(GameScreens.BasicsContinue);
			break;
		case ProgButtons.SkipBasics:
			
			Basics.BasicsInstance.ChalkboardScaleOut();
			TopTitle.TopTitleInstance.FadeOutTitle();
			
			RemoveButtons(id);
		
			LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
			InitializeScreen(GameScreens.LessonSelect);
			break;
		default:
			break;
		}
	}
	
	//--------------------------------------------------------------------

	public void QuizCleanup()
	{
		if(ReviewSession.ReviewSessionInstance.StopWatchBase.renderer.enabled)
		{
			if(m_abortquiz)
			{
				ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchFadeOutSmall");
			}
			else
			{
				ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchFadeOut");
			}
		}
		else if(!ReviewSession.ReviewSessionInstance.MedalIsUp)
		{
			ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeOut");
		}
		
		if(ReviewSession.ReviewSessionInstance.MedalIsUp)
		{
			ReviewSession.ReviewSessionInstance.MedalIsUp = false;
			AwardMedal.AwardMedalInstance.MedalCamera.animation.Play("MedalCameraTurnDown");
		}
	}
	
	//--------------------------------------------------------------------

	public void LessonSelectCleanup()
	{
		JingleData.JingleDataInstance.ClearReview();
		JingleData.JingleDataInstance.ResetLessonGraphics();
	}
	
	//--------------------------------------------------------------------

	public void UnlockLessons()
	{
		Globals.SAVEDSTATE.OwnLesson = LessonSelect.LessonSelectInstance.CurrLessonPage-1;
		Globals.SaveOwnLesson();
		
		LessonSelect.LessonSelectInstance.LockIconPurchaseUnlock();
		
		// This is here to remove the purchase button on the lesson
		// that has been purchased.
		HandleProgressButtons();
	}
	
	
	//--------------------------------------------------------------------
	
	// Clearout all of the progress buttons, either in a fancy way (only if it's chosen)
	// or just instant death.
	private void RemoveButtons(int id)
	{
		for(int i=0;i<ButtonArray.Length;i++)
		{
			if(ButtonArray[i] != null)
			{
				// This works only because each button is stored at the slot equal to its
				// ProgButtons value.
				if(i == id && !m_fromquestionbox)
				{
					ProgressButton tempscript = ButtonArray[i].GetComponent(typeof(ProgressButton))as ProgressButton;
					tempscript.ButtonClick();
				}
				else
				{
					Destroy(ButtonArray[i]);
				}
				ButtonArray[i]=null;
			}
		}
	}

	//--------------------------------------------------------------------
	// replaces and removes buttons depending on the lesson page shown
	public void HandleProgressButtons()
	{
		bool doPurchaseButton = false;
		bool doRegularButton = false;
		bool doQuizButton = false;

		// OwnLesson is the highest lesson index owned, so any page beyond it needs a purchase.
		if(LessonSelect.LessonSelectInstance.CurrLessonPage-1 > Globals.SAVEDSTATE.OwnLesson)
		{
			doPurchaseButton = true;
		}
		else
		if(LessonSelect.LessonSelectInstance.CurrLessonPage-1 <= Globals.SAVEDPROGRESS.CurrentLesson)
		{
			// Make sure we are on the right lesson and the mandatory quiz is the expected state
			if(Globals.SAVEDPROGRESS.CurrentLesson == LessonSelect.LessonSelectInstance.CurrLessonPage-1 && JingleData.JingleDataInstance.OnMandatoryQuiz())
			{
				doQuizButton = true;
			}
			else
			{
				doRegularButton = true;
			}
		}
		
		if(doPurchaseButton)
		{
			if(ButtonArray[(int)ProgButtons.PurchaseLessonSelect] == null)
			{
				ButtonArray[(int)ProgButtons.PurchaseLessonSelect] = Instantiate(PurchaseProgressButtonPrefab) as GameObject;
				float buttonpos = ButtonHeights3or4 + ButtonHeightDiff;
				AddButton(ButtonArray[(int)ProgButtons.PurchaseLessonSelect], (int)ProgButtons.PurchaseLessonSelect,buttonpos);
			}
			// Buttons that fly off are not destroyed here; clearing the slot only stops them being
			// tracked.
			if(ButtonArray[(int)ProgButtons.ReplayLessonSelect] != null)
			{
				ButtonArray[(int)ProgButtons.ReplayLessonSelect].animation.Play("ProgressButtonFlyOff");
				ButtonArray[(int)ProgButtons.ReplayLessonSelect] = null;
			}
			if(ButtonArray[(int)ProgButtons.PlayLessonSelect] != null)
			{
				ButtonArray[(int)ProgButtons.PlayLessonSelect].animation.Play("ProgressButtonFlyOff");
				ButtonArray[(int)ProgButtons.PlayLessonSelect] = null;
			}
		}
		else
		{
			if(ButtonArray[(int)ProgButtons.PurchaseLessonSelect] != null)
			{
				ButtonArray[(int)ProgButtons.PurchaseLessonSelect].animation.Play("ProgressButtonFlyOff");
				ButtonArray[(int)ProgButtons.PurchaseLessonSelect] = null;
			}
		}
		
		if(doRegularButton)
		{
			// With neither button present, one is created fresh. The branches below swap an
			// existing Play for Replay, or Replay for Play, when the page changes.
			if(ButtonArray[(int)ProgButtons.PlayLessonSelect] == null && ButtonArray[(int)ProgButtons.ReplayLessonSelect] == null)
			{
				if(LessonSelect.LessonSelectInstance.CurrLessonPage-1 < Globals.SAVEDPROGRESS.CurrentLesson)
				{
					ButtonArray[(int)ProgButtons.ReplayLessonSelect] = Instantiate(ProgressButtonPrefab) as GameObject;
					var buttonpos = ButtonHeights3or4 + ButtonHeightDiff;
					AddButton(ButtonArray[(int)ProgButtons.ReplayLessonSelect], (int)ProgButtons.ReplayLessonSelect,buttonpos);
					
				}
				else
				{
					ButtonArray[(int)ProgButtons.PlayLessonSelect] = Instantiate(ProgressButtonPrefab) as GameObject;
					var buttonpos = ButtonHeights3or4 + ButtonHeightDiff;
					AddButtonPlayLessonSelect(buttonpos);
				}
			}
			else if(ButtonArray[(int)ProgButtons.PlayLessonSelect] != null)
			{
				if(LessonSelect.LessonSelectInstance.CurrLessonPage-1 < Globals.SAVEDPROGRESS.CurrentLesson)
				{
					ButtonArray[(int)ProgButtons.PlayLessonSelect].animation.Play("ProgressButtonFlyOff");
					ButtonArray[(int)ProgButtons.PlayLessonSelect] = null;
					ButtonArray[(int)ProgButtons.ReplayLessonSelect] = Instantiate(ProgressButtonPrefab) as GameObject;
					var buttonpos = ButtonHeights3or4 + ButtonHeightDiff;
					AddButton(ButtonArray[(int)ProgButtons.ReplayLessonSelect], (int)ProgButtons.ReplayLessonSelect,buttonpos);
				}
			}
			else
			if(LessonSelect.LessonSelectInstance.CurrLessonPage-1 >= Globals.SAVEDPROGRESS.CurrentLesson)
			{
				ButtonArray[(int)ProgButtons.ReplayLessonSelect].animation.Play("ProgressButtonFlyOff");
				ButtonArray[(int)ProgButtons.ReplayLessonSelect] = null;
				ButtonArray[(int)ProgButtons.PlayLessonSelect] = Instantiate(ProgressButtonPrefab) as GameObject;
				var buttonpos = ButtonHeights3or4 + ButtonHeightDiff;
				AddButtonPlayLessonSelect(buttonpos);
			}

		}
		else
		{
			if(ButtonArray[(int)ProgButtons.PlayLessonSelect] != null)
			{
				ButtonArray[(int)ProgButtons.PlayLessonSelect].animation.Play("ProgressButtonFlyOff");
				ButtonArray[(int)ProgButtons.PlayLessonSelect] = null;
			}
		}
		if(doQuizButton)
		{
			if(ButtonArray[(int)ProgButtons.QuizNeeded] == null)
			{
				// remove replay button for quiz column 
				if(ButtonArray[(int)ProgButtons.ReplayLessonSelect] != null)
				{
					ButtonArray[(int)ProgButtons.ReplayLessonSelect].animation.Play("ProgressButtonFlyOff");
					ButtonArray[(int)ProgButtons.ReplayLessonSelect] = null;
				}
				
				ButtonArray[(int)ProgButtons.QuizNeeded] = Instantiate(QuizProgressButtonPrefab) as GameObject;
				var buttonpos = ButtonHeights3or4 + ButtonHeightDiff;
				AddButton(ButtonArray[(int)ProgButtons.QuizNeeded], (int)ProgButtons.QuizNeeded,buttonpos);
				
				print("THIS IS QUIZ TIME BUTTON ON LESSON SELECT SCREEN "+Time.time);
				ProgressButton tempprogressbuttonscript = ButtonArray[(int)ProgButtons.QuizNeeded].GetComponent("ProgressButton")as ProgressButton;
				StartCoroutine(AnimateQuizTimeArrow(tempprogressbuttonscript.ContinueArrow));
			}
		}
		else
		{
			if(ButtonArray[(int)ProgButtons.QuizNeeded] != null)
			{
				ButtonArray[(int)ProgButtons.QuizNeeded].animation.Play("ProgressButtonFlyOff");
				ButtonArray[(int)ProgButtons.QuizNeeded] = null;
			}
		}
	}
	
	private IEnumerator AnimateQuizTimeArrow(GameObject myArrow)
	{
		yield return new WaitForSeconds(1.0f);
		myArrow.renderer.enabled = true;
		myArrow.animation.Stop();		// avoid overlapping animations - just in case
		
		myArrow.animation["ListQuestionIconGrow"].speed = 1.0f;
		myArrow.animation["ListQuestionIconGrow"].normalizedTime = 0.00f;
		myArrow.animation.Play("ListQuestionIconGrow");
	}
	
	// function brings the welcomescreen stuff down
	private void DoWelcomeScreenFlyOff(bool MakeTitleLogoLeave)
	{
		GameObject tempwelcomemodule = GameObject.Find("WelcomeModule");
		if(tempwelcomemodule != null)
		{
			Welcome tempscript;
			tempscript = tempwelcomemodule.GetComponent("Welcome")as Welcome;
			if(tempscript.WelcomeIsUp)
			{
				StartCoroutine(tempscript.WelcomePanelExit(MakeTitleLogoLeave));
			}
		}	
	}
	
	//--------------------------------------------------------------------
	
	// Back to the first phase of user's experience
	public void NoUsers()
	{
		Globals.SAVEDSTATE.NumUsers = 0;
		Globals.SAVEDSTATE.CurrentUser = -1;
		Globals.SAVEDSTATE.OwnLesson = 0;
		Globals.SAVEDSTATE.UserNames = string.Empty;
		Globals.SaveState();
		
		if(GameScreen == GameScreens.Start_Users)
		{
			RemoveButtons(-1);
			DoWelcomeScreenFlyOff(true);
			InitializeScreen(GameScreens.Start_NoUsers);
			m_ignoretouch=false;
		}
		
		ClearKeyBoard();
	}
	
	//--------------------------------------------------------------------

	// cascading animation events start the soon to be look of a campaign playable question box
	private IEnumerator StartLesson(bool fademusic,bool forcefastlesson)
	{
		m_forcefastlesson = forcefastlesson;
		InitializeScreen(GameScreens.Question);
		yield return new WaitForSeconds(2.0f);
		JingleData.QuestionIds id  = JingleData.JingleDataInstance.GetQuestion();
		JingleData.JingleDataInstance.SetJingleQuestion(id);
		if(Globals.DebugFastLesson || forcefastlesson)
		{
			JingleData.JingleDataInstance.DebugInit();
			JingleData.JingleDataInstance.StartJingleQuestion(JingleData.QuestionParts.Answer);
		}
		else
		{
			JingleData.JingleDataInstance.StartJingleQuestion(JingleData.QuestionParts.Base);
		}

		if(fademusic)
		{
			MusicControllerScript.gameObject.animation.Stop();
			MusicControllerScript.BackgroundMusicFadeOff();
		}
	}
	
	private IEnumerator StartReview(bool fromhelpreview)
	{
		// May have left this off in a bad state
		m_SwitcherooStatus = SwitcherooStatusType.Inactive;
		
		// fail it to start - need proof of full performance to be label quiz taken
		m_taskfailed = true;
		InitializeScreen(GameScreens.Review);
		yield return new WaitForSeconds(2.0f);
		JingleData.JingleDataInstance.StartReview(fromhelpreview);	// true= from lesson select help screen
	}
	
	private IEnumerator StartQuiz(bool retry,bool fromStandardEntry)
	{
		m_taskfailed = true;
		m_abortquiz = false;
		// ButtonHeightDiff (0.1) is used here as the wait in seconds.
		yield return new WaitForSeconds(ButtonHeightDiff);
		InitializeScreen(GameScreens.Quiz);
		
		StartCoroutine(ReviewSession.ReviewSessionInstance.QuizLeadIn(retry,fromStandardEntry));
	}
	
	//--------------------------------------------------------------------
	
	// This only gets called once.
	private void DoInitGame()
	{
		m_initgame = true;
	}

	//--------------------------------------------------------------------
	
	// Moves on to the next user, saving the progress of the user leaving.
	public void SwitchUser()
	{
		LessonSelect.LessonSelectInstance.AudioInstructionsGiven = false;
		
		int nextuser = Globals.SAVEDSTATE.CurrentUser+1;
		if(nextuser >= Globals.SAVEDSTATE.NumUsers)
		{
			nextuser = 0;
		}
		
		if(Globals.SAVEDSTATE.CurrentUser >= 0 && Globals.SAVEDSTATE.CurrentUser < Globals.SAVEDSTATE.NumUsers)
		{
			SaveUserProgress();
		}
		
		Globals.SAVEDSTATE.CurrentUser = nextuser;
		// A user with no readable file starts from fresh progress rather than keeping the previous
		// user's.
		if(!GetUserProgress())
		{
			Globals.SAVEDPROGRESS.ResetSavedProgress();
		}
		Globals.SaveState();
		Globals.SaveProgressAbsolute();
		
		// Setting CurrentLesson to -1 on TESTSAVEDPROGRESS before GetSavedProgress, and
		// CurrLessonPage to -1, makes lesson select reopen on the new user's highest page.
		Globals.TESTSAVEDPROGRESS.CurrentLesson = -1;
		Globals.GetSavedProgress();
		LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
		
		EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.MAIN_MENU.ToString(), 
			Analytics.EventActions.SWITCH_USER.ToString(), 
			"USER #: "+Globals.SAVEDSTATE.CurrentUser+" ("+Globals.GetCurrentUserName()+")", 
			Analytics.Instance.LogTimeStamp());
		
		WelcomeModule.animation.Play("WelcomeNameChangeEntry");
		StartCoroutine(BringInMedalIcons());
		
		iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop,
			LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,Globals.SAVEDPROGRESS.PresentLesson)],
			LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
		
		TestForComplete();
		HandleModeButton();
		// Buttons were blocked by the SwitchSign touch; they are released after 2 s, once the
		// name-change animation has run.
		StartCoroutine(WaitThenAllowClicks(2.0f));
	}
	
	// The newly added user is the last one, with fresh progress.
	private void SwitchToNewUser()
	{
		SaveUserProgress();
		
		Globals.SAVEDSTATE.CurrentUser = Globals.SAVEDSTATE.NumUsers-1;
		Globals.SAVEDPROGRESS.ResetSavedProgress();
		Globals.SaveState();
		Globals.SaveProgressAbsolute();
		
		Globals.TESTSAVEDPROGRESS.CurrentLesson = -1;
		Globals.GetSavedProgress();
		LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
	}
	
	// Loads the current user's progress from that user's file.
	private void UpDateUserFromFile()
	{
		if(!GetUserProgress())
		{
			Globals.SAVEDPROGRESS.ResetSavedProgress();
		}
		Globals.SaveProgressAbsolute();
		
		Globals.TESTSAVEDPROGRESS.CurrentLesson = -1;
		Globals.GetSavedProgress();
		LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
	}
	
	// Removes the current user and the user's file, moving the files of the following users down.
	private bool DeleteCurrentUser()
	{
		int newuser = Globals.SAVEDSTATE.CurrentUser;
		if(Globals.SAVEDSTATE.NumUsers == 1)
		{
			newuser = -1;
		}
		else if(newuser == Globals.SAVEDSTATE.NumUsers-1)
		{
			newuser = 0;
		}
		
		if(!Directory.Exists(Application.persistentDataPath))
		{
			Debug.LogError("Persistent data path does not exist!");
			return false;
		}
		
		Globals.TESTSAVEDPROGRESS.CurrentLesson = -1;
		LessonSelect.LessonSelectInstance.CurrLessonPage = -1;
		
		string userfile = Application.persistentDataPath+UserFileStr+Globals.SAVEDSTATE.CurrentUser.ToString()+".xml";
		if(File.Exists(userfile))
		{
			File.Delete(userfile);
		}
		
		// The users after the deleted one move down by one.
		if(newuser >= 0 && newuser == Globals.SAVEDSTATE.CurrentUser)
		{
			bool moving = true;
			int fileindex = newuser;
			while(moving)
			{
				string fromfile = Application.persistentDataPath+UserFileStr+(fileindex+1).ToString()+".xml";
				string tofile = Application.persistentDataPath+UserFileStr+fileindex.ToString()+".xml";
				if(File.Exists(fromfile))
				{
					File.Move(fromfile,tofile);
				}
				fileindex++;
				// The loop stops once the next source index reaches NumUsers, which has not yet
				// been decremented at this point. With 4 users and a start at 1, it moves 2 and 3
				// and then stops.
				if(fileindex+1 >= Globals.SAVEDSTATE.NumUsers)
				{
					moving = false;
				}
			}
		}
		
		// With no users left, the saved state and progress go back to their defaults and there is
		// no current user (-1).
		if(newuser == -1)
		{
			// The owned lessons belong to the device, not to the user, and stay.
			int ownlesson = Globals.SAVEDSTATE.OwnLesson;
			Globals.SAVEDSTATE.ResetSavedState();
			Globals.SAVEDSTATE.OwnLesson = ownlesson;
			Globals.SAVEDSTATE.CurrentUser = -1;
			Globals.SAVEDPROGRESS.ResetSavedProgress();
			Globals.SaveProgressAbsolute();
		}
		else
		{
			// The user's name is removed while CurrentUser still points at the deleted user,
			// before the count and the index change.
			Globals.DeleteUserName();
			Globals.SAVEDSTATE.NumUsers--;
			Globals.SAVEDSTATE.CurrentUser = newuser;
			UpDateUserFromFile();
		}
		Globals.SaveState();
		
		iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop,
			LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,Globals.SAVEDPROGRESS.PresentLesson)],
			LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
		return true;
	}
	
	private IEnumerator WaitThenAllowClicks(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		AllowButtons = true;
	}
	
	// Writes the current user's progress to that user's file.
	private bool SaveUserProgress()
	{
		if(!Directory.Exists(Application.persistentDataPath))
		{
			Debug.LogError("Persistent data path does not exist!");
			return false;
		}
		
		string userfile = Application.persistentDataPath+UserFileStr+Globals.SAVEDSTATE.CurrentUser.ToString()+".xml";
		XmlDocument doc = new XmlDocument();
		XmlElement userelement = doc.CreateElement("User");
		doc.AppendChild(userelement);
		CommonUtils.AddXmlAttributeAndValue(userelement, "CurrentLesson", Globals.SAVEDPROGRESS.m_CurrentLesson.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "CurrentLessonQuestion", Globals.SAVEDPROGRESS.m_CurrentLessonQuestion.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "BestQuizTime", Globals.SAVEDPROGRESS.BestQuizTime.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "BestQuizLevel", Globals.SAVEDPROGRESS.BestQuizLevel.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "MedalsGold", Globals.SAVEDPROGRESS.MedalsGold.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "MedalsSilver", Globals.SAVEDPROGRESS.MedalsSilver.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "MedalsBronze", Globals.SAVEDPROGRESS.MedalsBronze.ToString(), doc);
		CommonUtils.AddXmlAttributeAndValue(userelement, "FreeLearnMode", Globals.SAVEDPROGRESS.FreeLearnMode.ToString(), doc);
		
		try
		{
			doc.Save(userfile);
		}
		catch (System.Exception e)
		{
			// Unable to save a user progress file!
			Debug.LogError("Problem saving user file: " + e.Message);
			return false;
		}
		return true;
	}
	
	// Reads the current user's progress from that user's file.
	private bool GetUserProgress()
	{
		XmlDocument doc = new XmlDocument();
		// With no resolver, loading fetches no external DTDs or entities.
		doc.XmlResolver = null;
		bool loaded = true;
		string userfile = Application.persistentDataPath+UserFileStr+Globals.SAVEDSTATE.CurrentUser.ToString()+".xml";
		try
		{
			doc.Load(userfile);
		}
		catch
		{
			loaded = false;
		}
		
		if(!loaded)
		{
			return false;
		}
		
		foreach(XmlElement userelement in doc.GetElementsByTagName("User"))
		{
			Globals.SAVEDPROGRESS.m_CurrentLesson = System.Convert.ToInt32(userelement.GetAttribute("CurrentLesson"));
			Globals.SAVEDPROGRESS.m_CurrentLessonQuestion = System.Convert.ToInt32(userelement.GetAttribute("CurrentLessonQuestion"));
			
			if(userelement.HasAttribute("BestQuizTime"))
			{
				Globals.SAVEDPROGRESS.BestQuizTime = System.Convert.ToInt32(userelement.GetAttribute("BestQuizTime"));
			}
			else
			{
				Globals.SAVEDPROGRESS.BestQuizTime = 5000;
			}
			
			if(userelement.HasAttribute("BestQuizLevel"))
			{
				Globals.SAVEDPROGRESS.BestQuizLevel = System.Convert.ToInt32(userelement.GetAttribute("BestQuizLevel"));
			}
			else
			{
				Globals.SAVEDPROGRESS.BestQuizLevel = 0;
			}
			
			if(userelement.HasAttribute("MedalsGold"))
			{
				Globals.SAVEDPROGRESS.MedalsGold = System.Convert.ToInt32(userelement.GetAttribute("MedalsGold"));
			}
			else
			{
				Globals.SAVEDPROGRESS.MedalsGold = 0;
			}
			
			if(userelement.HasAttribute("MedalsSilver"))
			{
				Globals.SAVEDPROGRESS.MedalsSilver = System.Convert.ToInt32(userelement.GetAttribute("MedalsSilver"));
			}
			else
			{
				Globals.SAVEDPROGRESS.MedalsSilver = 0;
			}
			
			if(userelement.HasAttribute("MedalsBronze"))
			{
				Globals.SAVEDPROGRESS.MedalsBronze = System.Convert.ToInt32(userelement.GetAttribute("MedalsBronze"));
			}
			else
			{
				Globals.SAVEDPROGRESS.MedalsBronze = 0;
			}
			
			// Defaults to off so that a file without the attribute never keeps the previous user's
			// mode.
			Globals.SAVEDPROGRESS.FreeLearnMode = false;
			if(userelement.HasAttribute("FreeLearnMode"))
			{
				Globals.SAVEDPROGRESS.FreeLearnMode = System.Convert.ToBoolean(userelement.GetAttribute("FreeLearnMode"));
			}
		}
		return true;
	}
	
	//--------------------------------------------------------------------

	// Handles the touches and the quiz timing after all scripts have updated.
	void LateUpdate ()
	{
		// Handle the inits here, so first update pass settings (for keyboard) have taken effect.
		if(!m_initgame)
		{
			DoInitGame();
			return;
		}
		
		TouchPhaseEnum touchphase;
		if(TouchManager.GetTouchPhase(0,out touchphase))
		{
			Vector2 touchPos;
			TouchManager.GetTouchPos(0,out touchPos);
			
			switch(touchphase)
			{
				case TouchPhaseEnum.BEGAN:
					DoTouch(0,touchPos,true);
					break;
				case TouchPhaseEnum.MOVED:
				case TouchPhaseEnum.STATIONARY:
					DoTouch(0,touchPos,false);
					break;
				case TouchPhaseEnum.ENDED:
					break;
				case TouchPhaseEnum.CANCELED:
					break;
			}
		}
		
		if(!m_oktocheck)
		{
			float fdif = Time.time - m_numkeystarttime;
			if(fdif >= NUMKEYWAIT)
			{
				m_oktocheck = true;
			}
		}
		
		if(m_quiztimer)
		{
			// The elapsed time is doubled and floored to count half seconds. For example, 7.34 s
			// elapsed gives 14.68, so 14 half seconds.
			float fdiv = (Time.time - m_quizstarttime)*2;		// measure half seconds
			int idiv = Mathf.FloorToInt(fdiv);
			
			// only update stopwatch on new half seconds
			if(idiv != m_quizhalfseconds)
			{
				m_quizhalfseconds = idiv;	// display is real - seconds halved
				ReviewSession.ReviewSessionInstance.SetStopWatchTime(m_quizhalfseconds,true);
				
				// 1 minute up
				if(m_quizhalfseconds >= MAXQUIZTIME)
				{
					ReviewSession.ReviewSessionInstance.EndQuizNoTime();
				}
			}
			
			// Tenths are kept separately because medals and best times compare tenth seconds. For
			// example, 7.34 s gives 73.
			float ftdiv = (Time.time - m_quizstarttime)*10;
			int itdiv = Mathf.FloorToInt(ftdiv);
			
			if(itdiv != m_quiztenthseconds)
			{
				m_quiztenthseconds = itdiv;
			}
		}
	}
	
	// QUIZ AND TIMED EVENTS FUNCTIONS
	public void BeginQuizTimer()
	{
		m_quizstarttime = Time.time;
		m_quizhalfseconds = 0;		// using half seconds because card has 20 points on it
		m_quiztenthseconds = 0;		// exact measure of time for medal check
		ReviewSession.ReviewSessionInstance.SetStopWatchTime(m_quizhalfseconds,false);
		m_quiztimer = true;
		m_quizstarted = true;
		QuizTimerPaused = false;
	}
	
	public void EndQuizTimer()
	{
		m_quiztimer = false;
		m_quizstarted = false;
		JingleData.JingleDataInstance.QuizState = JingleData.QuizStates.Inactive;
	}
	
	public void PauseQuizTimer()
	{
		m_quiztimer = false;
		m_pausequiztime = Time.time;
		QuizTimerPaused = true;
	}
	
	public void RestartQuizTimer()
	{
		if(m_quizstarted)
		{
			if(!m_quiztimer)
			{
				// offset the start time by the time spent paused, so the paused
				// time is not counted in the quiz time
				m_quizstarttime += Time.time - m_pausequiztime;
				m_quiztimer = true;
			}
		}
		else
		{
			BeginQuizTimer();
		}
		QuizTimerPaused = false;
	}
	
	// Called in ReviewSession (X2) and EndQuizMedal.
	public bool CheckBestQuizTime(bool savebesttime)
	{
		int thislevel = Globals.SAVEDPROGRESS.CurrentLesson;
		if(m_quizfromflow)
		{
			thislevel++;
		}
		// The quiz's level stops at 10, as ReviewSession.QuizLeadIn shows it.
		thislevel = Mathf.Min(10, thislevel);
		// Exceptional case
		if(thislevel == 0)
		{
			thislevel = 1;
		}
		
		print("Globals.SAVEDPROGRESS.BestQuizLevel: "+Globals.SAVEDPROGRESS.BestQuizLevel+" level: "+thislevel);
		
		// YES - If the best time was not the same level as this level, it will get overwritten.
		if(Globals.SAVEDPROGRESS.BestQuizLevel == thislevel)
		{
			print("m_quiztenthseconds: "+m_quiztenthseconds.ToString()+", Globals.SAVEDPROGRESS.BestQuizTime: "+Globals.SAVEDPROGRESS.BestQuizTime.ToString());
			// If the last time was not better than the best time, just return. Fine!
			// >= - could be a tie, then don't bother to save new time just return best
			if(m_quiztenthseconds >= Globals.SAVEDPROGRESS.BestQuizTime)
			{
				ReviewSession.ReviewSessionInstance.CurrentQuizTime = m_quiztenthseconds;
				return false;
			}
		}
		
		if(savebesttime)
		{
			Globals.SaveBestQuizTime(m_quiztenthseconds,thislevel);
		}
		print("SAVING THIS LEVEL: "+thislevel+" "+Time.time);
		return true;	// true just means we will show a medal screen
	}
	
	public void CheckForMedal()
	{
		AwardMedal.AwardMedalInstance.CheckMedal(m_quiztenthseconds);
	}

	//--------------------------------------------------------------------

	private void DoTouch(int touchindex,Vector2 pos,bool firsttouch)
	{
		// Return immediately if this is not the initial touch
		if(firsttouch != true || touchindex != 0) return;
		
		// Return immediately if the allow buttons is not set
		if(!AllowButtons) return;
		
		// Extended Debug touch
		if(Build.BUILDTYPE == Build.BuildType.DEBUG  && 
			pos.x > Screen.width-100 && pos.y > Screen.height-100)
		{
			if(GameScreen == GameScreens.Start_Users || GameScreen == GameScreens.Start_NoUsers )
			{
				if(Globals.DebugScreenActive || Globals.DebugScreenUse)
				{
					Globals.DebugScreenActive = !Globals.DebugScreenActive;
				}
			}
		}
		
		// Check for the error popup first.
		if(m_inerrorpopup)
		{
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
			
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				// Because we happen to know the naming characteristics of the OK button,
				// which is unique.
				if(temphit.collider.name.Contains("OKButton"))
				{
					m_inerrorpopup = false;
					
					// The OK collider sits three levels under the popup root that holds
					// ErrorPopup.
					GameObject errorpopup = temphit.collider.gameObject.transform.parent.parent.parent.gameObject;
					ErrorPopup tempscript = errorpopup.GetComponent(typeof(ErrorPopup))as ErrorPopup;
					
					if(tempscript != null)
					{
						switch(tempscript.ErrorPopupType)
						{
							case ErrorPopup.ErrorPopupTypes.NOPURCHASESERVER:
							case ErrorPopup.ErrorPopupTypes.PURCHASEFAILED:
							case ErrorPopup.ErrorPopupTypes.PAYMENTDISABLED:
							case ErrorPopup.ErrorPopupTypes.NOINTERNET:
								// Purchase and network errors return to lesson select, because the
								// screen they came from was a purchase or data screen. A rate deal's
								// purchase starts on EndQuiz or EndReview, whose buttons are still up.
								JingleData.JingleDataInstance.ClickErrorOkButton(temphit.collider.gameObject, errorpopup);
								RemoveButtons(-1);
								InitializeScreen(GameScreens.LessonSelect);
								break;
							case ErrorPopup.ErrorPopupTypes.NOMOREUSERS:
							case ErrorPopup.ErrorPopupTypes.DUPLICATENAME:
								JingleData.JingleDataInstance.ClickErrorOkButton(temphit.collider.gameObject, errorpopup);
								break;
							case ErrorPopup.ErrorPopupTypes.SYNC_NOCHANGE:
							case ErrorPopup.ErrorPopupTypes.SYNC_ERROR:
							case ErrorPopup.ErrorPopupTypes.SYNC_SUCCESS:
								JingleData.JingleDataInstance.ClickErrorOkButton(temphit.collider.gameObject, errorpopup);
								InitializeScreen(GameScreens.LessonSelect);
								break;
							default:
								Debug.LogError("Unknown ErrorPopup type!");
								break;
						}
					}
				}
			}
			return;
		}
		
		// When there are users on the Start_Users screen.
		if(GameScreen == GameScreens.Start_Users || GameScreen == GameScreens.Extras)
		{			
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
	
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				if(GameScreen == GameScreens.Start_Users)
				{
					if(temphit.collider.name == "StatsSign")
					{		
						// fade off medal icons when going to user detail screen
						StartCoroutine(AwardMedal.AwardMedalInstance.BringOutMedalIcons());
						AllowButtons = false;
						temphit.collider.SendMessage("ClickHighlight");
						StartCoroutine(WaitThenAllowClicks(2.0f));
						RemoveButtons(-1);
						DoWelcomeScreenFlyOff(true);
						
						TopTitle.TopTitleInstance.TitleEntries[2] = Globals.GetCurrentUserName();
						TopTitle.TopTitleInstance.SetTitle(2,0);
						
						// Generate the user details object.
						InitializeScreen(GameScreens.UserDetails);
						StartCoroutine(UserDetails.UserDetailsInstance.UserDetailsInit());
						EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.MAIN_MENU.ToString(), 
				                                    		 Analytics.EventActions.SHOW_STATISTICS.ToString(), 
			                                         			Globals.GetCurrentUserName(), 
			                                         				Analytics.Instance.LogTimeStamp());
					}
					else if(temphit.collider.name == "AddSign")
					{
						// Check to make sure we can add a new user
						if(Globals.SAVEDSTATE.NumUsers >= MAXUSERS)
						{
							// The user cap is MAXUSERS (25). Adding is refused with a popup before
							// any screen change.
							StartCoroutine(DoErrorPopup(ErrorPopup.ErrorPopupTypes.NOMOREUSERS));
						}
						else
						{
							StartCoroutine(AwardMedal.AwardMedalInstance.BringOutMedalIcons());
							AllowButtons = false;
							temphit.collider.SendMessage("ClickHighlight");
							StartCoroutine(WaitThenAllowClicks(2.0f));
							// Index 0 is ProgButtons.Start. It is passed as coming from the
							// question box, so the keyboard is set up without a click animation.
							DoProgressButtonPress(0,true);
							
							DoWelcomeScreenFlyOff(false);
							InitializeScreen(GameScreens.Start_AddUser);
							m_keyboarddisabled = false;
						}
						
					}
					else if(temphit.collider.name == "SwitchSign")
					{
						// fade off medal icons when switching user
						StartCoroutine(AwardMedal.AwardMedalInstance.BringOutMedalIcons());
						AllowButtons = false;
						temphit.collider.SendMessage("ClickHighlight");
						SwitchUser();
					}
					else if(temphit.collider.name == "ExtrasIcon")
					{
						// fade off medal icons when going to extras
						StartCoroutine(AwardMedal.AwardMedalInstance.BringOutMedalIcons());
						AllowButtons = false;
						temphit.collider.SendMessage("ClickHighlight");
						StartCoroutine(WaitThenAllowClicks(2.0f));
						RemoveButtons(-1);
						DoWelcomeScreenFlyOff(true);
						
						InitializeScreen(GameScreens.Extras);
						
						StartCoroutine(Extras.ExtrasInstance.InitializeExtras());
					}
					else if(temphit.collider.name == "GiftIcon" && GiftIcon.renderer.enabled == true)
					{
						print("Gift");
						AllowButtons = false;
						temphit.collider.SendMessage("ClickHighlight");
						StartCoroutine(WaitThenAllowClicks(2.0f));
						StartCoroutine(LaunchWantToGift());
					}
					else if(temphit.collider.name == "YesGiftButton")
					{
						if(InPopup)
						{
							InPopup=false;
							temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
							ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
							StartCoroutine(WaitThenToGiftLink ());
						}
					}
					else if(temphit.collider.name == "NoGiftButton")
					{
						if(InPopup)
						{
							InPopup=false;
							temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
							ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
							StartCoroutine(CancelGiveGift());
						}
					}
					else if(temphit.collider.name == "ModeButton")
					{
						AllowButtons = false;
						// Longer wait than sorta normal because the pop up doesn't transition instantly
						StartCoroutine(WaitThenAllowClicks(1.5f));
						
						temphit.collider.SendMessage("ClickHighlight");
						ModeButtonControl.Instance.SwitchButtonState();
					}
					else if(temphit.collider.name == "AdPopupButton")
					{
						AllowButtons = false;
						StartCoroutine(WaitThenAllowClicks(1.5f));
						
						temphit.collider.SendMessage("ClickHighlight");
						StartCoroutine(AdPopups.Instance.ClosePopup());
					}
					else if(temphit.collider.name == "FullVersionPopup")
					{
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, ((int)ChannelManager.GameSounds.itsquiztime));

						
						AllowButtons = false;
						StartCoroutine(WaitThenAllowClicks(1.5f));
						StartCoroutine(AdPopups.Instance.BuyFullVersion());
					}
				}
				else if(temphit.collider.name == "PrinciplesItem")
				{
					AllowButtons = false;
					temphit.collider.SendMessage("ClickHighlight");
					StartCoroutine(WaitThenAllowClicks(2.0f));
					RemoveButtons(-1);
					
					Extras.ExtrasInstance.ExtrasExit(0);
					
					m_BasicsFromExtras = true;	// comes hard wired to basics, not a toggle, principles counts as basics
					
					InitializeScreen(GameScreens.Basics_WhatIsMult);
					StartCoroutine(JingleData.JingleDataInstance.StartBasics());
					EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.EXTRAS.ToString(), 
				                                    Analytics.EventActions.SHOW_PRINCIPLES.ToString(), 
				                                         	Globals.GetCurrentUserName(), 
				                                         		Analytics.Instance.LogTimeStamp());
				}
				else if(temphit.collider.name == "BasicsItem")
				{
					AllowButtons = false;
					temphit.collider.SendMessage("ClickHighlight");
					StartCoroutine(WaitThenAllowClicks(2.0f));
					RemoveButtons(-1);
					
					Extras.ExtrasInstance.ExtrasExit(1);
					m_BasicsFromExtras = true;
					
					InitializeScreen(GameScreens.Basics_0s);
					StartCoroutine(JingleData.JingleDataInstance.StartBasics());
					EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.EXTRAS.ToString(), 
				                                    		 Analytics.EventActions.SHOW_BASICS.ToString(), 
				                                        		Globals.GetCurrentUserName(), 
				                                        			Analytics.Instance.LogTimeStamp());
				}
				else if(temphit.collider.name == "CreditsItem")
				{
					print("Credits");
					AllowButtons = false;
					temphit.collider.SendMessage("ClickHighlight");
					StartCoroutine(WaitThenAllowClicks(2.0f));
					RemoveButtons(-1);
					
					Extras.ExtrasInstance.ExtrasExit(2);
					
					// Generate the about object.
					StartCoroutine(Credits.CreditsInstance.InitializeCredits());
					EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.EXTRAS.ToString(), 
				                                    		Analytics.EventActions.SHOW_CREDITS.ToString(), 
				                                            Globals.GetCurrentUserName(), 
				                                            	Analytics.Instance.LogTimeStamp());
				}
				else if(temphit.collider.name == "RateAppExtrasButton")
				{
					AllowButtons = false;
					temphit.collider.SendMessage("ClickHighlight");
					StartCoroutine(WaitThenAllowClicks(2.0f));
					StartCoroutine(WaitThenLaunchRateWindow(RateAppReasons.JUST_RATE));
					EasyAnalytics.Instance.sendEventWith(
						Analytics.EventCategories.EXTRAS.ToString(), 
				        Analytics.EventActions.RATE_APP_BUTTON.ToString(), 
						Globals.GetCurrentUserName(), 
						Analytics.Instance.LogTimeStamp());
				}
			}
		}
		// The screens for creating/editing a user.
		else if(GameScreen == GameScreens.Start_AddUser || GameScreen == GameScreens.EditUser)
		{
			// Some special hit testing.
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
	
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				if(temphit.collider.name == "QuitButton" && ReviewSession.ReviewSessionInstance.AllowQuitClick)
				{
					ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
					temphit.collider.SendMessage("ClickHighlight");
					StartCoroutine(WaitThenQuitButtonLeaves());
					
					StartCoroutine(NoKeyboardWait(false));
				}
			}
		}
		// The Basics screens, aside from the crazy switcheroo.
		else if(GameScreen == GameScreens.Basics_WhatIsMult || GameScreen == GameScreens.Basics_WhyMem ||
			GameScreen == GameScreens.Basics_0s || GameScreen == GameScreens.Basics_1s ||
			GameScreen == GameScreens.Basics_2s)
		{
			// Some special hit testing.
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
	
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				if(temphit.collider.name == "QuitButton" && ReviewSession.ReviewSessionInstance.AllowQuitClick)
				{
					Basics.BasicsInstance.CurrentSession++;
					ChannelManager.ChannelManagerInstance.StopPlayingSound(ChannelManager.SoundChannels.MAIN_SOUNDS);
					ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
					temphit.collider.SendMessage("ClickHighlight");
					StartCoroutine(WaitThenQuitButtonLeaves());
					
					TopTitle.TopTitleInstance.FadeOutTitle();
					
					if(GameScreen == GameScreens.Basics_WhatIsMult || GameScreen == GameScreens.Basics_WhyMem)
					{
						Chalkboard tempchalkboardscript = Basics.BasicsInstance.Chalkboard.GetComponent("Chalkboard") as Chalkboard;
						
						// Turn off the chalkboard pictures, moving as quickly as
						// possible towards the next question.
						for(int ichalkboardpic=0;ichalkboardpic < tempchalkboardscript.Items.Length;ichalkboardpic++)
						{
							tempchalkboardscript.Items[ichalkboardpic].renderer.enabled = false;
						}
						tempchalkboardscript.ChalkboardItem.renderer.enabled = false;

						if(m_BasicsFromExtras == true)
						{
							StartCoroutine(  Extras.ExtrasInstance.InitializeExtras());
							InitializeScreen(GameScreens.Extras);    
						}
						else
						{
							StartCoroutine(WaitThenMoveToBasics(GameScreens.Basics_0s));
						}
					}
					// Before and after The Switcheroo, the
					// number text equivalents must be removed
					else
					{
						Basics.BasicsInstance.QuestionsLeave();
						
						if(m_BasicsFromExtras == true)
						{
							StartCoroutine(Extras.ExtrasInstance.InitializeExtras());
							InitializeScreen(GameScreens.Extras);
						}
						else if(GameScreen == GameScreens.Basics_0s)
						{
							StartCoroutine(WaitThenMoveToBasics(GameScreens.Basics_1s));
						}
						else if(GameScreen == GameScreens.Basics_1s)
						{
							StartCoroutine(WaitThenMoveToBasics(GameScreens.Basics_2s));
						}
						else
						{
							StartCoroutine(LargeNumbers.LargeNumbersInstance.WaitForBasicsContinue());
						}
					}
				}
			}
		}
		// Normal hit testing for the list questions. Always on this screen.
		else if(GameScreen == GameScreens.LessonSelect)
		{
			// CHECK FOR ARROWS HERE
			Ray temparrowray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temparrowhit;
	
			if(Physics.Raycast(temparrowray, out temparrowhit, 1000))
			{
				if(temparrowhit.collider.name == "LessonRightArrow")
				{
					JingleData.JingleDataInstance.NextLessonSelect();
				}
				else if(temparrowhit.collider.name == "LessonLeftArrow")
				{
					JingleData.JingleDataInstance.PreviousLessonSelect();
				}
				else if(temparrowhit.collider.name.Contains("Question"))
				{
					// Finds question just by casting the last character to a string.
					int num1 = temparrowhit.collider.name.Length;
					string str1 = temparrowhit.collider.name.Substring(num1-1,1);
					int tempsubquestion = System.Convert.ToInt32(str1);
					StartCoroutine(PickItem(temparrowhit.collider.gameObject,tempsubquestion));
				}
				else if (temparrowhit.collider.name.Equals ("SyncButton")) {
					AllowButtons = false;
					temparrowhit.collider.SendMessage ("ClickHighlight");
					StartCoroutine (WaitThenAllowClicks (2.0f));
					StartCoroutine (WaitThenRunSync ());
				}
			}
		}
		// Select buttons - 0- Buyout, 1- Quit, 2- Single Lesson
		else if(GameScreen == GameScreens.Purchase)
		{
			Ray temparrowray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temparrowhit;
			
			if(Physics.Raycast(temparrowray, out temparrowhit, 1000))
			{
				bool clickedbutton = false;
				bool dobuyout = true	;
				
				// Buyout and single purchases differ only in the index passed and the dobuyout
				// flag. Both block buttons until the purchase sequence resumes the flow.
				if(temparrowhit.collider.name.Contains("_Buyout"))
				{
					JingleData.JingleDataInstance.ClickPurchaseButton(0);
					clickedbutton = true;
					AllowButtons = false;
					QuitQuestionButtonLeaves();
				}
				else if(temparrowhit.collider.name.Contains("_Single"))
				{
					JingleData.JingleDataInstance.ClickPurchaseButton(1);
					clickedbutton = true;
					dobuyout = false;
					AllowButtons = false;
					QuitQuestionButtonLeaves();
				}
				else if(temparrowhit.collider.name == "QuitButton")
				{
					
					temparrowhit.collider.SendMessage("ClickHighlight");
					// Index 16 is ProgButtons.PurchaseCancel.
					DoProgressButtonPress(16,true);
					ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
					QuitQuestionButtonLeaves();
					
				}
				else if(temparrowhit.collider.name == "CancelPurchase")
				{
					JingleData.JingleDataInstance.ClearClock ();
					PurchaseHandler.PurchaseHandlerInstance.Cancel = true;
					InitializeScreen(GameScreens.LessonSelect);
				}
				if(clickedbutton)
				{
					RemoveButtons(-1);
					StartCoroutine(BeginPurchaseSequence(dobuyout));
				}
			}
		
		}
		else if (GameScreen == GameScreens.PurchaseData || GameScreen == GameScreens.Sync) {
			Ray temparrowray = myMenuCamera.camera.ScreenPointToRay ((Vector3)pos);
			RaycastHit temparrowhit;
			
			if (Physics.Raycast (temparrowray, out temparrowhit, 1000)) {
				if (temparrowhit.collider.name == "CancelPurchase") {
					JingleData.JingleDataInstance.ClearClock ();
					PurchaseHandler.PurchaseHandlerInstance.Cancel = true;
					InitializeScreen (GameScreens.LessonSelect);
				} else if (temparrowhit.collider.name == "SyncConfirmButton") {
					if (InPopup) {
						InPopup = false;
						temparrowhit.collider.gameObject.animation.Play ("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound (ChannelManager.SoundChannels.AUX_SOUNDS, ((int)ChannelManager.GameSounds.button_click));
						StartCoroutine (ConfirmSync ());
					}
				} else if (temparrowhit.collider.name == "SyncCancelButton") {
					if (InPopup) {
						InPopup = false;
						temparrowhit.collider.gameObject.animation.Play ("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound (ChannelManager.SoundChannels.AUX_SOUNDS, ((int)ChannelManager.GameSounds.button_click));
						StartCoroutine (CancelSync ());
					}
				}
			}
		}
		else if(GameScreen == GameScreens.Quiz)
		{
			// Some special hit testing.
			Ray temparrowray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temparrowhit;
			
			if(Physics.Raycast(temparrowray, out temparrowhit, 1000))
			{
				print(temparrowhit.collider.name);
				// The stopwatch and Quit respond only after the quiz timer has started.
				if(m_quizstarted)
				{
					if(temparrowhit.collider.name == "StopWatch")
					{
						LargeNumbers.LargeNumbersInstance.DoVerifyReviewValue
							(JingleData.JingleDataInstance.LeftNumber, JingleData.JingleDataInstance.RightNumber);
					}
					else if(temparrowhit.collider.name == "QuitButton" && ReviewSession.ReviewSessionInstance.AllowQuitClick)
					{
						ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
						StartCoroutine(QuitQuiz(temparrowhit));
						
						QuizCleanup();
					}
				}
			}
		}
		// Hit Testing for the I know it arrow and Quit button
		else if(GameScreen == GameScreens.Question)
		{
			// Some special hit testing.
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
			
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				if(temphit.collider.name == "IKnowItArrow")
				{
					print("Click: "+temphit.collider.name+" "+Time.time);
					// I Know It! Run the button animation and the sound.
					JingleData.JingleDataInstance.IKnowItArrow.animation.Play("IKnowItClick");
					ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
					
					// Tell the other scripts that the I Know It! button has been pressed.
					IKnowItArrowClicked = true;
				}
				// QUIT Button. Just take all of the stuff off of the screen.
				else if(temphit.collider.name == "QuitButton" && ReviewSession.ReviewSessionInstance.AllowQuitClick
						&& ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled)
				{
					print("QUIT QUESTION "+Time.time);
					ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
					StartCoroutine(QuitQuestion(temphit));
				}
			}
		}
		// Edit User button for the UserDetails screen
		else if(GameScreen == GameScreens.UserDetails)
		{
			// Some special hit testing.
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
			
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				if(temphit.collider.name == "EditUserName")
				{
					if(UserDetails.UserDetailsInstance.AllowBackClick)
					{
						temphit.collider.SendMessage("ClickHighlight");
						UserDetails.UserDetailsInstance.AllowBackClick = false;
						RemoveButtons(-1);
						StartCoroutine(LaunchEditUserScreen());
					}
				}
				
				// the quiz time can only be cleared when there is a stored quiz time
				else if(temphit.collider.name == "ClearQuizTime")
				{
					if(Globals.SAVEDPROGRESS.BestQuizTime != 5000 && UserDetails.UserDetailsInstance.AllowClearQuizTime)
					{
						UserDetails.UserDetailsInstance.AllowBackClick = false;
						UserDetails.UserDetailsInstance.AllowClearQuizTime = false;
						temphit.collider.SendMessage("ClickHighlight");
						StartCoroutine(LaunchClearQuizTime());
					}
				}
				
				// delete profile data
				else if(temphit.collider.name == "DeleteUser")
				{
					if(UserDetails.UserDetailsInstance.AllowBackClick)
					{
						UserDetails.UserDetailsInstance.AllowBackClick = false;
						UserDetails.UserDetailsInstance.AllowClearQuizTime = false;
						temphit.collider.SendMessage("ClickHighlight");
						StartCoroutine(LaunchDeleteUser());
					}
				}
				
				// Delete user confirmation handling
				else if(temphit.collider.name == "DeleteConfirmButton")
				{
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(FinalizeDeletion());
					}
				}
				else if(temphit.collider.name == "DeleteCancelButton")
				{
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(CancelDeletion());
					}
				}
				//ClearQuizTime
				else if(temphit.collider.name == "ClearQuizTimeConfirmButton")
				{
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(FinalizeClearQuizTime());
					}
				}
				else if(temphit.collider.name == "ClearQuizTimeCancelButton")
				{
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(CancelClearQuiz());
					}
				}
			}
		}
		// Hit Testing for the Quit button while in review.
		else if(GameScreen == GameScreens.Review)
		{
			// Some special hit testing.
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
			
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				if(temphit.collider.name == "QuitButton" && ReviewSession.ReviewSessionInstance.AllowQuitClick)
				{
					ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
					StartCoroutine(QuitReview(temphit));
				}
			}
		}		
		
		// Rate app popup handling
		if(GameScreen == GameScreens.EndQuiz || GameScreen == GameScreens.EndReview || GameScreen == GameScreens.Start_Users)
		{
			Ray tempray = myMenuCamera.camera.ScreenPointToRay((Vector3)pos);
			RaycastHit temphit;
			
			if(Physics.Raycast(tempray, out temphit, 1000))
			{
				// Rate button press handling
				if(temphit.collider.name == "RateAppConfirmButton")
				{
					print("GameScreen: "+GameScreen.ToString());
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(ConfirmRateApp(RateAppReasons.JUST_RATE));
					}
				}
				if(temphit.collider.name == "RateAppDealsFree2Button")
				{
					print("GameScreen: "+GameScreen.ToString());
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(ConfirmRateApp(RateAppReasons.FOR_FREELESSON2));
					}
				}
				if(temphit.collider.name == "RateAppDealsBuyoutButton")
				{
					print("GameScreen: "+GameScreen.ToString());
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(ConfirmRateApp(RateAppReasons.FOR_2THROUGH10DEAL));
					}
				}
				else if(temphit.collider.name == "RateAppCancelButton")
				{
					print("GameScreen: "+GameScreen.ToString());
					if(InPopup)
					{
						InPopup=false;
						temphit.collider.gameObject.animation.Play("PurchaseButtonClickHighlight");
						ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
						StartCoroutine(CancelRateApp());
					}
				}
			}
		}
		// Clue Buttons
		if(FullKeyboard.FullKeyboardInstance.ClueJingleActive)
		{
			if(FullKeyboard.FullKeyboardInstance.ClueJingleRect.Contains(pos))
			{
				print("audio clue");
				JingleData.JingleDataInstance.AudioClue(Globals.SAVEDPROGRESS.PresentLesson);
			}
		}
		if(FullKeyboard.FullKeyboardInstance.CluePictureActive)
		{
			if(FullKeyboard.FullKeyboardInstance.CluePictureRect.Contains(pos))
			{
				print("picture clue");
				JingleData.JingleDataInstance.PictureClue(Globals.SAVEDPROGRESS.PresentLesson);
			}
		}
		
		// Virtual Keyboard Stuff
		if(!FullKeyboard.FullKeyboardInstance.IsActive || m_keyboarddisabled)
		{
			return;
		}
		
		// One touch is swallowed when m_ignoretouch is set.
		if(m_ignoretouch)
		{
			m_ignoretouch = false;
			return;
		}
		
		FullKeyboard.KeyType type;
		char inputkey;
		
		inputkey = GetKeyboardValue(pos,out type);
		
		// '?' with the Standard type means nothing was hit. Backspace and Enter also return '?'
		// but carry their own key type.
		if(inputkey!='?' || type!=FullKeyboard.KeyType.Standard)
		{
			if(type == FullKeyboard.KeyType.Enter)
			{
				// Engage in keyboard input mode based on m_gamescreen.
				switch(m_gamescreen)
				{
					case GameScreens.Start_NoUsers:
						// Has to have at least one char.
						if(m_keybindex > 0)
						{
							FullKeyboard.FullKeyboardInstance.HighlightKey(rectforkeyboard,type);
							
							// The first user becomes user 0, and the name is the whole stored name
							// list.
							Globals.SAVEDSTATE.NumUsers = 1;
							Globals.SAVEDSTATE.CurrentUser = 0;
							Globals.SAVEDSTATE.UserNames = ExtractUserString();
							Globals.SaveState();
						
							StartCoroutine(NoKeyboardWait(true));
						}
						break;
					case GameScreens.Start_AddUser:
						// Has to have at least one char.
						if(m_keybindex > 0)
						{
							FullKeyboard.FullKeyboardInstance.HighlightKey(rectforkeyboard,type);
							
							if(CheckUniqueName(false))
							{
								ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
								ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
								
								Globals.SAVEDSTATE.NumUsers++;
								// Names are stored as one string joined by '+'. CheckUniqueName
								// and the user-name lookups split it on '+'.
								Globals.SAVEDSTATE.UserNames = Globals.SAVEDSTATE.UserNames+"+"+ExtractUserString();
								SwitchToNewUser();
								
								StartCoroutine(NoKeyboardWait(true));
								EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.MAIN_MENU.ToString(), 
				                                    Analytics.EventActions.SHOW_STATISTICS.ToString(), 
				                                         	"# OF USERS: "+Globals.SAVEDSTATE.NumUsers+" ("+Globals.GetCurrentUserName()+")", 
				                                         		Analytics.Instance.LogTimeStamp());
							}
						}
						break;
					case GameScreens.EditUser:
						// Has to have at least one char.
						if(m_keybindex > 0)
						{
							FullKeyboard.FullKeyboardInstance.HighlightKey(rectforkeyboard,type);
							
							if(CheckUniqueName(true))
							{
								ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
								ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
								EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.MAIN_MENU.ToString(), 
				                                    Analytics.EventActions.EDIT_USER.ToString(), 
				                                         	"# OF USERS: "+Globals.SAVEDSTATE.NumUsers+" OLD: "+Globals.GetCurrentUserName()+" NEW:"+ExtractUserString(), 
				                                         		Analytics.Instance.LogTimeStamp());
								Globals.UpdateUserName(ExtractUserString());
								Globals.SaveState();
							
								StartCoroutine(NoKeyboardWait(false));
							}
						}
						break;
				}
			}
			// Because these are special, double touch rule does not have to apply.
			else if(type == FullKeyboard.KeyType.Backspace)
			{
				// Performs the traditional backspace logic of deleting the previous character before
				// the cursor.
				if(DoKeyboardBackspace())
				{
					FullKeyboard.FullKeyboardInstance.HighlightKey(rectforkeyboard,type);
				}
			}
			else if(DoKeyboardInput(inputkey))
			{
				FullKeyboard.FullKeyboardInstance.HighlightKey(rectforkeyboard,type);
				
				FullKeyboard.FullKeyboardInstance.TypeText.renderer.material.color = new Color(1,1,1,1);
				FullKeyboard.FullKeyboardInstance.TypeText.transform.localPosition = new Vector3(0,0,0);
				FullKeyboard.FullKeyboardInstance.TypeText.transform.localScale = new Vector3(1,1,1);
			}
		}
	}
	
	//--------------------------------------------------------------------
	// Simple measure to verify user does not already have that user's name (case insensitive).
	private bool CheckUniqueName(bool editname)
	{
		bool ok = true;
		
		string tempusername = ExtractUserString();
		string[] holder = Globals.SAVEDSTATE.UserNames.Split('+');
		for(int i=0;i<holder.Length;i++)
		{
			// Check the usernames against each other in case-insensitive way.
			if(holder[i].ToUpper().Equals(tempusername))
			{
				// Will happen whenever you fall into editname and are not theuser you re-enter
				// and also when you fall into non-edit name (adding new user)
				if(!editname || i != Globals.SAVEDSTATE.CurrentUser)
				{
					StartCoroutine(DoErrorPopup(ErrorPopup.ErrorPopupTypes.DUPLICATENAME));
					
					return false;
				}
			}
		}
		return true;
	}
	
	//--------------------------------------------------------------------
	// this function provides the red popups that cover the entire screen
	public IEnumerator DoErrorPopup(ErrorPopup.ErrorPopupTypes errortype)
	{
		yield return new WaitForSeconds(0.25f);
		GameObject ErrorPopup = Instantiate(ErrorPopupPrefab, new Vector3(0,3,-50),transform.rotation) as GameObject;
		global::ErrorPopup PopupScript = ErrorPopup.GetComponent("ErrorPopup")as global::ErrorPopup;
		PopupScript.ConfigurePopup(errortype);
		m_inerrorpopup = true;

		AllowButtons = true;
	}
	
	//--------------------------------------------------------------------
	
	// buy 2-10
	private IEnumerator BeginPurchaseSequence(bool dobuyout)
	{
		yield return new WaitForSeconds(0.75f);
		
		JingleData.JingleDataInstance.RemovePurchasingInterfaces(true);
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			StartCoroutine(DoErrorPopup(ErrorPopup.ErrorPopupTypes.NOINTERNET));
		}
		else
		{
			StartCoroutine(JingleData.JingleDataInstance.BringUpClock());
			PurchaseHandler.PurchaseHandlerInstance.DoPurchase(dobuyout, false);
		}
	}

	// Buy Deal
	private IEnumerator BeginDealPurchaseSequence()
	{
		yield return new WaitForSeconds(ButtonHeightDiff);
		
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			StartCoroutine(DoErrorPopup(ErrorPopup.ErrorPopupTypes.NOINTERNET));
			m_NoProgressButtons = false;
		}
		else
		{
			StartCoroutine(JingleData.JingleDataInstance.BringUpClock());
			PurchaseHandler.PurchaseHandlerInstance.DoPurchase(true, true);
		}
	}
	
	//--------------------------------------------------------------------
	private IEnumerator LaunchEditUserScreen()
	{
		yield return new WaitForSeconds(0.5f);
		UserDetails.UserDetailsInstance.ClearUserDetails();
		InitializeScreen(GameScreens.EditUser);
	}
	
	//--------------------------------------------------------------------

	// Asks if you're sure you want to delete this user.
	private IEnumerator LaunchDeleteUser()
	{
		InPopup = true;
		yield return new WaitForSeconds(0.25f);
		GameObject DeleteConfirmPopup = Instantiate(ConfirmationPopupPrefab, new Vector3(0,3,-50),transform.rotation) as GameObject;
		ConfirmationPopup PopupScript = DeleteConfirmPopup.GetComponent("ConfirmationPopup")as ConfirmationPopup;
		PopupScript.ConfigurePopup(ConfirmationPopup.PopupTypes.DELETEUSER);
	}
	//--------------------------------------------------------------------
	
	private IEnumerator LaunchWantToGift()
	{
		InPopup = true;
		yield return new WaitForSeconds(0.25f);
		GameObject GiftNoGiftPopup = Instantiate(ConfirmationPopupPrefab, new Vector3(0,3,-50),transform.rotation) as GameObject;
		ConfirmationPopup PopupScript = GiftNoGiftPopup.GetComponent("ConfirmationPopup")as ConfirmationPopup;
		PopupScript.ConfigurePopup(ConfirmationPopup.PopupTypes.GIFTNOGIFT);
	}

	/// <summary>
	/// Shows the rate popup only if a rate URL is known and the device is online. The deals version
	/// waits for product prices: it polls every frame until GotProductData is set, holding
	/// NoProgressButtons meanwhile. If either price is empty, no popup is shown and InPopup is
	/// cleared again.
	/// </summary>
	public IEnumerator LaunchRateApp(bool GiveDeals)
	{
		print("GameScreen: " + GameScreen.ToString());
		print("Globals.RateAppURL: "+Globals.RateAppURL);
		
		// An empty URL means no store page is known, so no popup is offered.
		if(Globals.RateAppURL != string.Empty && Application.internetReachability != NetworkReachability.NotReachable)
		{
			InPopup = true;
			
			GameObject RateAppPopup;
			
			if(GiveDeals)
			{
				// don't offer lesson deals without a purchasing service
				if( Build.ANDROIDTYPE == Build.AndroidType.Google && 
					PurchaseHandler.PurchaseHandlerInstance.GooglePlayBilling == false)
				{
					Debug.LogError("Skip rate app deal because no purchasing service");
					InPopup = false;
				}
				else
				{
					m_NoProgressButtons = true;
					yield return new WaitForSeconds(0.25f);
					StartCoroutine(JingleData.JingleDataInstance.BringUpClock());
					// Ensures the pricing is available
					PurchaseHandler.PurchaseHandlerInstance.GetDealPrices("com.galnevo.happymath.lessons2.10+com.galnevo.happymath.lessons2.10.deal");
					while(PurchaseHandler.PurchaseHandlerInstance.GotProductData == false)
					{
						yield return 0;
					}
					m_NoProgressButtons = false;
					if(PurchaseHandler.PurchaseHandlerInstance.DealPurchaseAmount != string.Empty
						&& PurchaseHandler.PurchaseHandlerInstance.RegularPurchaseAmount != string.Empty)
					{
						RateAppPopup = Instantiate(RateAppDealsPopupPrefab, new Vector3(0,3,-50),transform.rotation) as GameObject;
						ConfirmationPopup PopupScript = RateAppPopup.GetComponent("ConfirmationPopup")as ConfirmationPopup;
						PopupScript.ConfigurePopup(ConfirmationPopup.PopupTypes.RATEAPPDEALS);
					}
					else
					{
						print("GameControl - did not get prices");
						InPopup = false;
					}
				}
			}
			else
			{
				yield return new WaitForSeconds(0.25f);
				RateAppPopup = Instantiate(RateAppPopupPrefab, new Vector3(0,3,-50), transform.rotation) as GameObject;
				ConfirmationPopup PopupScript = RateAppPopup.GetComponent("ConfirmationPopup")as ConfirmationPopup;
				PopupScript.ConfigurePopup(ConfirmationPopup.PopupTypes.RATEAPP);
			}
		}
		
	}
	
	//--------------------------------------------------------------------

	private IEnumerator WaitThenMoveToBasics(GameScreens myGameScreen)
	{
		yield return new WaitForSeconds(1.0f);
		InitializeScreen(myGameScreen);
		base.StartCoroutine(JingleData.JingleDataInstance.StartBasics());
	}
	
	private IEnumerator WaitThenQuitButtonLeaves()
	{
		yield return new WaitForSeconds(0.75f);
		QuitQuestionButtonLeaves();
	}
	
	//--------------------------------------------------------------------

	private IEnumerator FinalizeDeletion()
	{
		yield return new WaitForSeconds(0.25f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject DeletePopup = GameObject.Find("DeleteConfirmPopup");
		DeletePopup.animation.Play("PurchaseInterfaceShrink");
		yield return new WaitForSeconds(0.5f);
		
		EasyAnalytics.Instance.sendEventWith(	Analytics.EventCategories.MAIN_MENU.ToString(), 
				                             	Analytics.EventActions.DELETE_USER.ToString(), 
				                                "# OF USERS: "+(Globals.SAVEDSTATE.NumUsers-1)+" ("+Globals.GetCurrentUserName()+")", 
				                               		Analytics.Instance.LogTimeStamp());
		
		RemoveButtons(-1);
		UserDetails.UserDetailsInstance.ClearUserDetails();
		UserDetails.UserDetailsInstance.AllowBackClick = true;
		
		DeleteCurrentUser();
		
		if(Globals.SAVEDSTATE.NumUsers == 0)
		{
			InitializeScreen(GameScreens.Start_NoUsers);
		}
		else
		{
			GotoWelcomeScreen();
		}
	}
	
	//--------------------------------------------------------------------
	// Asks if you're sure you want to clear this stored quiz time.
	private IEnumerator LaunchClearQuizTime()
	{
		InPopup = true;
		yield return new WaitForSeconds(0.25f);
		GameObject ClearQuizConfirmPopup = Instantiate(ConfirmationPopupPrefab, new Vector3(0,3,-50),transform.rotation) as GameObject;
		ConfirmationPopup PopupScript = ClearQuizConfirmPopup.GetComponent("ConfirmationPopup")as ConfirmationPopup;
		PopupScript.ConfigurePopup(ConfirmationPopup.PopupTypes.CLEARQUIZTIME);
	}
	//--------------------------------------------------------------------
	
	private IEnumerator FinalizeClearQuizTime()
	{
		EasyAnalytics.Instance.sendEventWith(	Analytics.EventCategories.MAIN_MENU.ToString(), 
				                             	Analytics.EventActions.CLEAR_QUIZ_TIMES.ToString(), 
				                                "# OF USERS: "+(Globals.SAVEDSTATE.NumUsers)+" ("+Globals.GetCurrentUserName()+")", 
				                               		Analytics.Instance.LogTimeStamp());
		yield return new WaitForSeconds(0.25f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject ClearQuizPopup = GameObject.Find("ClearQuizConfirmPopup");
		ClearQuizPopup.animation.Play("PurchaseInterfaceShrink");
		yield return new WaitForSeconds(0.5f);
		
		UserDetails.UserDetailsInstance.ClearBestQuizTime();
		UserDetails.UserDetailsInstance.AllowBackClick = true;
	}
	
	//--------------------------------------------------------------------

	private IEnumerator CancelDeletion()
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject DeletePopup = GameObject.Find("DeleteConfirmPopup");
		DeletePopup.animation.Play("PurchaseInterfaceShrink");
		yield return new WaitForSeconds(0.5f);
		UserDetails.UserDetailsInstance.AllowBackClick = true;
		if(Globals.SAVEDPROGRESS.BestQuizTime != 5000)
		{
			UserDetails.UserDetailsInstance.AllowClearQuizTime = true;
		}
	}
	private IEnumerator CancelGiveGift()
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject GiftPopup = GameObject.Find("GiftNoGiftPopup");
		GiftPopup.animation.Play("PurchaseInterfaceShrink");
	}
	
	//--------------------------------------------------------------------

	private IEnumerator CancelClearQuiz()
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject ClearQuizPopup = GameObject.Find("ClearQuizConfirmPopup");
		ClearQuizPopup.animation.Play("PurchaseInterfaceShrink");
		yield return new WaitForSeconds(0.5f);
		UserDetails.UserDetailsInstance.AllowClearQuizTime = true;
		UserDetails.UserDetailsInstance.AllowBackClick = true;
	}
	

	//--------------------------------------------------------------------
	
	private IEnumerator ConfirmSync()
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject SyncPopup = GameObject.Find("SyncPopup");
		SyncPopup.animation.Play("PurchaseInterfaceShrink");
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			StartCoroutine (DoErrorPopup (ErrorPopup.ErrorPopupTypes.NOINTERNET));
		} else {
			StartCoroutine (JingleData.JingleDataInstance.BringUpClock ());
			PurchaseHandler.PurchaseHandlerInstance.RestorePurchases();
		}
	}
	
	private IEnumerator CancelSync()
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject SyncPopup = GameObject.Find("SyncPopup");
		SyncPopup.animation.Play("PurchaseInterfaceShrink");
		InitializeScreen(GameScreens.LessonSelect);
	}
	//--------------------------------------------------------------------
	private IEnumerator ConfirmRateApp(RateAppReasons myReason)
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject RateAppPopup = GameObject.Find("RateAppPopup");
		RateAppPopup.animation.Play("PurchaseInterfaceShrink");
		StartCoroutine(WaitThenLaunchRateWindow(myReason));
	}
	
	public enum RateAppReasons
    {
       FOR_FREELESSON2 = 0,
       FOR_2THROUGH10DEAL,
	   JUST_RATE,
       NUM_RATEAPPREASONS
    };

	//--------------------------------------------------------------------

	private IEnumerator WaitThenLaunchRateWindow(RateAppReasons Reason)
	{
		m_NoProgressButtons = true;
		
		yield return new WaitForSeconds(0.5f);
		
		Application.OpenURL(Globals.RateAppURL);
		
		// just giving a giant buffer
		yield return new WaitForSeconds(0.5f);
		print("(dev) continuing with WaitThenLaunchRateWindow");
		
		m_NoProgressButtons = false;
		
		switch(Reason)
		{
			
			case RateAppReasons.FOR_FREELESSON2:
			
				if(Globals.SAVEDSTATE.OwnLesson == 0)
				{
					ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS,
					        (int)ChannelManager.GameSounds.lockicon_unlock);
					Globals.SAVEDSTATE.OwnLesson++;
					Globals.SaveOwnLesson();
				}
				Globals.SAVEDSTATE.RatedApp = true;
				Globals.SaveState();
			
				break;
			
			case RateAppReasons.FOR_2THROUGH10DEAL:
			
				// The deal purchase is offered only while no extra lesson is owned.
				// NoProgressButtons stays set until the purchase path clears it, or until the
				// no-internet branch does.
				if(Globals.SAVEDSTATE.OwnLesson == 0)
				{
					print("ok to try to buy lessons 2 - 10 for the deal");
					
					m_NoProgressButtons = true;
					StartCoroutine(BeginDealPurchaseSequence());
				}
				break;
			
			case RateAppReasons.JUST_RATE:
			{
				Globals.SAVEDSTATE.RatedApp = true;
				Globals.SaveState();
				break;
			}	
		}
	}
	
	private IEnumerator CancelRateApp()
	{
		yield return new WaitForSeconds(0.5f);
		Dimmer.DimmerInstance.TurnOffDimmer();
		
		GameObject RateAppPopup = GameObject.Find("RateAppPopup");
		RateAppPopup.animation.Play("PurchaseInterfaceShrink");
	}
	
	//--------------------------------------------------------------------

	public IEnumerator RetrieveRateAppURL()
	{
		print("RETRIEVING ASSET BUNDLE "+Time.time);
		
		using (WWW www = new WWW(BundleURL_Android))
		{
			yield return www;
			if (www.error != null)
			{
				print("ASSETBUNDLE ERROR");
			}
			else
			{
				bool foundException = false;
				try
				{
					AssetBundle bundle = www.assetBundle;
					if (AssetName == string.Empty)
					{
						print("ASSETNAME IS BLANK");
						Instantiate(bundle.mainAsset);
					}
					else
					{
						print("ASSETNAME: "+AssetName);
						Instantiate(bundle.Load(AssetName));
					}
				}
				catch (System.Exception e)
				{
					Debug.LogError("Problem saving user file: " + e.Message);
				}
				print("ASSET BUNDLE DONE");
			}
		}
		
		// Reads the settings out of the loaded asset
		GameObject myRateAppURL = GameObject.Find("RateAppURL");
		if(myRateAppURL != null)
		{
			print("FOUND ASSET BUNDLE!: "+BundleURL_Android);
			RateAppURL myScript = myRateAppURL.GetComponent("RateAppURL")as RateAppURL;
			Globals.SimpleReviewThreshold = myScript.simpleReviewThreshold;
			print("ASSET BUNDLE VALUE | SimpleReviewThreshold: "+Globals.SimpleReviewThreshold);
			Globals.enableRateAppDeals = myScript.EnableRateAppDeals;
			print("ASSET BUNDLE VALUE | EnableRateAppDeals: "+Globals.enableRateAppDeals);
			Globals.enableAds = myScript.EnableAds;
			print("ASSET BUNDLE VALUE | EnableAds: "+Globals.enableAds);

			Globals.TellTeacherMaxImpressions = myScript.TellTeacherMaxImpressions;
			Globals.TellTeacherShowEvery =  myScript.TellTeacherShowEvery;
			Globals.TellTeacherShowEvery2 = myScript.TellTeacherShowEvery2;
			Globals.GiveGiftShowEvery = myScript.GiveGiftShowEvery;
			Globals.FullVersionShowEvery = myScript.FullVersionShowEvery;
			Destroy(myRateAppURL);
		}
		else
		{
			print("COULD NOT FIND IT: "+BundleURL_Android);
		}
		print("RateAppURL: "+Globals.RateAppURL+"  SimpleReviewThreshold: "+Globals.SimpleReviewThreshold);
	}

	/// <summary>
	/// Only Amazon and Google builds set a URL; on other builds RateAppURL keeps its current value.
	/// </summary>
	public void SetAndroidRateAppURL()
	{
		// If we're on Android, we will use the proper Android URL protocol
		if(Build.ANDROIDTYPE == Build.AndroidType.Amazon)
		{
			Globals.RateAppURL = "http://www.amazon.com/gp/mas/dl/android?p=" + JavaBridge.getPackageName();
		}
		else if( Build.ANDROIDTYPE == Build.AndroidType.Google)
		{
			Globals.RateAppURL = "market://details?id=" + JavaBridge.getPackageName();
		}

	}
	
	//--------------------------------------------------------------------

	private IEnumerator PauseThenCallQuit()
	{
		yield return new WaitForSeconds(1.5f);
		Application.Quit();
	}
	
	//--------------------------------------------------------------------
	
	private IEnumerator QuitQuiz(RaycastHit myHit)
	{
		m_abortquiz = true;
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = false;
		myHit.collider.SendMessage("ClickHighlight");
		
		Channel Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume"); 
		yield return new WaitForSeconds(0.75f);
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		ReviewSession.ReviewSessionInstance.NumberCompleteText.animation.Play("NumberCompleteFadeOut");
		ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
		LargeNumbers.LargeNumbersInstance.FadeOutQuestion();
		EndQuizTimer();
		ReviewSession.ReviewSessionInstance.ResetReview();
		// Index 20 is ProgButtons.BackQuiz. Passing true destroys the buttons instead of animating
		// them.
		DoProgressButtonPress(20,true);
		while(Ch.audio.volume > 0)
		{
			yield return new WaitForSeconds(ButtonHeightDiff);
		}
		Ch.audio.Stop();
		Ch.audio.volume = 1;
	}
	
	private IEnumerator QuitReview(RaycastHit myHit)
	{
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = false;
		myHit.collider.SendMessage("ClickHighlight");
		
		FullKeyboard.FullKeyboardInstance.ClueJingleActive = false;
		FullKeyboard.FullKeyboardInstance.CluePictureActive = false;
		FullKeyboard.FullKeyboardInstance.ClueJingleButtonFlyOff();
		FullKeyboard.FullKeyboardInstance.CluePictureButtonFlyOff();
		JingleData.JingleDataInstance.CardPic.renderer.enabled = false;
		
		
		Channel Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume"); 
		yield return new WaitForSeconds(0.75f);
		
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		ReviewSession.ReviewSessionInstance.NumberCompleteText.animation.Play("NumberCompleteFadeOut");
		ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
		LargeNumbers.LargeNumbersInstance.FadeOutQuestion();
		
		ReviewSession.ReviewSessionInstance.ResetReview();	// resets counters, stops music, turns off ticker and incidental end of review hooks
		// Index 9 is ProgButtons.QuitReview.
		DoProgressButtonPress(9,true);
		while(Ch.audio.volume > 0)
		{
			yield return new WaitForSeconds(ButtonHeightDiff);
		}
		Ch.audio.Stop();
		Ch.audio.volume = 1;

		// restart mainsoundtrack for home screen - main audio channel off for review session
		if (!MusicController.MusicControllerInstance.MusicIsOn)
		{
			MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		}
		
	}
	
	//--------------------------------------------------------------------
	

	public void QuitQuestionButtonLeaves()
	{
		ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
		ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
	}
	
	//--------------------------------------------------------------------

	private IEnumerator QuitQuestion(RaycastHit myHit)
	{
		JingleData.JingleDataInstance.m_questionactive = false;
		JingleData.JingleDataInstance.StopAllCoroutines();
		LargeNumbers.LargeNumbersInstance.StopAllCoroutines();
		
		// Cancel Spinning
		iTween.Stop(LargeNumbers.LargeNumbersInstance.GroupOffset);
		
		JingleData.JingleDataInstance.QuestionWasQuit = true;
		
		LargeNumbers.LargeNumbersInstance.FadeOutQuestion();
		LargeNumbers.LargeNumbersInstance.FadeOutAnswer();
		LargeNumbers.LargeNumbersInstance.CardPicColor.renderer.enabled = false;
		
		myHit.collider.SendMessage("ClickHighlight");
		Channel Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume"); 
		if(FullKeyboard.FullKeyboardInstance.KeyboardIsUp)
		{
			FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(true);
		}
		yield return new WaitForSeconds(0.75f);
		
		JingleData.JingleDataInstance.ClearScreen();
		JingleData.JingleDataInstance.ResetLessonGraphics();
		ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
		InitializeScreen(GameScreens.LessonSelect);
		
		while(Ch.audio.volume > 0)
		{
			yield return new WaitForSeconds(ButtonHeightDiff);
		}
		Ch.audio.Stop();
		Ch.audio.volume = 1;
		if (!MusicController.MusicControllerInstance.MusicIsOn)
		{
			MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		}
		JingleData.JingleDataInstance.QuestionWasQuit = false;
	}

	//--------------------------------------------------------------------

	private IEnumerator NoKeyboardWait(bool ToIntro)
	{
		m_keyboarddisabled = true;
		yield return new WaitForSeconds(1.5f);
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(true);
		TopTitle.TopTitleInstance.FadeOutTitle();
		
		if(ToIntro)
		{
			m_BasicsFromExtras = false;			// checks to leave to lesson select after complete or try again
			InitializeScreen(GameScreens.Basics_WhatIsMult);
			StartCoroutine(JingleData.JingleDataInstance.StartBasics());
		}
		else if(GameScreen == GameScreens.EditUser)
		{
			TopTitle.TopTitleInstance.TitleEntries[2] = Globals.GetCurrentUserName();
			TopTitle.TopTitleInstance.SetTitle(2,0);
			
			// Generate the user details object.
			InitializeScreen(GameScreens.UserDetails);
			StartCoroutine(UserDetails.UserDetailsInstance.UserDetailsInit());
		}
		else
		{
			GotoWelcomeScreen();
		}
		m_keyboarddisabled = false;
	}
	
	//--------------------------------------------------------------------

	private IEnumerator PickItem(GameObject Item, int subquestion)
	{
		if(JingleData.JingleDataInstance.CanSetLessonandQuestion(
			LessonSelect.LessonSelectInstance.CurrLessonPage-1,
			subquestion))
		{
			if(LessonSelect.LessonSelectInstance.CurrLessonPage-1 < Globals.SAVEDPROGRESS.CurrentLesson ||
				(LessonSelect.LessonSelectInstance.CurrLessonPage-1 == Globals.SAVEDPROGRESS.CurrentLesson && JingleData.JingleDataInstance.OnMandatoryQuiz()||
					LessonSelect.LessonSelectInstance.CurrLessonPage-1 == Globals.SAVEDPROGRESS.CurrentLesson && JingleData.JingleDataInstance.OnReview()))
			{
				// Highlight animation and sound.
				AllowButtons = false;
				Item.animation.Play("ListClickHighlight");
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS,((int)ChannelManager.GameSounds.button_click));
				
				// Wait it out.
				yield return new WaitForSeconds(0.75f);
				
				// These just get properly set and all is good!
				print("SET LESSON AND QUESTION! "+Time.time);
				JingleData.JingleDataInstance.SetLessonandQuestion(
					LessonSelect.LessonSelectInstance.CurrLessonPage-1,
					subquestion);
				
				AllowButtons = true;
				
				DoProgressButtonPress(13,true);
			}
		}
	}
	
	//--------------------------------------------------------------------
	
	// Perform the logic necessary to backspace on the numeric keyboard, or the string keyboard.
	private bool DoKeyboardBackspace()
	{
		// Can't backspace off of the beginning of the string.
		if(m_keybindex > 0)
		{
			m_keybindex--;
			DisplayKeys(true);
			if(FullKeyboard.FullKeyboardInstance.IsNumberKeyboard)
			{
				if(m_gamescreen == GameScreens.Review || m_gamescreen == GameScreens.Quiz)	// Only used during reviews
				{

					if(m_keybindex == 0)
					{
						JingleData.JingleDataInstance.BackspaceToNoKeys();
					}
				}
			}
			
			// It took.
			return true;
		}
		
		// It didn't take.
		return false;
	}
	
	//------------------------------------------------------------
	
	// Perform the logic to add a character to the keyboard buffer, or do nothing. 
	private bool DoKeyboardInput(char entry)
	{
		// if this is the first key, throw out the previous input
		if(m_clearPreviousInput)
		{
			m_clearPreviousInput = false;
			m_keybindex = 0;
		}
		
		// Do nothing if too many keys have already been pressed.
		if(m_keybindex >= MAXKEYBCHARS)
		{
			return false;
		}
		
		// special logic for the number pad
		if(FullKeyboard.FullKeyboardInstance.IsNumberKeyboard)
		{
			// only can enter in three number keys
			if(m_keybindex >= 3)
			{
				return false;
			}
			// Pretend we didn't get that last one since a zero was pressed alone as  the first value
			if(m_keybindex == 1)
			{
				if(keyboardbuffer[0] == '0')
				{
					return false;
				}
			}
			
			if(m_gamescreen == GameScreens.Review)
			{
				JingleData.JingleDataInstance.FadePictureReview();
			}
			// Each digit restarts the NUMKEYWAIT window. DidKeyWait reports false until NUMKEYWAIT
			// seconds pass with no new digit.
			m_oktocheck = false;
			m_numkeystarttime = Time.time;
		}
		else	// string keyboard input
		{
			if(entry == ' ') 
			{
				if(m_keybindex == 0)
				{
					return false;
				}
				else
				{
					if(keyboardbuffer[m_keybindex-1] == ' ') 
					{
						return false;
					}
				}
			}
		}
		// accepting the entry
		keyboardbuffer[m_keybindex] = entry;
		m_keybindex++;
		DisplayKeys(false);
		
		return true;
	}
	//--------------------------------------------------------------------
	
	public void ClearKeyBoard()
	{
		m_keybindex = 0;
		DisplayKeys(false);
	}
		
	//--------------------------------------------------------------------
	
	public void ClearKeyBoardBuffer()
	{
		m_keybindex = 0;
	}

	//--------------------------------------------------------------------
	
	public bool AnyKeys()
	{
		return (m_keybindex > 0);
	}
	
	//--------------------------------------------------------------------
	
	public void BringUpNumberKeyboard()
	{
		FullKeyboard.FullKeyboardInstance.InitializeKeyboard(true);
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = true;
		ClearKeyBoard();
	}
	
	//--------------------------------------------------------------------
	
	// This is only used during reviews for now.
	public int GetUserResponse()
	{
		if(m_keybindex > 0)
		{
			return (System.Convert.ToInt32(ExtractUserString()));
		}
		return -1;	// input error
	}

	//--------------------------------------------------------------------
	
	public bool DidKeyWait()
	{
		return m_oktocheck;
	}
	
	//--------------------------------------------------------------------
	
	// Updates the virtual keyboard on screen.
	private void DisplayKeys(bool isbackspace)
	{
		TextMesh mytext;
		
		mytext = UserInputKeyboard.GetComponent(typeof(TextMesh)) as TextMesh;
		mytext.text = ExtractUserString();
		
		if(FullKeyboard.FullKeyboardInstance.IsNumberKeyboard && !isbackspace)
		{
			// Enter animation.
			LargeNumbers.LargeNumbersInstance.DoNumberKeyAnimation();
		}
	}
	
	//--------------------------------------------------------------------
	
	// Captures what has been entered in terms of response to the game's input.
	private string ExtractUserString()
	{
		// Only the first m_keybindex characters count. The rest of the buffer holds stale
		// characters ('x' at start).
		string copy = string.Empty;
		if(m_keybindex > 0)
		{
			string fullstring = new string(keyboardbuffer);
			copy = fullstring.Substring(0, m_keybindex);
		}
		return copy;
	}
	
	//--------------------------------------------------------------------
	
	// Puts a string (like the user's name) into the keyboard buffer.
	private void SetKeyBoard(string name)
	{
		ClearKeyBoardBuffer();
		
		for(int i=0;i<name.Length;i++)
		{
			keyboardbuffer[i] = name[i];
			m_keybindex++;
		}

		DisplayKeys(false);
	}
	
	//--------------------------------------------------------------------
	
	// Hit tests the virtual keyboard and returns the key that was touched.
	private char GetKeyboardValue(Vector2 pos, out FullKeyboard.KeyType ktype)
	{
		ktype = FullKeyboard.KeyType.Standard;
		float buttonsize = FullKeyboard.FullKeyboardInstance.ButtonsizeNumbers;
		if(!FullKeyboard.FullKeyboardInstance.IsNumberKeyboard)
		{
			buttonsize = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
		}
		
		// Calculate if the position is even within reasonable distance of the keyboard...
		if(pos.x < FullKeyboard.FullKeyboardInstance.BorderPixels ||
			pos.x > FullKeyboard.FullKeyboardInstance.BorderPixels+FullKeyboard.FullKeyboardInstance.FullWidth)
		{
			return '?';
		}
		
		float maxKeyboardBottom =
			FullKeyboard.FullKeyboardInstance.BorderPixels+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
		// for checking the bottom row of keys: backspace, space, enter
		if(pos.y < FullKeyboard.FullKeyboardInstance.BorderPixels)
		{
			return '?';
		}
		
		// If this is a string based keyboard, and this is the bottom row: backspace or enter
		if(pos.y < maxKeyboardBottom && !FullKeyboard.FullKeyboardInstance.IsNumberKeyboard)
		{
			float legBoneBottomLeftLimit = FullKeyboard.FullKeyboardInstance.BorderPixels+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters/2+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters*2;
			
			if(pos.x > FullKeyboard.FullKeyboardInstance.BorderPixels+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters/2 &&
				pos.x < legBoneBottomLeftLimit)
			{
				ktype = FullKeyboard.KeyType.Backspace;
				
				// Just some temp values to 'Highlight' the three longer keys.
				rectforkeyboard.x = FullKeyboard.FullKeyboardInstance.BorderPixels+
					FullKeyboard.FullKeyboardInstance.ButtonsizeLetters/2;
				rectforkeyboard.y = FullKeyboard.FullKeyboardInstance.BorderPixels;
				rectforkeyboard.width = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters*2;
				rectforkeyboard.height = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
			}
			else if(pos.x < legBoneBottomLeftLimit+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters*4)
			{
				ktype = FullKeyboard.KeyType.Enter;
				
				// Just some temp values to 'Highlight' the three longer keys.
				rectforkeyboard.x = legBoneBottomLeftLimit;
				rectforkeyboard.y = FullKeyboard.FullKeyboardInstance.BorderPixels;
				rectforkeyboard.width = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters*4;
				rectforkeyboard.height = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
			}
			
			// The key type tells the caller what was hit.
			return '?';
		}
		
		// Hit testing for the number keyboard.
		if(FullKeyboard.FullKeyboardInstance.IsNumberKeyboard)
		{
			// The numbers' formulation is a bit simpler.
			int xpoint = (int)((pos.x-FullKeyboard.FullKeyboardInstance.BorderPixels)/buttonsize);
			int ypoint = (int)((pos.y-FullKeyboard.FullKeyboardInstance.BorderPixels)/buttonsize);
			
			rectforkeyboard.x = FullKeyboard.FullKeyboardInstance.BorderPixels+xpoint*buttonsize;
			rectforkeyboard.y = FullKeyboard.FullKeyboardInstance.BorderPixels+ypoint*buttonsize;
			rectforkeyboard.width = buttonsize;
			rectforkeyboard.height = buttonsize;
			
			// need the x value to be shifted by 1 if on the middle row so that the right number is
			// drawn
			if(ypoint == 1)
			{
				xpoint++;
			}
			// 7 char values away from top row, but only if in top row
			else if(ypoint == 0)
			{
				// The top digit row starts at 7: keys 0 to 2 give 7, 8 and 9, the fourth key (10)
				// gives 0, and anything further is the double-width backspace.
				xpoint += 7;
				if(xpoint >= 11)
				{
					ktype = FullKeyboard.KeyType.Backspace;
					
					// Just some temp values to 'Highlight' the backspace key.
					rectforkeyboard.x = FullKeyboard.FullKeyboardInstance.BorderPixels+4*buttonsize;
					rectforkeyboard.width = buttonsize*2;
					rectforkeyboard.height = buttonsize;
					
					return '?';
				}
				else if(xpoint == 10)
				{
					xpoint = 0;
				}
			}
			else
			{
				return '?';
			}
			// ascii numbers offset
			xpoint += 48;
			
			return ((char)xpoint);
		}
		
		// The calculations for the basic string format are a good bit harder, because
		// they're arranged like an actual QWERTY keyboard.
		int xpointer = (int)((pos.x-FullKeyboard.FullKeyboardInstance.BorderPixels)/buttonsize);
		int ypointer = (int)((pos.y-maxKeyboardBottom)/buttonsize);
		
		// Hit testing for the space bar.
		if(ypointer <= 2)
		{
			float minspacepos = FullKeyboard.FullKeyboardInstance.BorderPixels+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters/2;
			
			if(pos.x < minspacepos || pos.x > minspacepos+
				FullKeyboard.FullKeyboardInstance.ButtonsizeLetters*6)
			{
				return '?';
			}
			
			if(ypointer == 0)
			{
				rectforkeyboard.x = minspacepos;
				rectforkeyboard.y = maxKeyboardBottom+ypointer*buttonsize;
				rectforkeyboard.width = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters*6;
				rectforkeyboard.height = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
				
				ktype = FullKeyboard.KeyType.Space;
				return ' ';
			}
			else
			{
				xpointer = (int)((pos.x-minspacepos)/buttonsize);
			}
			
			rectforkeyboard.x = minspacepos+xpointer*buttonsize;
			rectforkeyboard.y = maxKeyboardBottom+ypointer*buttonsize;
			rectforkeyboard.width = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
			rectforkeyboard.height = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
		}
		else
		{
			rectforkeyboard.x = FullKeyboard.FullKeyboardInstance.BorderPixels+xpointer*buttonsize;
			rectforkeyboard.y = maxKeyboardBottom+ypointer*buttonsize;
			rectforkeyboard.width = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
			rectforkeyboard.height = FullKeyboard.FullKeyboardInstance.ButtonsizeLetters;
		}

		// Letter offsets of each row.
		switch(ypointer)
		{
			case 4:
				xpointer += 65;
				break;
			case 3:
				xpointer += 72;
				break;
			case 2:
				xpointer += 79;
				break;
			case 1:
				xpointer += 85;
				break;
			default:
				return '?';
		}
		
		// ASCII conversion.
		return ((char)xpointer);
	}
	
	private IEnumerator PlayItsQuizTimeAudio()
	{
		yield return new WaitForSeconds(2.0f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS,
		        (int)ChannelManager.GameSounds.itsquiztime);
	}

	private IEnumerator Play10CorrectAudio()
	{
		yield return new WaitForSeconds(6.0f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS,
		        (int)ChannelManager.GameSounds.TenCorrectInstructions);

	}
	
	public void TestForComplete()
	{
		// When all lessons are complete, the confetti and the star are shown.
		if(Globals.SAVEDPROGRESS.m_CurrentLesson == 100)
		{
			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = true;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = true;
			
			if(GameScreen == GameScreens.Start_Users && Welcome.WelcomeInstance != null && !Welcome.WelcomeInstance.HMStarGeo.renderer.enabled)
			{
				Welcome.WelcomeInstance.HMStarGeo.renderer.enabled = true;
				
				if(Welcome.WelcomeInstance.HMStarHolder != null)
				{
					StartCoroutine(CheckColorForComplete());
				}
			}
		}
		else
		{
			LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
			LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
			if(Welcome.WelcomeInstance != null && Welcome.WelcomeInstance.HMStarGeo.renderer.enabled)
			{
				// Played on layer 2 so that it overrides other animations on the star holder.
				Welcome.WelcomeInstance.HMStarHolder.animation["HappyMathStarFadeOut"].layer = 2;
				Welcome.WelcomeInstance.HMStarHolder.animation.Play("HappyMathStarFadeOut");
			}
		}
		
		
	}
	
	private IEnumerator CheckColorForComplete()
	{
		yield return new WaitForSeconds(0.2f);
		Welcome.WelcomeInstance.HMStarHolder.animation["HappyMathStarFadeIn"].layer = 2;
		Welcome.WelcomeInstance.HMStarHolder.animation.Play("HappyMathStarFadeIn");
	}

	private IEnumerator WaitThenRunSync()
	{
		yield return new WaitForSeconds(0.75f);
		RemoveButtons (-1);
		
		// Flow goes back into normal calculations.
		JingleData.JingleDataInstance.ClearLessonSelect();
		
		InitializeScreen(GameScreens.Sync);
	}
	private void HandleModeButton()
	{
		if(Globals.CanBeInFreeLearnMode())
		{
			ModeButton.SetActiveRecursively(true);
			ModeButtonControl.Instance.SetButtonText(Globals.SAVEDPROGRESS.FreeLearnMode);
		}
		else
		{
			ModeButton.SetActiveRecursively(false);
		}
	}
	
	//Used to handle device sleep, inactivity, and minimization
	void OnApplicationFocus(bool HasFocus)
	{
		print ("(dev) Focus change: "+HasFocus.ToString());
	}
	
	//--------------------------------------------------------------------
	// hardware back key message
	public void HardwareBackKeyPressed(string str)
	{
		if(GameScreen == GameScreens.Start_Users)
		{
			Application.Quit();
		}
	}
	
	//--------------------------------------------------------------------
	
	public GameScreens GameScreen
	{
		get
		{
			return m_gamescreen;
		}
		set
		{
			m_gamescreen = value;
		}
	}
	
	//--------------------------------------------------------------------

	private IEnumerator WaitThenToGiftLink()
	{
		yield return new WaitForSeconds(0.75f);
		
		StartCoroutine(CancelGiveGift());
		yield return new WaitForSeconds(0.75f);
		string URL = "https://buy.itunes.apple.com/WebObjects/MZFinance.woa/wa/giftSongsWizard?gift=1&salableAdamId=YOUR_APP_ID&productType=C&pricingParameter=STDQ";
		Application.OpenURL(URL);
	}
	
	//--------------------------------------------------------------------
	
	public bool ClearPreviousInput
	{
		get
		{
			return m_clearPreviousInput;
		}
		set
		{
			m_clearPreviousInput = value;
		}
	}
	
	public bool KeyboardDisabled
	{
		get
		{
			return m_keyboarddisabled;
		}
		set
		{
			m_keyboarddisabled = value;
		}
	}
	
	public bool FromQuestionBox
	{
		get
		{
			return m_fromquestionbox;
		}
	}
	
	public bool ReviewFromQuestionBox
	{
		get
		{
			return m_reviewfromquestionbox;
		}
	}
	
	public bool ReplayingLesson
	{
		get
		{
			return m_replayinglesson;
		}
	}
	
	public int ReviewHelpQuestions
	{
		get
		{
			return m_reviewhelpquestions;
		}
		set
		{
			m_reviewhelpquestions = value;
		}
	}
	
	public bool ForceFastLesson
	{
		get
		{
			return m_forcefastlesson;
		}
	}
	
	public bool DidLoopback
	{
		get
		{
			return m_didloopback;
		}
		set
		{
			m_didloopback = value;
		}
	}
	
	public bool QuizFromFlow
	{
		get
		{
			return m_quizfromflow;
		}
	}
	
	public bool BasicsFromExtras
	{
		get
		{
			return m_BasicsFromExtras;
		}
	}
	
	public bool TaskFailed
	{
		get
		{
			return m_taskfailed;
		}
		set
		{
			m_taskfailed = value;
		}
	}
	
	public SwitcherooStatusType SwitcherooStatus
	{
		get
		{
			return m_SwitcherooStatus;
		}
		set
		{
			m_SwitcherooStatus = value;
		}
	}

	/// <summary>
	/// Reads false whenever NoProgressButtons is set, whatever value was last assigned, so one flag
	/// blocks input during purchase and rate waits without changing the other.
	/// </summary>
	public bool AllowButtons
	{
		get
		{
			return m_AllowButtons && !m_NoProgressButtons;
		}
		set
		{
			m_AllowButtons = value;
		}
	}
	
	public bool NoProgressButtons
	{
		get
		{
			return m_NoProgressButtons;
		}
		set
		{
			m_NoProgressButtons = value;
		}
	}
	
	public bool InErrorPopup
	{
		get
		{
			return m_inerrorpopup;
		}
	}
}
