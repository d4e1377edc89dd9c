/*
 * Runs one review or quiz session. InitializeReview resets state and starts the StartSession and
 * quit-button coroutines. Once StartSession sets SessionStarted, Update checks hint requests every
 * frame, keeps a jingle looping on the main channel, and ends the session when CorrectCount
 * reaches NumberOfQuestions or TimedOut is set. IncrementReviewCounter advances the count and asks
 * JingleData for the next question, while ResetReview clears SessionStarted so Update goes idle
 * until the next InitializeReview. For quizzes, QuizLeadIn animates the stopwatch, picks a
 * difficulty, shows the stored best time and then starts the quiz.
 */
using UnityEngine;
using System.Collections;

public class ReviewSession : MonoBehaviour {

	public bool TestReview;
	public Welcome WelcomeScript;
	public float AnswerSize;
	public float AnswerYPos;
	public bool IsQuizSession;
	public bool SessionStarted;
	/// <summary>
	/// Answers counted so far in this session. StartSession zeroes it, and when it equals
	/// NumberOfQuestions, Update ends the session.
	/// </summary>
	[System.NonSerialized] public int CorrectCount;
	public bool ClickForAudioHint;
	/// <summary>
	/// Set by Update after ClickForAudioHint is consumed; it makes the review loop switch to the
	/// no-answer jingle part.
	/// </summary>
	[System.NonSerialized] 
	public bool AskedForAudioHint;
	public bool AskedForPictureHint;
	
	public bool TestCardPicToTrans;
	public bool TestCardPicBackFromTrans;
	public bool TestWrongAnswer;
	public bool TestCorrectAnswer;
	public bool TestSwitcheroo;
	public bool TestReviewFinale;
	public bool TestClearReview;
	public bool TestStopWatchTick;
	
	public GameObject CardPicColor;
	/// <summary>
	/// InitializeReview rescales and repositions this holder from CardPicScale and CardPicY at the
	/// start of every session.
	/// </summary>
	public GameObject CardPicHolder;
	public float CardPicY;
	public float CardPicScale;

	public GameObject NumberCompleteText;
	
	public int NumberOfQuestions;
	public GameObject StarEmitterPrefab;
	
	public GameObject LessonCompleteText;
	public GameObject LessonCompleteHolder;
	public GameObject SummaryPicRootNode;
	public float LessonCompleteNodeHeight = 10f;
	public GameObject StopWatchRoot;
	public GameObject StopWatchBase;
	public GameObject StopWatchNeedle;
	public GameObject StopWatchNeedlePivot;
	public GameObject StopWatchHSNeedle;
	public GameObject StopWatchHSNeedlePivot;
	public GameObject StopWatchLeftButton;
	public GameObject StopWatchRightButton;
	public GameObject BestTimeAmount;
	public GameObject BestTimeWords;
	public GameObject BestTimeBar;
	public GameObject BestTimeSecondsWord;
	public GameObject DifficultyHeader;
	public GameObject DifficultyBar;
	public GameObject StarCasing;
	public GameObject[] DifficultyStars;
	public GameObject DifficultyStarsHeader;
	public GameObject FingerPointer;
	public GameObject ClueFingerLeft;
	public GameObject ClueFingerRight;
	
	public float QuizGoldTime;
	public float QuizSilverTime;
	public float QuizBronzeTime;
	
	[System.NonSerialized] 
	public bool MedalIsUp;
	[System.NonSerialized] 
	public bool AllowQuitClick;
	public GameObject myQuizQuitIcon;
	
	[System.NonSerialized] 
	public int myLeftNumber;
	[System.NonSerialized] 
	public int myRightNumber;

	[System.NonSerialized] 
	public bool IsReviewType;
	[System.NonSerialized] 
	public bool PictureShowing;
	[System.NonSerialized] 
	public bool PictureFaded;
	[System.NonSerialized] 
	public bool ReviewComplete;

	[System.NonSerialized] 
	public float CurrentQuizTime;
	[System.NonSerialized] 
	public float TempBestTime;
	[System.NonSerialized] 
	public bool TimedOut;
	
	private Channel Ch;

	[System.NonSerialized] 
	public int SetDifficulty;

	private bool m_fromhelpreview;
	
	/// <summary>
	/// Set in Awake, so the last instance to wake is the one every other script reaches, for
	/// example StopWatch.
	/// </summary>
	public static ReviewSession ReviewSessionInstance; 
	
	void Awake() {
		ReviewSessionInstance = this;
	}
	
	void Start () {	
		// Animation.Play stops clips on the same layer, so the pulse and the fades sit on separate
		// layers to run together.
		LessonCompleteText.animation["LargeAnswerPulse"].layer = 2;
		LessonCompleteText.animation["LargeAnswerFadeIn"].layer = 3;
		LessonCompleteText.animation["LargeAnswerFadeOut"].layer = 3;
		StopWatchRoot.animation["QuizBestTimeFadeIn"].layer = 2;
		StopWatchRoot.animation["QuizBestTimeFadeOut"].layer = 2;
		StopWatchRoot.animation["QuizDifficultyFadeOut"].layer = 3;
	}
	
	void Update () {
		
		// Idle until StartSession finishes its volume fade-in, and again after ResetReview.
		if(!SessionStarted) return;

		// PictureShowing makes the picture hint play once per session; ResetReview clears it.
		if(!PictureShowing) {
			if (AskedForPictureHint) {
				PictureShowing = true;
				// The clip that scales straight to transparent is chosen when GameControl reports
				// keys, and PictureFaded records that choice.
				if (GameControl.GameControlInstance.AnyKeys()) {
					CardPicColor.animation.Play("CardPicColorScaleInToTrans");
					PictureFaded = true;
				}
				else {
					CardPicColor.animation.Play("CardPicColorScaleIn");
				}
				FullKeyboard.FullKeyboardInstance.DimCluePicture();
			}
		}
		
		// One-shot flag from the clue button; it is cleared at once so the jingle button dims only
		// once per click.
		if(ClickForAudioHint) {
			ClickForAudioHint = false;
			FullKeyboard.FullKeyboardInstance.DimClueJingle();
			AskedForAudioHint = true;
			//Jingle is already playing
		}
		
		// Whenever the main channel falls silent, a loop is restarted: the quiz sound on the quiz
		// screen, otherwise the bongo base before an audio hint and the no-answer loop after one.
		if(!ChannelManager.ChannelManagerInstance.IsSoundPlaying(ChannelManager.SoundChannels.MAIN_SOUNDS)) { 
			if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz) {
				//QUIZ JINGLE
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.MAIN_SOUNDS, 282);
			}
			else
			if(!AskedForAudioHint) {
				JingleData.JingleDataInstance.StartJingleReview(JingleData.ReviewParts.BongoBase);
			}
			else {
				JingleData.JingleDataInstance.StartJingleReview(JingleData.ReviewParts.NoAnswerLoop);
			}
		}
		
		// ResetReview clears SessionStarted, so this finale and the timed-out branch below fire
		// only on the first frame their condition holds.
		if(CorrectCount == NumberOfQuestions) {
			ResetReview();
			LargeNumbers.LargeNumbersInstance.ReviewFinaleKickOff();
		}
		
		if(TimedOut) {
			ResetReview();
			LargeNumbers.LargeNumbersInstance.ReviewTimedOut();
		}
	}
	
	/// <summary>
	/// Ends a quiz with no time recorded: quit clicks are blocked first, the icon flies off, and
	/// the session is reset before the finale starts.
	/// </summary>
	public void EndQuizNoTime() {
		AllowQuitClick = false;
		myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
		ResetReview();
		LargeNumbers.LargeNumbersInstance.QuizFinaleNoTime();	
	}
	
	/// <summary>
	/// Copies the two operands JingleData already chose; nothing is randomized here.
	/// </summary>
	public void RandomizeQuestionNumbers() {
		
		myLeftNumber = JingleData.JingleDataInstance.LeftNumber;
		myRightNumber = JingleData.JingleDataInstance.RightNumber;
	}
	
	public void WriteCorrectAnswersCount() {
		WriteCorrectAnswersCount(CorrectCount);
	}
	
	/// <summary>
	/// Shows the number of the question being asked, one more than those answered: CorrectCount 2
	/// with 5 questions gives "Question 3 of 5".
	/// </summary>
	void WriteCorrectAnswersCount(int myValue) {
		myValue++;
		var a_myText = (TextMesh)NumberCompleteText.GetComponent(typeof(TextMesh));
		a_myText.text = "Question " + myValue + " of " + NumberOfQuestions;
	}

	/// <summary>
	/// A next question is requested only while answers remain; the last correct answer leaves the
	/// count equal to NumberOfQuestions for Update to finish the session.
	/// </summary>
	public void IncrementReviewCounter() {

		CorrectCount++;
		
		if(CorrectCount < NumberOfQuestions) {
			JingleData.JingleDataInstance.NextReviewQuestion();		
		}
	}
	
	public int GetCorrectCount() {
		return CorrectCount;
	}
	
	public void InitializeReview(bool fromhelpreview) {
		// The quit icon stays hidden until AddQuitButtonForReview (review) or QuizLeadIn (quiz)
		// fades it in.
		myQuizQuitIcon.renderer.enabled = false;
		
		GameControl.GameControlInstance.QuizTimerPaused = true;
		AskedForPictureHint = false;
		AskedForAudioHint = false;

		m_fromhelpreview = fromhelpreview;
		
		// Spoken instructions play only on the review screen, and not when the session comes from
		// a help review or the question box.
		if(!fromhelpreview && GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review && !GameControl.GameControlInstance.FromQuestionBox) {
			print("DO REVIEW INSTRUCTIONS " + Time.time);
			StartCoroutine(ReviewInstructions());
		}
		
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = false;
		ReviewComplete = false;
		IsReviewType = true;
		CardPicHolder.transform.localScale = new Vector3(CardPicScale, CardPicScale, CardPicScale);
		CardPicHolder.transform.localPosition = new Vector3(0.0f ,CardPicY, 0.0f);
		
		MusicController.MusicControllerInstance.BackgroundMusicFadeOff();

		// Clears the LargeNumbers question flags so a request left over from an earlier session is
		// not acted on.
		LargeNumbers.LargeNumbersInstance.NeedNewQuizQuestion = false;
		LargeNumbers.LargeNumbersInstance.ReviewQuestionEstablished = false;
		LargeNumbers.LargeNumbersInstance.NeedNewReviewQuestion = false;
		
		TimedOut = false;
		
		// Both coroutines run side by side; the quit button's timing does not wait for the session
		// to start.
		StartCoroutine(AddQuitButtonForReview());
		
		StartCoroutine (StartSession());

	}
	
	/// <summary>
	/// On the review screen the icon fades in after 5 seconds and accepts clicks 1 second later; on
	/// the quiz screen it is only positioned, and QuizLeadIn shows it.
	/// </summary>
	private IEnumerator AddQuitButtonForReview() {
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review) {
			QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition(Screen.width * 0.98f, Screen.height * 0.37f, 0);
		}
		else
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz) {
			QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition(Screen.width, Screen.height, 0);
		}
		
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review) {
			yield return new WaitForSeconds(5.0f);
			myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
			myQuizQuitIcon.renderer.enabled = true;
			
			yield return new WaitForSeconds(1.0f);
			ReviewSessionInstance.AllowQuitClick = true;
		}
	}
	
	private IEnumerator StartSession () {
		CorrectCount = 0;
		// The main channel is cached so its volume can be faded up once the keyboard and jingle
		// are running.
		Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		
		while(MusicController.MusicControllerInstance.gameObject.animation.isPlaying) yield return new WaitForSeconds(0.1f);
		
		// Reached only after the loop above sees the music controller's animation stop, checking
		// every 0.1 seconds.
		FullKeyboard.FullKeyboardInstance.InitializeKeyboard(true);
		
		if(GameControl.GameControlInstance.GameScreen != GameControl.GameScreens.Quiz) {
			FullKeyboard.FullKeyboardInstance.ClueJingleButtonFlyIn();
			FullKeyboard.FullKeyboardInstance.CluePictureButtonFlyIn();
			JingleData.JingleDataInstance.StartJingleReview(JingleData.ReviewParts.BongoBase);
		}
		else {
			JingleData.JingleDataInstance.StartJingleQuiz();
		}
		
		// The jingle starts at zero volume and fades up; SessionStarted is set only after half a
		// second, so Update's restart check cannot start a second loop during the fade.
		Ch.audio.volume = 0.0f;
		Ch.animation.Play("FadeUpVolume");
		yield return new WaitForSeconds(0.5f);
		SessionStarted = true;
		WriteCorrectAnswersCount(0);
		NumberCompleteText.animation.Play("NumberCompleteFadeIn");
		
	}

	public IEnumerator QuizLeadIn(bool retry, bool fromStandardEntry) {
		//Turn on that Quit Button 
		QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition(Screen.width, Screen.height, 0);
		// The pauses in this coroutine set the pacing of the lead-in; AllowQuitClick is set only
		// at the very end.
		yield return new WaitForSeconds(1.0f);
		
		StopWatchBase.collider.enabled = true;
		
		// The stopwatch jumps in and its parts are shown only on a standard entry.
		if(fromStandardEntry) {
			StopWatchRoot.animation.Play("StopWatchJumpIn");
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 17);
			
			StopWatchBase.renderer.enabled = true;
			StopWatchNeedle.renderer.enabled = true;
			StopWatchHSNeedle.renderer.enabled = true;
			StopWatchLeftButton.renderer.enabled = true;
			StopWatchRightButton.renderer.enabled = true;
		}
		
		DifficultyHeader.renderer.enabled = true;
		DifficultyBar.renderer.enabled = true;
		StarCasing.renderer.enabled = true;
		
		yield return new WaitForSeconds(1.0f);
		
		DifficultyStarsHeader.transform.localPosition = new Vector3(0, 0, 0);
		DifficultyStarsHeader.transform.localScale = new Vector3(1, 1, 1);
		
		StopWatchRoot.animation.Play("QuizDifficultyFadeIn");
		
		yield return new WaitForSeconds(0.3f);
		
		// Free learn mode asks for 100, which the clamp below turns into 10.
		if(Globals.InFreeLearnMode()) {
			SetDifficulty = (100);
		}
		else {
			SetDifficulty = Globals.SAVEDPROGRESS.CurrentLesson;
		}

		//Quiz Needs to match
		if(SetDifficulty == 0 && !GameControl.GameControlInstance.QuizFromFlow) SetDifficulty = (1);
		
		// Examples: lesson 0 with no flow gives 1; lesson 0 from the flow gives 1; lesson 3 from
		// the flow gives 4; the result is then capped at 10.
		if(GameControl.GameControlInstance.QuizFromFlow) {
			SetDifficulty++;
		}

		SetDifficulty = Mathf.Min(10, SetDifficulty);
		
		// The stored best time belongs to one level, so it is shown only when that level equals
		// the difficulty just chosen.
		int BestQuizLevel = Mathf.Min(10, Globals.SAVEDPROGRESS.BestQuizLevel);
		
		print ("SetDifficulty: " + SetDifficulty + "  " + Time.time);
		StartCoroutine(PopInDifficultyStars(SetDifficulty, false));

		// The best-time branch is skipped when the saved time equals 5000, and the lead-in then
		// just waits 3 seconds before the stars fade.
		yield return new WaitForSeconds(1.0f);
		
		//DISPLAY BEST TIME
		if(Globals.SAVEDPROGRESS.BestQuizTime != 5000 && BestQuizLevel == SetDifficulty) {
			TempBestTime = Globals.SAVEDPROGRESS.BestQuizTime;
			
			// A retry skips the best-time text, sends a RETRY_QUIZ event instead of TRY_QUIZ, and
			// waits less before the stars fade; the analytics label records standard entry versus
			// quiz time.
			if(retry) {
			
				if(fromStandardEntry) {
					EasyAnalytics.Instance.sendEventWith (Analytics.EventCategories.QUIZ.ToString (), Analytics.EventActions.RETRY_QUIZ.ToString (), Analytics.EventLabels.STANDARD_ENTRY.ToString (), SetDifficulty);
				}
				else {
					EasyAnalytics.Instance.sendEventWith (Analytics.EventCategories.QUIZ.ToString (), Analytics.EventActions.RETRY_QUIZ.ToString (), Analytics.EventLabels.QUIZTIME.ToString (), SetDifficulty);
				}

				StopWatchRoot.animation.Play("StopWatchLeftButtonPress");
				yield return new WaitForSeconds(.2f);

				// iTween RotateBy counts in whole turns, so BestQuizTime 300 turns the hand needle
				// half a revolution over 2 seconds.
				iTween.RotateBy(StopWatchHSNeedlePivot, iTween.Hash("y", Globals.SAVEDPROGRESS.BestQuizTime/600.0f, "time", 2.0f, "islocal", true));
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 15);
				yield return new WaitForSeconds(2.0f);
				DifficultyFadeOut(SetDifficulty);
			}
			else {
				if(fromStandardEntry) {
					EasyAnalytics.Instance.sendEventWith (Analytics.EventCategories.QUIZ.ToString (), Analytics.EventActions.TRY_QUIZ.ToString (), Analytics.EventLabels.STANDARD_ENTRY.ToString (), SetDifficulty);
				}
				else {
					EasyAnalytics.Instance.sendEventWith (Analytics.EventCategories.QUIZ.ToString (), Analytics.EventActions.TRY_QUIZ.ToString (), Analytics.EventLabels.QUIZTIME.ToString (), SetDifficulty);
				}

				DisplayQuizBestTime(false, SetDifficulty, false);
				yield return new WaitForSeconds(1.0f);
				
				StopWatchRoot.animation.Play("StopWatchLeftButtonPress");
				yield return new WaitForSeconds(.2f);
				
				//play sound
				iTween.RotateBy(StopWatchHSNeedlePivot, iTween.Hash("y", Globals.SAVEDPROGRESS.BestQuizTime/600.0f, "time", 2.0f, "islocal", true));
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 15);
				
				yield return new WaitForSeconds(3.0f);
				
				StopWatchRoot.animation.Play("QuizBestTimeFadeOut");
				DifficultyFadeOut(SetDifficulty);
				
				yield return new WaitForSeconds(0.5f);
			}
		}
		else {
			yield return new WaitForSeconds(3.0f);
			DifficultyFadeOut(SetDifficulty);
		}
		
		// On a first try the lead-in waits 3 more seconds after starting the quiz before the quit
		// icon appears.
		JingleData.JingleDataInstance.StartQuiz(retry);	
		
		if(!retry) {
			yield return new WaitForSeconds(3.0f);
		}
		
		myQuizQuitIcon.animation.Play("QuizQuitIconFadeIn");
		myQuizQuitIcon.renderer.enabled = true;
		
		StopWatchRoot.animation.Play("StopWatchShrink");
		yield return new WaitForSeconds(1.0f);
		
		AllowQuitClick = true;
	}
	
	/// <summary>
	/// Star i is played at pitch 1 + 0.2i, so the fifth star sounds at 1.8. DifficultyStars must
	/// hold at least myDifficulty entries.
	/// </summary>
	public IEnumerator PopInDifficultyStars(int myDifficulty, bool IsUserDetailsScreen) {
		for(int i=0; i<myDifficulty; i++) {
			DifficultyStars[i].animation.Play("QuizDifficultyStarPopIn");
			DifficultyStars[i].renderer.enabled = true;
			
			float myPitch = ((float)i*0.2f)+1;
			ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 18, myPitch);
			
			yield return new WaitForSeconds(0.15f);
		}
		// The aux channel's pitch is set back to 1.0 after the rising sequence.
		Channel myCh = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.AUX_SOUNDS);
		myCh.audio.pitch = 1.0f;
		yield return new WaitForSeconds(0.5f);
		
		// On the user details screen, the back button is enabled only after all stars and the
		// half-second pause.
		if(IsUserDetailsScreen) UserDetails.UserDetailsInstance.AllowBackClick = true;
	}

	/// <summary>
	/// Times are divided by 10 for display. InvariantCulture makes the decimal mark a dot, which
	/// the check below relies on: 120 becomes "12", which is padded to "12.0".
	/// </summary>
	public void DisplayQuizBestTime(bool IsNewBestTime, int Difficulty, bool ShowMySessionTime) {
		var a_BestTimeAmount = (TextMesh) BestTimeAmount.GetComponent(typeof(TextMesh));
		
		if(!ShowMySessionTime) {
			float myTime = (float)Globals.SAVEDPROGRESS.BestQuizTime/10;
			a_BestTimeAmount.text = myTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		else {
			float thetime = (float)CurrentQuizTime/10;
			a_BestTimeAmount.text = thetime.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		if(!a_BestTimeAmount.text.Contains(".")) {
			a_BestTimeAmount.text = a_BestTimeAmount.text + ".0";
		}
		BestTimeAmount.renderer.enabled = true;
		BestTimeWords.renderer.enabled = true;
		BestTimeBar.renderer.enabled = true;
		BestTimeSecondsWord.renderer.enabled = true;
		
		var a_BestTimeWords = (TextMesh) BestTimeWords.GetComponent(typeof(TextMesh));
		// A new best time overrides both labels; otherwise the label names the level's best time
		// or the player's own time.
		if(IsNewBestTime == false) {
			if(!ShowMySessionTime) {
				a_BestTimeWords.text = "Level " + Difficulty + " Best Time";
			}
			else {
				a_BestTimeWords.text = "Your Time";
			}
		}
		else {
			a_BestTimeWords.text = "NEW HIGH SCORE!!";
		}
		
		StopWatchRoot.animation.Play("QuizBestTimeFadeIn");
	
	}
	
	/// <summary>
	/// Fades the same first Level stars that PopInDifficultyStars showed for that difficulty.
	/// </summary>
	public void DifficultyFadeOut(int Level) {
		StopWatchRoot.animation.Play("QuizDifficultyFadeOut");
		for(int i=0; i<Level; i++) {
			DifficultyStars[i].animation.Play("QuizDifficultyStarFadeOut");
		}
	}
	
	public void SetStopWatchTime(int Seconds, bool sfx) {
		// The second hand turns 3 degrees per second, so 30 seconds points it at 90 degrees.
		StopWatchNeedlePivot.transform.localEulerAngles = new Vector3(0.0f, (float)(Seconds*3), 0.0f);
		
		if(sfx) {
			//play sound
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 14);
		}
	}
	
	public void PlayClickClockSound(bool sfx) {
		// The random value is added to a base sound number to pick one of the clock click sounds.
		int myRando = CommonUtils.GetUnityRandomNumberRange(0, 2);
		int mySndNumber = myRando + 283;
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, mySndNumber);
	}

	/// <summary>
	/// Ends the session state only; the screens that follow are started by the callers after this
	/// returns.
	/// </summary>
	public void ResetReview() {
		print ("RESET REVIEW " + Time.time);
		ReviewComplete = true;
		SessionStarted = false;
		MedalIsUp = false;
		PictureShowing = false;
	}
	
	public IEnumerator ReviewInstructions() {
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 293);
		
		// The pointing fingers start 4 seconds after the instruction sound and play at
		// three-quarter speed.
		yield return new WaitForSeconds(4.0f);
		
		ClueFingerLeft.animation["ReviewFingerPoint"].speed =0.75f;
		ClueFingerLeft.animation.Play("ReviewFingerPoint");
		
		ClueFingerRight.animation["ReviewFingerPoint"].speed =0.75f;
		ClueFingerRight.animation.Play("ReviewFingerPoint");
		
	}

	/// <summary>
	/// Returns the flag that InitializeReview stored for the current session.
	/// </summary>
	public bool FromHelpReview {
		get { return m_fromhelpreview; }
	}
	
}
