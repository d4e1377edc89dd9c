/*
 * Drives the on-screen multiplication question: it writes the two operands and their product into
 * text meshes, positions and scales the holder objects, and plays named animations on itself, the
 * answer, the card picture and the camera. Other scripts reach it through the static
 * LargeNumbersInstance set in Awake and call its steps in order: InitializeNumbers or
 * EstablishReviewQuestion to set up a question, fly-in and highlight calls to present it,
 * ShowAnswer to reveal it, then a verify method once the user has typed a value.
 * DoVerifyReviewValue compares the typed value with the product and updates shared flags on
 * ReviewSession, GameControl and FullKeyboard. Coroutines then play the reward effect or run the
 * finale and timeout sequences, which chain waits, volume fades and screen changes. Start records
 * the camera position and holder scales after an aspect-ratio shrink, and later methods restore
 * those stored values.
 */
using UnityEngine;
using System;
using System.Collections;

public class LargeNumbers : MonoBehaviour 
{
	public float ReviewQuestionSize = 0.75f; //used when we want the question part to look slightly smaller than the larger review/aux
	/// <summary>
	/// InitializeNumbers uses ReviewGroupOffsetValue on the Quiz and Review screens and
	/// GroupOffsetValue on other screens. The value is positive when only the left operand has two
	/// or more digits and negative when only the right one does.
	/// </summary>
	public float GroupOffsetValue = 3f; //Use for when we have to move question to the right or left (e.g. 10 X 6)
	public float ReviewGroupOffsetValue = 5.5f; //Use for when we have to move question to the right or left (e.g. 10 X 6)
	/// <summary>
	/// Inspector test toggles. Update reads each of these, clears it and runs the matching action
	/// once.
	/// </summary>
	public bool TestNumbers;
	public bool QuestionNumbersHigh;
	public bool TestHighlight;
	public bool TestAnswer;
	/// <summary>
	/// These two are private and not assigned anywhere in this class, so the TestAnswer path in
	/// Update passes false for both.
	/// </summary>
	private bool AnswerLow;
	private bool AnswerIsMissing;
	public bool PulseAnswer;
	public bool FadeOutQandA;
	public GameObject MainCamera;
	public GameObject LeftNumber;
	public GameObject LeftNumberHolder;
	public GameObject TimesSymbol;
	public GameObject RightNumber;
	public GameObject RightNumberHolder;
	public GameObject GroupOffset;
	public GameObject Answer;
	public GameObject AnswerHolder;
	public GameObject CardPic;
	public GameObject CardPicColor;
	public GameObject CardPicHolder;
	/// <summary>
	/// InitializeNumbers moves CardPicHolder to this height whenever the session is not a review
	/// type.
	/// </summary>
	public float CardPicHolderStandardHeight;
	public float CardPicHolderFinaleHeightAdjust;
	/// <summary>
	/// QuestionCenterY is used by the intro and by non-top fly-ins. QuestionTopY is used by top
	/// fly-ins and, plus 4.5, by review questions.
	/// </summary>
	public float QuestionCenterY = 2f;
	public float QuestionTopY = 5f;
	/// <summary>
	/// ShowAnswer places AnswerHolder at AnswerBottomY when the answer is low and at AnswerCenterY
	/// otherwise.
	/// </summary>
	public float AnswerCenterY = 22f;
	public float AnswerBottomY = 48f;
	private bool AnswerIsShowing;
	public string[] AnswerCorrectClipNames;
	/// <summary>
	/// Both values are captured in Start after the aspect-ratio shrink, so any reset restores the
	/// shrunk size rather than the size set in the scene.
	/// </summary>
	private Vector3 MainCameraStartPos;
	private Vector3 GroupOffsetOrigSize;
	[HideInInspector]
	public Vector3 AnswerHolderOrigSize;
	[NonSerialized]
	public bool ReviewQuestionEstablished;
	/// <summary>
	/// Set through the properties below after a wrong answer and consumed by
	/// EstablishReviewQuestion. The quiz flag is checked first, and only one flag is cleared per
	/// call.
	/// </summary>
	private bool m_neednewquizquestion;
	private bool m_neednewreviewquestion;
	/// <summary>
	/// Y position that ShowAnswerFinale gives AnswerHolder, with x chosen by the size of the
	/// product.
	/// </summary>
	public float AnswerFinalePos;
	public TopTitle TopTitleScript;
	/// <summary>
	/// FinaleKickOff, ReviewFinaleKickOff, WaitThenQuizNeeded and the new-best-time path of
	/// WaitThenQuizComplete turn emission on for both of these.
	/// </summary>
	public GameObject Confetti1;
	public GameObject Confetti2; //gets a particle emitter that stays disabled until we win to show confetti	
	
	[NonSerialized]
	public GameObject StarCorrectEffect;
	[NonSerialized]
	public bool LessonCompleteScreenUp;
	
	public float TypeTextQuizTrans = 0.75f; //fades in from translucence for quiz question and comes back to normal,
						//this is the translucence value
	public Material BaseNumbersMaterial;
	public Color BaseNumbersMatStartingColor;
	
	/// <summary>
	/// Shared by several coroutines, and each one assigns it before use. A coroutine that is
	/// polling Ch therefore reads whichever channel was assigned most recently.
	/// </summary>
	private Channel Ch;
	
	//used with pseudorandom audio and visual
	int LastRandomForCorrectAnswer = -1;
	int LastRandom2Ago = -1;
	int LastRandom3Ago = -1;
	int LastRandom4Ago = -1;
	
	/// <summary>
	/// Assigned in Awake. Other classes use it to call into this component, and BringUpKeyboard in
	/// this class also calls through it.
	/// </summary>
	public static LargeNumbers LargeNumbersInstance;
	
	void Awake()
	{
		// Unity runs Awake on scene objects before any Start, so other scripts can use the
		// instance from their own Start methods.
		LargeNumbersInstance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Legacy Animation.Play stops other clips on the same layer. Putting fades on layer 2 and
		// pulses on layer 3 lets a pulse run while a fade runs, as ShowAnswerFinale needs.
		Answer.animation["LargeAnswerFadeIn"].layer = 2;
		Answer.animation["LargeAnswerFadeOut"].layer = 2;
		Answer.animation["LargeAnswerPulse"].layer = 3;
		Answer.animation["LargeAnswerPulseAndYellow"].layer = 3;
		// The numbers' fade-out and skid clips use layer 4, and the position reset uses layer 3. A
		// reset played in InitializeNumbers therefore does not stop a fade that is already running
		// on layer 4.
		animation["LargeNumbersFadeOut"].layer = 4;
		animation["LargeNumbersResetPositions"].layer = 3;
		animation["LargeNumbersSkid"].layer = 4;
		CardPic.animation["CardPicPulse"].layer = 2;
		CardPic.animation["CardPicHalfTrans"].layer = 3;
		CardPic.animation["CardPicBackFromTrans"].layer = 3;
		
		//adjust for narrower device screen (put in a new group offset object so we don't need derived objects for 16:9 and 4:3)
		if (Globals.PIXELRATIO > 1.52f) //16:9 ratio and wider
		{
			print ("SET GROUPOFFSET TRANSFORM FOR NARROW DEVICE");
			GroupOffset.transform.localScale *= 0.8f;
			AnswerHolder.transform.localScale *= 0.8f;
		}
		else if ((Globals.PIXELRATIO > 1.33f) && (Globals.PIXELRATIO <= 1.52f))
		{
			print ("SET GROUPOFFSET TRANSFORM FOR STANDARD PHONE RATIO DEVICE");
			GroupOffset.transform.localScale *= 0.9f;
			AnswerHolder.transform.localScale *= 0.9f;
		}
		
		// These values must be read after the shrink above. Otherwise later resets would undo the
		// aspect-ratio adjustment.
		MainCameraStartPos = MainCamera.transform.position;
		GroupOffsetOrigSize = GroupOffset.transform.localScale;
		AnswerHolderOrigSize = AnswerHolder.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Each toggle is cleared before its action runs, so setting it once in the inspector fires
		// the action on a single frame.
		if (TestNumbers)
		{
			TestNumbers = false;
			// Test operands come from CommonUtils with bounds 3 and 12. Whether 12 itself can be
			// returned depends on that helper.
			int lefttr = CommonUtils.GetUnityRandomNumberRange(3, 12);
			int righttr = CommonUtils.GetUnityRandomNumberRange(3, 12);
			if (QuestionNumbersHigh)	
				InitializeNumbers(lefttr, righttr);
			else
				InitializeNumbers(lefttr, righttr);
		}
		if (TestHighlight)
		{
			TestHighlight = false;
			HighlightLargeNumbers();
		}
		// Shows a fixed 3 x 3 answer through the same path a real question uses.
		if (TestAnswer)
		{
			TestAnswer = false;
			ShowAnswer(3, 3, AnswerLow, AnswerIsMissing);
		}
		if (PulseAnswer)
		{
			PulseAnswer = false;
			AnswerPulse();
		}
		if (FadeOutQandA)
		{
			FadeOutQandA = false;
			FadeOutQuestion();
		}
	}
	/// <summary>
	/// Wraps m_neednewquizquestion. EstablishReviewQuestion reads and clears the field directly.
	/// </summary>
	public bool NeedNewQuizQuestion
	{
		
		get
		{
			return m_neednewquizquestion;
		}
		
		set
		{
			m_neednewquizquestion = value;
		}	
	}
	
	/// <summary>
	/// Wraps m_neednewreviewquestion, which EstablishReviewQuestion reads and clears directly.
	/// </summary>
	public bool NeedNewReviewQuestion
	{
		
		get
		{
			return m_neednewreviewquestion;
		}
		
		set
		{
			m_neednewreviewquestion = value;
		}	
	}
	
	/// <summary>
	/// Prepares a new question. It resets animation, scale and layout, re-enables quiz buttons,
	/// writes both operands, and prebuilds the answer text so ShowAnswer or the finale can reveal
	/// it later.
	/// </summary>
	public void InitializeNumbers(int LeftNumberValue, int RightNumberValue)
	{
		// The reset clip plays on layer 3, so it can run while a layer-4 fade is still playing.
		animation.Play("LargeNumbersResetPositions");
		
		print ("INIT NUMBERS " + GroupOffsetOrigSize + " " + Time.time);
		// Undoes any scaling left by GrowQuestion or EstablishReviewQuestion from the previous
		// question.
		GroupOffset.transform.localScale = GroupOffsetOrigSize;
		print ("GAMESCREEN: " + GameControl.GameControlInstance.GameScreen.ToString() + "  " + Time.time);
		// On the Quiz screen, DoVerifyReviewValue turns buttons off when an answer comes in. This
		// turns them back on for the next question.
		if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
		{
			print ("ALLOW BUTTONS IS TRUE AGAIN " + Time.time);
			GameControl.GameControlInstance.AllowButtons = true;
		}
		
		// Resets state on LessonQuestion before any new text is written.
		LessonQuestion.LessonQuestionInstance.ResetQuestion();
		
		//make text type invisible in the prep, reappears when kb appears
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = false;
		
		// Review sessions leave the card picture where it is. Other sessions move it back to the
		// standard height.
		if (!ReviewSession.ReviewSessionInstance.IsReviewType)
			CardPicHolder.transform.localPosition = new Vector3(0, CardPicHolderStandardHeight, -1);
		
		// Shifts the group so the two-digit side is balanced. For example, 12 x 7 on the Review
		// screen gives x = +5.5 with the defaults, 7 x 12 on a lesson screen gives -3, and 12 x 12
		// or 3 x 4 gives 0.
		if ((LeftNumberValue >= 10) && (RightNumberValue < 10))
		{
			if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz || GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review)
				GroupOffset.transform.localPosition = new Vector3(ReviewGroupOffsetValue, 0, 0);
			else
				GroupOffset.transform.localPosition = new Vector3(GroupOffsetValue, 0, 0);
		}
		else if ((LeftNumberValue < 10) && (RightNumberValue >= 10))
		{
			if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz || GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review)
				GroupOffset.transform.localPosition = new Vector3(-ReviewGroupOffsetValue, 0, 0);
			else
				GroupOffset.transform.localPosition = new Vector3(-GroupOffsetValue, 0, 0);
		}
		else	
			GroupOffset.transform.localPosition = new Vector3(0, 0, 0);

		// TextMesh components are fetched on every call, so the objects need a TextMesh attached.
		TextMesh LeftMesh = (TextMesh)LeftNumber.GetComponent(typeof(TextMesh));
		LeftMesh.text = LeftNumberValue+"";
		TextMesh RightMesh = (TextMesh)RightNumber.GetComponent(typeof(TextMesh));
		RightMesh.text = RightNumberValue+"";
		// The answer text is built as left, "#", right, "&", product, so 7 and 8 give "7#8&56".
		// For 4 and 6 the operands are swapped to "6#4&24".
		if ((LeftNumberValue == 4) && (RightNumberValue == 6))
		{
			TextMesh AnswerMesh = (TextMesh)Answer.GetComponent(typeof(TextMesh));
			AnswerMesh.text = RightNumberValue+"#"+LeftNumberValue+"&"+(LeftNumberValue * RightNumberValue);
		}
		else		
		{
			TextMesh AnswerMesh = (TextMesh)Answer.GetComponent(typeof(TextMesh));
			AnswerMesh.text = LeftNumberValue+"#"+RightNumberValue+"&"+(LeftNumberValue * RightNumberValue);
		}
	}
	
	/// <summary>
	/// Hides the operands and the times symbol without changing their animations or positions.
	/// FinaleKickOff uses it before the type text bounces.
	/// </summary>
	private void TurnQuestionOff()
	{
		LeftNumber.renderer.enabled = false;
		TimesSymbol.renderer.enabled = false;
		RightNumber.renderer.enabled = false;
	}
	/// <summary>
	/// Slides the keyboard out by passing true to MoveOutKeyboard, then fades the top title.
	/// </summary>
	public void RemoveKeyboard()
	{
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(true);
		TopTitleScript.FadeOutTitle();
	}
	
	/// <summary>
	/// Opening presentation. It shows the numbers at QuestionCenterY and keeps the group's current
	/// x offset. The fly-in speed is the caller's value, and the camera's opening move starts
	/// together with it.
	/// </summary>
	public void IntroLargeNumbers(float mySpeed)
	{
		print ("INTRO LARGE NUMBERS " + Time.time);
		LeftNumber.renderer.enabled = true;
		TimesSymbol.renderer.enabled = true;
		RightNumber.renderer.enabled = true;
		// Only y is changed, so the left or right offset set by InitializeNumbers is kept.
		GroupOffset.transform.localPosition = new Vector3(GroupOffset.transform.localPosition.x, QuestionCenterY, 0);
		animation["LargeNumbersFlyIn"].speed = mySpeed;
		animation.Play("LargeNumbersFlyIn");
		// The camera move keeps running after this call. FlyInLargeNumbers and WaitForAnimation
		// stop it and snap the camera back to MainCameraStartPos.
		MainCamera.animation.Play("MainCameraOpeningMove");
	}
	
	/// <summary>
	/// Re-presents the question. IsTop parks it at QuestionTopY at its original scale, while
	/// otherwise it sits at QuestionCenterY and grows slowly. IsBackwards picks the reverse clip,
	/// and IsSuperFast runs the forward clip at 1.5 speed.
	/// </summary>
	public void FlyInLargeNumbers(bool IsTop, bool IsBackwards, bool IsSuperFast)
	{
		LeftNumber.renderer.enabled = true;
		TimesSymbol.renderer.enabled = true;
		RightNumber.renderer.enabled = true;
		// Stopping the camera before resetting its position keeps a running camera animation from
		// moving it again.
		MainCamera.animation.Stop();
		MainCamera.transform.position = MainCameraStartPos;
		float RestingY;
		if (IsTop)
		{
			RestingY = QuestionTopY;
			// Cancels a GrowQuestion ScaleTo that may still be running before the scale is
			// restored.
			iTween.Stop(GroupOffset);
			GroupOffset.transform.localScale = GroupOffsetOrigSize;
		}
		else
		{
			RestingY = QuestionCenterY;
			// GrowQuestion waits for the fly-in clip started below, so it must start before that
			// clip plays.
			StartCoroutine(GrowQuestion());		
		}
		GroupOffset.transform.localPosition = new Vector3(GroupOffset.transform.localPosition.x, RestingY, 0);
		// The normal-speed path also sets the clip to layer 2. A super-fast call leaves whatever
		// layer was set last, so after one normal call later fast calls stay on layer 2.
		if (!IsSuperFast)
		{
			animation["LargeNumbersFlyIn"].layer = 2;
			animation["LargeNumbersFlyIn"].speed = 1f;
		}	
		else
			animation["LargeNumbersFlyIn"].speed = 1.5f;
		// The backwards clip has no fast mode. Its speed is reset to 1 on every call.
		animation["LargeNumbersFlyInBackwards"].speed = 1f;
		if (!IsBackwards)
			animation.Play("LargeNumbersFlyIn");
		else
			animation.Play("LargeNumbersFlyInBackwards");
	}
	
	/// <summary>
	/// Builds a review or quiz question when needed and otherwise replays the highlight. The
	/// displayed numbers come from ReviewSession after RandomizeQuestionNumbers, while the extra
	/// shrink check further down tests the two arguments passed in.
	/// </summary>
	public void EstablishReviewQuestion(int LeftNumberValue, int RightNumberValue)
	{
		// Does nothing but highlight once the review is complete. A new question is built when
		// none is established or when either need-new flag is set.
		if (!ReviewSession.ReviewSessionInstance.ReviewComplete && ((ReviewQuestionEstablished == false) || (m_neednewquizquestion || m_neednewreviewquestion)))
		{
			// When both flags are set, only the quiz flag is cleared on this call. The review flag
			// stays set, so the next call rebuilds again.
			if (m_neednewquizquestion)
			{
				m_neednewquizquestion = false;
				// Fetches the next quiz question before the counts are written and the numbers are
				// randomized below.
				JingleData.JingleDataInstance.GetNewQuizQuestion();
			}
			else if (m_neednewreviewquestion)
			{
				m_neednewreviewquestion = false;
			}
			// The order matters: counts are written, numbers are randomized, and InitializeNumbers
			// then lays out and writes the new operands.
			ReviewSession.ReviewSessionInstance.WriteCorrectAnswersCount();
			ReviewSession.ReviewSessionInstance.RandomizeQuestionNumbers();
			InitializeNumbers(ReviewSession.ReviewSessionInstance.myLeftNumber, ReviewSession.ReviewSessionInstance.myRightNumber);
			float RestingY;
			RestingY = QuestionTopY;
			iTween.Stop(GroupOffset);
			// Review questions are shown smaller. For example, a 0.8 original scale after the 16:9
			// shrink times 0.75 gives 0.6, and with both arguments at 10 or more on the Review
			// screen it becomes 0.54.
			GroupOffset.transform.localScale = GroupOffsetOrigSize * ReviewQuestionSize;
			if (LeftNumberValue >= 10 && RightNumberValue >= 10 && GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review)
			{
				GroupOffset.transform.localScale *= 0.9f;
			}
			// With the default QuestionTopY of 5, the group rests at y = 9.5.
			GroupOffset.transform.localPosition = new Vector3(GroupOffset.transform.localPosition.x, RestingY+4.5f, 0);
			animation["LargeNumbersFlyIn"].speed = 1f;		
			animation.Play("LargeNumbersFlyIn");
			LeftNumber.renderer.enabled = true;
			TimesSymbol.renderer.enabled = true;
			RightNumber.renderer.enabled = true;
			// With switcheroo inactive, clue buttons that are in place but not active are
			// brightened. Otherwise, active clue buttons that are in place are dimmed.
			if (GameControl.GameControlInstance.SwitcherooStatus == GameControl.SwitcherooStatusType.Inactive) 
			{
				if (FullKeyboard.FullKeyboardInstance.ClueJingleActive == false && FullKeyboard.FullKeyboardInstance.ClueJingleButtonInPlace)
					FullKeyboard.FullKeyboardInstance.BrightenClueJingle();
				if (FullKeyboard.FullKeyboardInstance.CluePictureActive == false && FullKeyboard.FullKeyboardInstance.CluePictureButtonInPlace)
					FullKeyboard.FullKeyboardInstance.BrightenCluePicture();
			}	
			else
			{
				if (FullKeyboard.FullKeyboardInstance.ClueJingleActive == true && FullKeyboard.FullKeyboardInstance.ClueJingleButtonInPlace)
					FullKeyboard.FullKeyboardInstance.DimClueJingle();
				if (FullKeyboard.FullKeyboardInstance.CluePictureActive == true && FullKeyboard.FullKeyboardInstance.CluePictureButtonInPlace)
					FullKeyboard.FullKeyboardInstance.DimCluePicture();
			}
			
			// Set last, so later calls take the highlight branch until a correct answer, a timeout
			// or a need-new flag forces a rebuild.
			ReviewQuestionEstablished = true;
		}
		else if (!animation.isPlaying)
			animation.Play("LargeNumbersHighlightEach");
	}
	
	
	/// <summary>
	/// Sets the original scale and waits half a second. It then polls every 0.1 s until the fly-in
	/// clip stops and starts a 7 s linear grow.
	/// </summary>
	private IEnumerator GrowQuestion()
	{
		GroupOffset.transform.localScale = GroupOffsetOrigSize;
		yield return new WaitForSeconds(0.5f);
		while (animation.IsPlaying("LargeNumbersFlyIn"))
			yield return new WaitForSeconds(0.1f);
		// The target is 1.7 times the scale of this component's own object, not of GroupOffset, so
		// a unit-scale object gives (1.7, 1.7, 1.7). FlyInLargeNumbers with IsTop and
		// EstablishReviewQuestion stop this tween with iTween.Stop.
		iTween.ScaleTo(GroupOffset, iTween.Hash("scale", gameObject.transform.localScale*1.7f, "time", 7, "easetype","linear"));
	}
	
	
	
	/// <summary>
	/// The highlight is skipped while any clip plays on this object, so a call made during a fly-in
	/// is dropped rather than queued.
	/// </summary>
	public void HighlightLargeNumbers()
	{
		if (!ReviewSession.ReviewSessionInstance.ReviewComplete && !animation.isPlaying)
			animation.Play("LargeNumbersHighlightEach");
		
	}
	public void HighlightLargeNumbersBackwards()
	{
		if (!ReviewSession.ReviewSessionInstance.ReviewComplete && !animation.isPlaying)
			animation.Play ("LargeNumbersHighlightEachBackwards");
	}
	
	/// <summary>
	/// Plays the skid clip, which Start puts on layer 4 so it does not stop layer-3 clips such as
	/// the position reset.
	/// </summary>
	public void LargeNumbersSkid()
	{
		animation.Play("LargeNumbersSkid");
	}
	/// <summary>
	/// Plays the tilt-and-turn clip on this object.
	/// </summary>
	public void TiltAndTurnLargeNumbers()
	{
		animation.Play ("LargeNumbersTiltAndTurn");
	}
	/// <summary>
	/// Stops every clip on this object, not only the fly-in.
	/// </summary>
	public void StopFadeInLargeNumbers()
	{
		print ("STOP FADE IN LARGE NUMBERS " + Time.time);
		animation.Stop();
	}
		
	public void FadeInCardPic()
	{
		CardPic.animation.Play("CardPicFadeIn");
	}
	public void FadeOutCardPic()
	{
		// Fades the picture only while LessonQuestion reports FirstNoAnswer. FadeOutCardPicAlways
		// skips that check.
		if (LessonQuestion.LessonQuestionInstance.FirstNoAnswer)
			CardPic.animation.Play("CardPicFadeOut");
	}
	public void FadeOutCardPicAlways()
	{
		CardPic.animation.Play("CardPicFadeOut");
	}
	/// <summary>
	/// Records the faded state on ReviewSession so other code can tell whether the picture is half
	/// transparent.
	/// </summary>
	public void CardPicToTrans()
	{
		CardPic.animation.Play("CardPicHalfTrans");
		ReviewSession.ReviewSessionInstance.PictureFaded = true;
	}
	public void CardPicBackFromTrans()
	{
		CardPic.animation.Play("CardPicBackFromTrans");
		ReviewSession.ReviewSessionInstance.PictureFaded = false;
	}
	/// <summary>
	/// Fades the plain card picture out while the colored version fades in, using two separate
	/// objects.
	/// </summary>
	public void ColorPic()
	{
		CardPic.animation.Play("CardPicFadeOut");
		CardPicColor.animation.Play("CardPicColorFadeIn");
	}
	
	public void CardPicColorScaleInToTrans()
	{
		CardPicColor.animation.Play("CardPicColorScaleInToTrans");
	}
	
	/// <summary>
	/// The pulse is skipped while the keyboard is active.
	/// </summary>
	public void PulseCardPic()
	{
		if (!FullKeyboard.FullKeyboardInstance.IsActive)
		{
			CardPic.animation.Play("CardPicPulse");
		}
	}
	
	/// <summary>
	/// Reveals the product under the question, or "?" when it is missing. The scale is reset first
	/// so an earlier ShowAnswerFinale enlargement does not carry over.
	/// </summary>
	public void ShowAnswer(int LeftNumberValue, int RightNumberValue, bool AnswerIsLow, bool AnswerIsMissing)
	{
		AnswerHolder.transform.localScale = AnswerHolderOrigSize;
		TextMesh AnswerMesh = (TextMesh)Answer.GetComponent(typeof(TextMesh));
		// For 4 and 3 the text becomes "3#4&12". A missing answer for 7 and 8 gives "7#8&?".
		if (!AnswerIsMissing)
		{
			if ((LeftNumberValue == 4 && RightNumberValue == 6) || (LeftNumberValue == 4 && RightNumberValue == 3)) // this second condition for mvq to not have 4 x 3 = 12
				AnswerMesh.text = RightNumberValue+"#"+LeftNumberValue+"&"+(LeftNumberValue * RightNumberValue);
			else
				AnswerMesh.text = LeftNumberValue+"#"+RightNumberValue+"&"+(LeftNumberValue * RightNumberValue);
		}
		else //answer is missing, but we still want to show the rest of the question, and play the intro sound
		{
			if ((LeftNumberValue == 4 && RightNumberValue == 6) || (LeftNumberValue == 4 && RightNumberValue == 3)) // this second condition for mvq to not have 4 x 3 = 12
				AnswerMesh.text = RightNumberValue+"#"+LeftNumberValue+"&"+"?";
			else
				AnswerMesh.text = LeftNumberValue+"#"+RightNumberValue+"&"+"?";
		}
		// With the defaults, a low answer sits at y = 48 and a normal one at y = 22.
		if (AnswerIsLow)
			AnswerHolder.transform.localPosition = new Vector3(0, AnswerBottomY, 0);
		else
			AnswerHolder.transform.localPosition = new Vector3(0, AnswerCenterY, 0);
		// When LessonQuestion's counter is 1 and the answer is not missing, the text is written
		// but not shown.
		if ((LessonQuestion.LessonQuestionInstance.myCounter != 1) || (AnswerIsMissing))
		{//don't show first answer on first question
			Answer.renderer.enabled = true;
			Answer.animation.Play("LargeAnswerFadeIn");
			AnswerIsShowing = true;
		}
	}
	
	/// <summary>
	/// Places the enlarged answer for the finale. Inside this method the parameter names hide the
	/// LeftNumber and RightNumber GameObject fields, so the two names refer to the ints here.
	/// </summary>
	public void ShowAnswerFinale(int LeftNumber, int RightNumber)
	{
		// A product under 100 goes to x = -1.5 and scale ×1.5, otherwise x = -5 and ×1.3. So 9 x
		// 11 = 99 takes the first branch and 10 x 10 = 100 takes the second.
		if ((LeftNumber * RightNumber) < 100)
		{
			// Scale is multiplied, so a second finale call without a ShowAnswer in between
			// compounds it, for example 1.5 × 1.5 = 2.25.
			AnswerHolder.transform.localPosition = new Vector3(-1.5f, AnswerFinalePos, -2);
			AnswerHolder.transform.localScale *= 1.5f;
		}
		else
		{
			AnswerHolder.transform.localPosition = new Vector3(-5f, AnswerFinalePos, -2);
			AnswerHolder.transform.localScale *= 1.3f;
		}
		Answer.renderer.enabled = true;
		Answer.animation.Play("LargeAnswerFadeIn");
		// The fade-in runs on layer 2 and the pulse on layer 3, so both clips play together.
		Answer.animation.Play("LargeAnswerPulseAndYellow");
		AnswerIsShowing = true;
	}
	
	
	/// <summary>
	/// At 0.25 speed the fade lasts four times its clip length. WaitForAnimation then resets the
	/// camera once the fade ends.
	/// </summary>
	public void FadeOutQuestion()
	{
		animation["LargeNumbersFadeOut"].speed = 0.25f;
		animation.Play("LargeNumbersFadeOut");
		StartCoroutine(WaitForAnimation());
	}
	/// <summary>
	/// The fast fade at speed 3 does not start WaitForAnimation, so the camera is not reset here.
	/// </summary>
	public void FadeOutQuestionFast()
	{
		animation["LargeNumbersFadeOut"].speed = 3f;
		animation.Play("LargeNumbersFadeOut");
	}
	/// <summary>
	/// Polls every 0.1 s. The camera reset happens on the first check after the fade clip stops
	/// playing.
	/// </summary>
	private IEnumerator WaitForAnimation()
	{
		while (animation.IsPlaying("LargeNumbersFadeOut"))
			yield return new WaitForSeconds(0.1f);
		MainCamera.animation.Stop();
		MainCamera.transform.position = MainCameraStartPos;
	}
	/// <summary>
	/// Fades the answer text and marks it as no longer showing.
	/// </summary>
	public void FadeOutAnswer()
	{
		Answer.animation.Play("LargeAnswerFadeOut");
		AnswerIsShowing = false;
	}
	
	/// <summary>
	/// The plain pulse and the pulse-and-yellow clip share layer 3, so starting one stops the
	/// other.
	/// </summary>
	public void AnswerPulse()
	{
		Answer.animation.Play("LargeAnswerPulse");
	}
	
	/// <summary>
	/// Plays the pulse-and-yellow clip on the answer text.
	/// </summary>
	public void AnswerPulseAndYellow()
	{
		Answer.animation.Play("LargeAnswerPulseAndYellow");
	}

	/// <summary>
	/// Plays the extra-channel sound at index 8, then hands control to BringUpKeyboard.
	/// </summary>
	public void YourTurn()
	{
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 8);
		StartCoroutine(BringUpKeyboard());
		
	}
	/// <summary>
	/// If the keyboard is already up, typing is allowed at once. Otherwise the number keyboard is
	/// raised, after a 2 s wait unless the arrow was clicked, and one of the two branches below
	/// runs.
	/// </summary>
	public IEnumerator BringUpKeyboard()
	{
		 print ("BRING UP KEYBOARD");
			//if they don't touch it in 2 seconds
		if (!FullKeyboard.FullKeyboardInstance.KeyboardIsUp)
		{
			// The arrow flag is read before the wait and again after it, so a click during the 2 s
			// changes the branch taken below.
			if (!GameControl.GameControlInstance.IKnowItArrowClicked)
			{
				yield return new WaitForSeconds(2f);
			}
			//if just typing
			GameControl.GameControlInstance.BringUpNumberKeyboard();
			// With the arrow clicked, the fade is stopped and the numbers fly to the top
			// super-fast. Input is enabled after 1.5 s. The other branch leaves KeyboardDisabled
			// unchanged.
			if (GameControl.GameControlInstance.IKnowItArrowClicked)
			{
				animation.Stop("LargeNumbersFadeOut");
				LargeNumbersInstance.FlyInLargeNumbers(true, false, true);
				yield return new WaitForSeconds(1.5f);
				GameControl.GameControlInstance.KeyboardDisabled = false;
			}				
			else if (ReviewSession.ReviewSessionInstance.myQuizQuitIcon.renderer.enabled)
			{ //if we're in flow quiz review where sword and shield exist
				ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
				ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");
			}
		}
		else //user started typing, allow them to continue anyway
			GameControl.GameControlInstance.KeyboardDisabled = false;
	}
	
	/// <summary>
	/// Plays the switcheroo clip on this object together with extra-channel sound 7.
	/// </summary>
	public void Switcheroo()
	{
		animation.Play("LargeNumbersSwitcheroo");
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 7);
	}
	/// <summary>
	/// Prepares the typed-value text. Outside the quiz it takes LessonQuestion.AnswerSize with the
	/// same aspect shrink as Start, so an AnswerSize of 2 on a ratio above 1.52 gives 1.6. The quiz
	/// uses a fixed 1.5.
	/// </summary>
	public void DoNumberKeyAnimation()
	{
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.enabled = true;
		
		if (GameControl.GameControlInstance.GameScreen != GameControl.GameScreens.Quiz)
		{
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.localScale = new Vector3(LessonQuestion.LessonQuestionInstance.AnswerSize, LessonQuestion.LessonQuestionInstance.AnswerSize, LessonQuestion.LessonQuestionInstance.AnswerSize);
			if (Globals.PIXELRATIO > 1.52f) //16:9 ratio and wider
			{
				FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.localScale *= 0.8f;
			}
			else if ((Globals.PIXELRATIO > 1.33f) && (Globals.PIXELRATIO <= 1.52f))
			{
				FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.localScale *= 0.9f;
			}
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.localPosition =  new Vector3(0, LessonQuestion.LessonQuestionInstance.AnswerYPos, 0);
		}
		else
		{
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			FullKeyboard.FullKeyboardInstance.TypeTextHolder.transform.localPosition =  new Vector3(0, LessonQuestion.LessonQuestionInstance.AnswerYPos, 0);
		}
		// Opaque white, zero offset and unit scale undo any state left by the previous answer's
		// fade-out or bounce.
		FullKeyboard.FullKeyboardInstance.TypeText.renderer.material.color = new Color(1, 1, 1, 1);
		FullKeyboard.FullKeyboardInstance.TypeText.transform.localPosition = new Vector3(0, 0, 0);
		FullKeyboard.FullKeyboardInstance.TypeText.transform.localScale = new Vector3(1, 1, 1);				
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 3);
		FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextEnterValue");
	}
	
	
	/// <summary>
	/// Locks in the typed value after 1 s. SubmitReviewValue below does the same after 0.5 s.
	/// </summary>
	private IEnumerator SubmitValue()
	{
		yield return new WaitForSeconds(1f);
		FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextLockInValue");
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 5);
		FullKeyboard.FullKeyboardInstance.DimKeyboard();
	}
	
	private IEnumerator SubmitReviewValue()
	{
		yield return new WaitForSeconds(0.5f);
		FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextLockInValue");
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 5);
		FullKeyboard.FullKeyboardInstance.DimKeyboard();
	}
	
	/// <summary>
	/// Checks the typed value in lessons. -1 means nothing was entered, and nothing happens. For 6
	/// x 7, 42 sets CorrectAnswer and disables the keyboard, while 41 counts as wrong only when
	/// DidKeyWait is true; otherwise the input is left as it is.
	/// </summary>
	public void VerifyTypeTextValue(int LeftNumber, int RightNumber)
	{
		int UserResponse = GameControl.GameControlInstance.GetUserResponse();
         print ("userresponse: " + UserResponse + "   " + Time.time);
		if (UserResponse != -1)
		{
			if (UserResponse != (LeftNumber * RightNumber))
			{
				if (GameControl.GameControlInstance.DidKeyWait())
				{
					WrongAnswer();
					LessonQuestion.LessonQuestionInstance.WrongAnswerToQuestion();
					// Clearing the input and the buffer before disabling the keyboard keeps the
					// wrong digits from carrying into the next attempt.
					GameControl.GameControlInstance.ClearPreviousInput = true;
	 				GameControl.GameControlInstance.ClearKeyBoardBuffer();
					GameControl.GameControlInstance.KeyboardDisabled = true;
				}
			}
			else
			{
				LessonQuestion.LessonQuestionInstance.CorrectAnswer = true;
				GameControl.GameControlInstance.KeyboardDisabled = true;
			}
		}
	}
	
	/// <summary>
	/// On the Quiz screen this returns without checking, because ReviewSession's Update does that
	/// check.
	/// </summary>
	public void VerifyReviewValue(int LeftNumber, int RightNumber)
	{
		//if we're in quiz, this is done in the Update of ReviewSession
		if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
			return;
		
		DoVerifyReviewValue(LeftNumber, RightNumber);
	}
	
	/// <summary>
	/// Core review and quiz check. It returns once the review is complete, branches on the response
	/// (-1 means the timer ran out), and after any entered response resets ReviewLoopCount.
	/// </summary>
	public void DoVerifyReviewValue(int LeftNumber, int RightNumber)
	{
		if (ReviewSession.ReviewSessionInstance.ReviewComplete)
		{
			return;
		}
				
		int UserResponse = GameControl.GameControlInstance.GetUserResponse();

		if (UserResponse != -1)
		{
			// Buttons stay off until InitializeNumbers turns them back on for the next quiz
			// question.
			if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
			{
				GameControl.GameControlInstance.AllowButtons = false; //only really need for quiz since there's one less init question
				print ("ALLOW BUTTONS IS NOW FALSE, USERRESPONSE: " + UserResponse + "   " + Time.time);
			}
		
			// With 10 questions and 9 correct, this entry is the last one, so the quit button
			// animates off whether this answer is right or wrong.
			if ((GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review) && (ReviewSession.ReviewSessionInstance.CorrectCount == ReviewSession.ReviewSessionInstance.NumberOfQuestions - 1))
			{	//we're in review, and we're putting in the last review answer
				GameControl.GameControlInstance.QuitQuestionButtonLeaves();	//sets the x button to animate off
			}
			JingleData.JingleDataInstance.ReviewLoopCount = 0;
			if (UserResponse != (LeftNumber * RightNumber))
			{
				// Review wrong answers count only after a key wait. Quiz wrong answers count at
				// once.
				if (GameControl.GameControlInstance.DidKeyWait() || GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
				{
					WrongAnswer();
					
					if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
					{
						animation.Play("LargeNumbersFadeOut");
						// The need-new flag makes the next EstablishReviewQuestion call fetch a
						// new quiz question even though ReviewQuestionEstablished is still true.
						NeedNewQuizQuestion = true;
						
						//puts the answer into the box and adds it to QuizAnswers
						JingleData.JingleDataInstance.QuizInCorrectAnswer();
					}
					else
					{
						animation.Play("LargeNumbersFadeOut");
						JingleData.JingleDataInstance.ReviewError(false);
						ReviewSession.ReviewSessionInstance.IncrementReviewCounter();
						// The review question is rebuilt on the next EstablishReviewQuestion call,
						// and the hint and picture flags start fresh.
						NeedNewReviewQuestion = true;
						ReviewSession.ReviewSessionInstance.AskedForAudioHint = false;
						ReviewSession.ReviewSessionInstance.AskedForPictureHint = false;
						ReviewSession.ReviewSessionInstance.PictureShowing = false;
						ReviewSession.ReviewSessionInstance.PictureFaded = false;
						CardPicColor.renderer.enabled = false;
					}
					GameControl.GameControlInstance.ClearPreviousInput = true;
		 			GameControl.GameControlInstance.ClearKeyBoardBuffer();
					GameControl.GameControlInstance.KeyboardDisabled = true;
					// The review branch has already cleared AskedForPictureHint, so this scale-in
					// can happen only after a quiz wrong answer.
					if (ReviewSession.ReviewSessionInstance.AskedForPictureHint)
					{
						CardPicColor.animation.Play("CardPicColorScaleIn");
						ReviewSession.ReviewSessionInstance.PictureFaded = false;
					}
				}

			}
			else
			{
				// On a correct answer the clues and switcheroo are cleared. In the quiz the
				// stopwatch button is pressed, the timer is paused and the answer is recorded, and
				// the quit button is disabled when this was the last one.
				print ("FOUND A CORRECT REVIEW ANSWER " + Time.time);
				FullKeyboard.FullKeyboardInstance.ClueJingleActive = false;
				FullKeyboard.FullKeyboardInstance.CluePictureActive = false;
				GameControl.GameControlInstance.SwitcherooStatus = GameControl.SwitcherooStatusType.Inactive;
				if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
				{
					ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchRightButtonPress");
					GameControl.GameControlInstance.PauseQuizTimer();
					JingleData.JingleDataInstance.QuizCorrectAnswer();
					if (ReviewSession.ReviewSessionInstance.GetCorrectCount() == (ReviewSession.ReviewSessionInstance.NumberOfQuestions - 1))
					{
						//this fixes scenario where you go too fast thru the last review/quiz question and timeout button is still live
						ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
					}
				}
				GameControl.GameControlInstance.KeyboardDisabled = true;
				// Clearing this lets the next EstablishReviewQuestion call build a new question.
				ReviewQuestionEstablished = false; //will allow new question
				ReviewSession.ReviewSessionInstance.AskedForAudioHint = false;
				ReviewSession.ReviewSessionInstance.AskedForPictureHint = false;
				ReviewSession.ReviewSessionInstance.PictureShowing = false;
				ReviewSession.ReviewSessionInstance.PictureFaded = false;
				CardPicColor.renderer.enabled = false;
				// The reward runs as a coroutine, so this method returns before the counter is
				// incremented.
				StartCoroutine(PlayCorrectEffect());
			}
		}
		else //user hasn't entered anything but timer has run out
		{
			// With no entry, nothing happens until ReviewLoopCount reaches at least 3. Then the
			// question is dropped and TimedOut is set.
			if (JingleData.JingleDataInstance.ReviewLoopCount >= 3) 
			{	//NOTE: forcing this to happen with >= 3 (instead of ==3) forces review timeout in flow so path 06-2 happens
				GameControl.GameControlInstance.KeyboardDisabled = true;
				ReviewQuestionEstablished = false; //will allow new question
				ReviewSession.ReviewSessionInstance.AskedForAudioHint = false;
				ReviewSession.ReviewSessionInstance.AskedForPictureHint = false;
				ReviewSession.ReviewSessionInstance.PictureShowing = false;
				ReviewSession.ReviewSessionInstance.PictureFaded = false;
				CardPicColor.renderer.enabled = false;
				animation.Play("LargeNumbersFadeOut");					
				ReviewSession.ReviewSessionInstance.TimedOut = true;//need to leave LessonPlan in general
			}
		}
	}
	
	
	/// <summary>
	/// Fades the question, waits 0.1 s, or 0.7 s in the quiz, then increments the review counter.
	/// It then plays the sound, text and star effects and clears the input.
	/// </summary>
	private IEnumerator PlayCorrectEffect()
	{
		animation.Play("LargeNumbersFadeOut");
		if (GameControl.GameControlInstance.GameScreen != GameControl.GameScreens.Quiz)	
		{
			yield return new WaitForSeconds( 0.1f );
		}
		else
		{
			yield return new WaitForSeconds( 0.7f );
		}
		
			ReviewSession.ReviewSessionInstance.IncrementReviewCounter();
	
		PlayCorrectAnswerSound();
		FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextCorrectAnswerFadeOut");
		ReviewSession.ReviewSessionInstance.NumberCompleteText.animation.Play("NumberCompleteShootStars");
		// The emitter is placed at NumberCompleteText's position with this object's rotation, and
		// the reference is kept in StarCorrectEffect.
		StarCorrectEffect = Instantiate(ReviewSession.ReviewSessionInstance.StarEmitterPrefab, ReviewSession.ReviewSessionInstance.NumberCompleteText.transform.position, transform.rotation) as GameObject;
		//may not even need this
		GameControl.GameControlInstance.ClearPreviousInput = true;
 		GameControl.GameControlInstance.ClearKeyBoardBuffer();
	}
	
	
	/// <summary>
	/// Picks a correct-answer sound that repeats none of the last four. With a history of 3, 7, 1
	/// and 9, drawing 7 is rejected; drawing 5 shifts the history to 5, 3, 7, 1 and plays index
	/// 270.
	/// </summary>
	private void PlayCorrectAnswerSound()
	{
		int mprand = CommonUtils.GetUnityRandomNumberRange(0, 13);
		// The loop ends only when a value outside the four remembered ones comes up, so the random
		// range must hold at least five values.
		while ((mprand == LastRandomForCorrectAnswer) || (mprand == LastRandom2Ago) || (mprand == LastRandom3Ago) || (mprand == LastRandom4Ago))
			mprand = CommonUtils.GetUnityRandomNumberRange(0, 13);
		LastRandom4Ago = LastRandom3Ago;
		LastRandom3Ago = LastRandom2Ago;
		LastRandom2Ago = LastRandomForCorrectAnswer;
		LastRandomForCorrectAnswer = mprand;		  
		int mycorrectindex = mprand + 265;
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, mycorrectindex);
	}
	/// <summary>
	/// Plays the wrong-answer fade on the typed text. Callers clear the input themselves.
	/// </summary>
	private void WrongAnswer()
	{
		FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextWrongAnswerFadeOut");
	}
	
	
	/// <summary>
	/// Brightens the keyboard after a 1 s delay.
	/// </summary>
	private IEnumerator BrightenKeyboard()
	{
		yield return new WaitForSeconds(1f);
		FullKeyboard.FullKeyboardInstance.BrightenKeyboard();	
	}
	
	//NOTE: called at LessonPlan, as opposed to screen finale kickoff, which is called for Addloop
	public void FinaleKickOff()
	{
		// Lesson finale. Outside the question box, and with ReviewHelpQuestions at -1, it also
		// plays cheering and confetti. Both branches otherwise show the product, move the camera
		// and card picture, hide the question and slide the keyboard out.
		if ((!GameControl.GameControlInstance.FromQuestionBox) && (GameControl.GameControlInstance.ReviewHelpQuestions == -1))
		{
			//slightly silly for these to be here.
			StartCoroutine(PlayBackgroundCheering());
		
			CardPicHolder.transform.localPosition = new Vector3(-4.5f, -50, -1);
			CardPicHolder.transform.localScale = new Vector3(10f, 10f, 10f);

			TextMesh FinaleTypeTextMesh = (TextMesh)FullKeyboard.FullKeyboardInstance.TypeText.GetComponent(typeof(TextMesh));
			// Shows the product of JingleData's operands, so 8 and 9 give "72".
			FinaleTypeTextMesh.text = ((JingleData.JingleDataInstance.LeftNumber * JingleData.JingleDataInstance.RightNumber)).ToString();
			MainCamera.animation.Play("MainCameraFinalePos");
			// Restores normal fade speed after FadeOutQuestion (0.25) or FadeOutQuestionFast (3)
			// has changed it.
			animation["LargeNumbersFadeOut"].speed = 1f;
			TurnQuestionOff();
			FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextBounce");
			Confetti1.particleEmitter.emit = true;
			Confetti2.particleEmitter.emit = true;
			LessonQuestion.LessonQuestionInstance.ReadyForEnding = true;
			FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		}
		else //we're in question box
		{
			CardPicHolder.transform.localPosition = new Vector3(-4.5f, -50, -1);
			CardPicHolder.transform.localScale = new Vector3(10f, 10f, 10f);

			TextMesh FinaleTypeTextMesh = (TextMesh)FullKeyboard.FullKeyboardInstance.TypeText.GetComponent(typeof(TextMesh));
			FinaleTypeTextMesh.text = ((JingleData.JingleDataInstance.LeftNumber * JingleData.JingleDataInstance.RightNumber)).ToString();
			MainCamera.animation.Play("MainCameraFinalePos");
			animation["LargeNumbersFadeOut"].speed = 1f;
			TurnQuestionOff();
			FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextBounce");
			LessonQuestion.LessonQuestionInstance.ReadyForEnding = true;
			FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		}
		
	}
	/// <summary>
	/// Plays cheering at volume 0.2, or 0.8 when the arrow was clicked. It polls until the channel
	/// stops and then restores full volume.
	/// </summary>
	private IEnumerator PlayBackgroundCheering()
	{
		Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.EXTRA_SOUNDS);
		if (!GameControl.GameControlInstance.IKnowItArrowClicked)
			Ch.audio.volume = 0.2f;
		else
			Ch.audio.volume = 0.8f;
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 281);
		while (Ch.audio.isPlaying)
			yield return new WaitForSeconds(0.1f);
			Ch.audio.volume = 1;
	}
	
	//once you pause and resume it takes 1 pause to move the finale along
	//if they let it run, or skip button gets plunked down, there's no issue
	public void QuizFinaleNoTime()
	{
		// Ends the quiz when time runs out: the stopwatch unshrinks, the keyboard, counter and
		// question fade out, and the timer ends before WaitThenQuizNoTime takes over.
		ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchUnshrink");
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		ReviewSession.ReviewSessionInstance.NumberCompleteText.animation.Play("NumberCompleteFadeOut");
		animation.Play("LargeNumbersFadeOut");
		FullKeyboard.FullKeyboardInstance.TypeText.animation.Play("TypeTextCorrectAnswerFadeOut");
		GameControl.GameControlInstance.EndQuizTimer();
		StartCoroutine(WaitThenQuizNoTime());
	}
	/// <summary>
	/// Waits 1 s, shows "Out of time!", then waits 4 s more. It then fades the main channel from
	/// full volume, resets the graphics and leaves the quiz.
	/// </summary>
	private IEnumerator WaitThenQuizNoTime()
	{
		yield return new WaitForSeconds(1f);
		ReviewSession.ReviewSessionInstance.LessonCompleteHolder.transform.localPosition = new Vector3(0, 0, -4);
		TextMesh myCompleteTextMesh = (TextMesh)ReviewSession.ReviewSessionInstance.LessonCompleteText.GetComponent(typeof(TextMesh));
		myCompleteTextMesh.text = "Out of time!";
		ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchFadeOut");
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeIn");
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerPulse");
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 296);
		
		//stall for just a little longer so the kid can hear buzzer and see the final msg
		yield return new WaitForSeconds(4f);
		Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume");
		// Waits until FadeDownVolume brings the volume to 0. If the clip stops above 0, the rest
		// of the coroutine does not run.
		while (Ch.audio.volume > 0)
			yield return new WaitForSeconds(0.1f);
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeOut");
		JingleData.JingleDataInstance.ResetLessonGraphics();
		
		// A quiz started outside the flow returns to the welcome screen. From the flow it goes to
		// lesson select and starts the music if it is off.
		if (!GameControl.GameControlInstance.QuizFromFlow)
		{
			GameControl.GameControlInstance.GotoWelcomeScreen();
		}
		else
		{
			GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.LessonSelect);
			if (!MusicController.MusicControllerInstance.MusicIsOn)
				MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		}
	}
	
	/// <summary>
	/// Routes the end of a review or quiz. Quiz goes to WaitThenQuizComplete. A review with errors
	/// goes to ReviewHelp. From the question box, an error-free review gets the mini completion;
	/// otherwise a review that still needs a quiz gets WaitThenQuizNeeded, and the rest get the
	/// cheer.
	/// </summary>
	public void ReviewFinaleKickOff()
	{
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		ReviewSession.ReviewSessionInstance.NumberCompleteText.animation.Play("NumberCompleteFadeOut");
		FullKeyboard.FullKeyboardInstance.ClueJingleButtonFlyOff();
		FullKeyboard.FullKeyboardInstance.CluePictureButtonFlyOff();
		
		if (GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz)
		{
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchUnshrink");
			ReviewSession.ReviewSessionInstance.myQuizQuitIcon.animation.Play("QuizQuitIconFlyOff");	
			GameControl.GameControlInstance.EndQuizTimer();
			StartCoroutine(WaitThenQuizComplete());
		}
		else
		{//Review Screen
			if (GameControl.GameControlInstance.FromQuestionBox) //called from 04-2 to supercharge kid who missed 12x12 problem, just display cheer for 4s then exit.
			{
				if (!JingleData.JingleDataInstance.IsReviewErrorFree())
				{
					StartCoroutine(WaitThenReviewHelp());
				}
				else
				{
					StartCoroutine(WaitThenMiniReviewComplete());
				}
			}
			else
			{
				if (!JingleData.JingleDataInstance.IsReviewErrorFree())
				{
					StartCoroutine(WaitThenReviewHelp());
				}
				else if (JingleData.JingleDataInstance.IsQuizNeeded())
				{
					StartCoroutine(WaitThenQuizNeeded());
				}
				else
				{
					// Confetti is skipped when the lesson is being replayed, but the cheer still
					// runs.
					if (!GameControl.GameControlInstance.ReplayingLesson)
					{
						Confetti1.particleEmitter.emit = true;
						Confetti2.particleEmitter.emit = true;				
					}
					StartCoroutine(WaitThenCheer(false));
				}
			}
		}
	}
	
	/// <summary>
	/// Clears the keyboard, counter and clue buttons, then runs the "Too Late!" sequence.
	/// </summary>
	public void ReviewTimedOut()
	{
		FullKeyboard.FullKeyboardInstance.MoveOutKeyboard(false);
		ReviewSession.ReviewSessionInstance.NumberCompleteText.animation.Play("NumberCompleteFadeOut");
		FullKeyboard.FullKeyboardInstance.ClueJingleButtonFlyOff();
		FullKeyboard.FullKeyboardInstance.CluePictureButtonFlyOff();
		StartCoroutine(WaitThenReviewTimedOut());
	}
	
	/// <summary>
	/// Switches to the ReviewHelp screen after 2 s.
	/// </summary>
	private IEnumerator WaitThenReviewHelp()
	{
		yield return new WaitForSeconds(2f);
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.ReviewHelp);		
	}
	
	/// <summary>
	/// The quit button leaves at once. The text and sounds come after 1 s, and after 5 s more the
	/// main channel fades, the graphics reset and lesson select opens with music.
	/// </summary>
	private IEnumerator WaitThenReviewTimedOut()
	{
		GameControl.GameControlInstance.QuitQuestionButtonLeaves();
		yield return new WaitForSeconds(1f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 2);
		ReviewSession.ReviewSessionInstance.LessonCompleteHolder.transform.localPosition = new Vector3(0, 0, -4);
		TextMesh myCompleteTextMesh = (TextMesh)ReviewSession.ReviewSessionInstance.LessonCompleteText.GetComponent(typeof(TextMesh));
		myCompleteTextMesh.text = "Too Late!";
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 296);
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeIn");
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerPulse");
		yield return new WaitForSeconds(5f);
		Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume");
		while (Ch.audio.volume > 0)
			yield return new WaitForSeconds(0.1f);
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeOut");
		JingleData.JingleDataInstance.ResetLessonGraphics();
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.LessonSelect);
		MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
	}
	
	/// <summary>
	/// Timeline: confetti at 0.5 s and a cheer with "Review\nComplete!" 1 s later. The main channel
	/// fades and music starts, the text fades after 3 s, the stopwatch appears 0.5 s later, and
	/// after 1 s more the EndReview screen opens.
	/// </summary>
	private IEnumerator WaitThenQuizNeeded()
	{
		GameControl.GameControlInstance.TaskFailed = false;
		yield return new WaitForSeconds(0.5f);
		Confetti1.particleEmitter.emit = true;
		Confetti2.particleEmitter.emit = true;
		yield return new WaitForSeconds(1f);
		LessonQuestion.LessonQuestionInstance.PlayRandomCheer();
		TextMesh myCompleteTextMesh = (TextMesh)ReviewSession.ReviewSessionInstance.LessonCompleteText.GetComponent(typeof(TextMesh));
		myCompleteTextMesh.text = "Review\nComplete!";
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeIn");
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerPulse");
		Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume");
		while (Ch.audio.volume > 0)
			yield return new WaitForSeconds(0.1f);
		MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		yield return new WaitForSeconds(3);
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeOut");
		yield return new WaitForSeconds(0.5f);
		ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchJumpIn");
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 17);
		ReviewSession.ReviewSessionInstance.StopWatchBase.renderer.enabled = true;
		ReviewSession.ReviewSessionInstance.StopWatchNeedle.renderer.enabled = true;
		ReviewSession.ReviewSessionInstance.StopWatchHSNeedle.renderer.enabled = true;
		ReviewSession.ReviewSessionInstance.StopWatchLeftButton.renderer.enabled = true;
		ReviewSession.ReviewSessionInstance.StopWatchRightButton.renderer.enabled = true;
		yield return new WaitForSeconds(1f);
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.EndReview); 
	}
	/// <summary>
	/// Logs the quiz result, then decides on CheckBestQuizTime(true). A new best time gets confetti
	/// and a needle animation; otherwise a medal check and, if no medal is up, "Bravo!". Flow
	/// quizzes then clean up and run the lesson cheer.
	/// </summary>
	private IEnumerator WaitThenQuizComplete()
	{
		// The logged flag comes from CheckBestQuizTime(false), which is a separate call from the
		// CheckBestQuizTime(true) that picks the branch below.
		string boolString = "NEW BEST TIME: " + GameControl.GameControlInstance.CheckBestQuizTime(false).ToString();
		EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.QUIZ.ToString(), 
											 Analytics.EventActions.QUIZ_COMPLETE.ToString(), 
											 "DIFFICULTY: " + ReviewSession.ReviewSessionInstance.SetDifficulty + 1 + 
											 "TIME: " + Convert.ToInt64(ReviewSession.ReviewSessionInstance.CurrentQuizTime) +
											 " " + boolString +
											 " ("+ Globals.GetCurrentUserNameLegacy() + ")", 
											 Analytics.Instance.LogTimeStamp() );
		GameControl.GameControlInstance.TaskFailed = false;
		yield return new WaitForSeconds(1f);
		ReviewSession.ReviewSessionInstance.LessonCompleteHolder.transform.localPosition = new Vector3(0, 0, -4);
		TextMesh myCompleteTextMesh = (TextMesh)ReviewSession.ReviewSessionInstance.LessonCompleteText.GetComponent(typeof(TextMesh));
		if (GameControl.GameControlInstance.CheckBestQuizTime(true))
		{
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 281); //confetti 
			ReviewSession.ReviewSessionInstance.DisplayQuizBestTime(true, 0, false);
			Confetti1.particleEmitter.emit = true;
			Confetti2.particleEmitter.emit = true;	
			Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
			Ch.audio.volume = 1;
			Ch.animation.Play("FadeDownVolume");
			while (Ch.audio.volume > 0)
				yield return new WaitForSeconds(0.1f);
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchLeftButtonPress");
			yield return new WaitForSeconds(0.2f);
			//rotates new needle behind old needle
			iTween.RotateBy(ReviewSession.ReviewSessionInstance.StopWatchHSNeedlePivot, iTween.Hash("y", Globals.SAVEDPROGRESS.BestQuizTime / 600f + 5 - ReviewSession.ReviewSessionInstance.TempBestTime / 600f, "time", 3f, "islocal", true));
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 15);
			MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
			yield return new WaitForSeconds(4);
			GameControl.GameControlInstance.CheckForMedal();
			yield return new WaitForSeconds(1);
			//PART OF LESSON CHECK SCREEN
			if (!GameControl.GameControlInstance.QuizFromFlow)
			{
				GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.EndQuiz);
			}
			if (ReviewSession.ReviewSessionInstance.MedalIsUp)
				ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchFadeOut");
			yield return new WaitForSeconds(1);
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("QuizBestTimeFadeOut");	
		}
		else
		{
			ReviewSession.ReviewSessionInstance.DisplayQuizBestTime(false, 0, true);
			yield return new WaitForSeconds(3);
			GameControl.GameControlInstance.CheckForMedal();
			//PART OF LESSON CHECK SCREEN
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchFadeOut");
			if (!ReviewSession.ReviewSessionInstance.MedalIsUp)
			{
				LessonQuestion.LessonQuestionInstance.PlayRandomCheer();
				myCompleteTextMesh.text = "Bravo!";
				ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeIn");
				ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerPulse");
			}
			yield return new WaitForSeconds(1);
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("QuizBestTimeFadeOut");
			yield return new WaitForSeconds(3);
			//PART OF LESSON CHECK SCREEN
			if (!GameControl.GameControlInstance.QuizFromFlow)
			{
				GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.EndQuiz);	
			}
		}
		// Only flow quizzes get here with more to do: after 3 s the quiz is cleaned up and the
		// lesson cheer runs with isquiz true.
		if (GameControl.GameControlInstance.QuizFromFlow)
		{
			yield return new WaitForSeconds(3);			
			GameControl.GameControlInstance.QuizCleanup();
			StartCoroutine(WaitThenCheer(true));
		}
	}
	
	/// <summary>
	/// Waits 1 s, shows "Good Job!" for 5 s, fades the main channel, then returns to lesson select
	/// and logs the review as complete.
	/// </summary>
	private IEnumerator WaitThenMiniReviewComplete()
	{
		//this was 0x0 review supercharge from 04-2
		yield return new WaitForSeconds(1f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 279);
		ReviewSession.ReviewSessionInstance.LessonCompleteHolder.transform.localPosition = new Vector3(0, 0, -4);
		TextMesh myCompleteTextMesh = (TextMesh)ReviewSession.ReviewSessionInstance.LessonCompleteText.GetComponent(typeof(TextMesh));
		myCompleteTextMesh.text = "Good Job!";
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeIn");
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerPulse");
		yield return new WaitForSeconds(5);
		Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.MAIN_SOUNDS);
		Ch.audio.volume = 1;
		Ch.animation.Play("FadeDownVolume");
		while (Ch.audio.volume > 0)
			yield return new WaitForSeconds(0.1f);
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeOut");
		JingleData.JingleDataInstance.ResetLessonGraphics();
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.LessonSelect);
		MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.REVIEW.ToString(), 
												 Analytics.EventActions.REVIEW_COMPLETE.ToString(),  
												 "LESSON #: " + (Globals.SAVEDPROGRESS.PresentLesson + 1) + " (" + Globals.GetCurrentUserName() + ")", 
												 Analytics.Instance.LogTimeStamp() );
		
	}
	
	/// <summary>
	/// Shows lesson or program completion and logs it. After 5 s it either moves to EndQuiz or
	/// EndReview, possibly prompting for a rating, or runs the end-of-game sequence into the
	/// credits.
	/// </summary>
	private IEnumerator WaitThenCheer(bool isquiz)
	{
		LessonCompleteScreenUp = true;
		GameControl.GameControlInstance.TaskFailed = false;
		yield return new WaitForSeconds(1f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 281);
		ReviewSession.ReviewSessionInstance.LessonCompleteHolder.transform.localPosition = new Vector3(0, ReviewSession.ReviewSessionInstance.LessonCompleteNodeHeight, -4);
		TextMesh myCompleteTextMesh = (TextMesh)ReviewSession.ReviewSessionInstance.LessonCompleteText.GetComponent(typeof(TextMesh));

		// PresentLesson 8 shows "Lesson 9\nComplete!", while 9 or more shows "Program\nComplete!".
		if (Globals.SAVEDPROGRESS.PresentLesson + 1 < 10)
		{
			myCompleteTextMesh.text = "Lesson " + (Globals.SAVEDPROGRESS.PresentLesson + 1) + "\nComplete!";	
			EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.LESSON.ToString(), 
												 Analytics.EventActions.LESSON_COMPLETE.ToString(),  
												 "Lesson #" + (Globals.SAVEDPROGRESS.PresentLesson + 1) + " (" + Globals.GetCurrentUserNameLegacy() + ")", 
												 Analytics.Instance.LogTimeStamp() );
		}
		else
		{
			myCompleteTextMesh.text = "Program\nComplete!";
			EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.PROGRAM.ToString(), 
												 Analytics.EventActions.PROGRAM_COMPLETE.ToString(), 
												 "Lesson #" + (Globals.SAVEDPROGRESS.PresentLesson + 1) + " (" + Globals.GetCurrentUserNameLegacy() + ")", 
												 Analytics.Instance.LogTimeStamp() );
		}
		
		GameControl.GameControlInstance.AllowButtons = true; // added so that DIAMONDS button will light up
		
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerFadeIn");
		ReviewSession.ReviewSessionInstance.LessonCompleteText.animation.Play("LargeAnswerPulse");
		ReviewSession.ReviewSessionInstance.SummaryPicRootNode.transform.localPosition = new Vector3(0, ReviewSession.ReviewSessionInstance.LessonCompleteNodeHeight, 0);
		SummaryPictures.SummaryPicturesInstance.SetPics(Globals.SAVEDPROGRESS.PresentLesson, 1);
		yield return new WaitForSeconds(5);
		if (Globals.SAVEDPROGRESS.PresentLesson + 1 < 10)
		{
			// The rating prompt appears only when the app is unrated and rating is enabled. It
			// gets deals only for the first lesson with no owned lesson and deals enabled.
			if ((Globals.SAVEDSTATE.RatedApp == false) && (Globals.RateAppEnabled == true))
			{
				//games not yet added to praise box
				if ((Globals.SAVEDPROGRESS.PresentLesson == 0) && (Globals.SAVEDSTATE.OwnLesson == 0) && (Globals.enableRateAppDeals == true))	
					StartCoroutine(GameControl.GameControlInstance.LaunchRateApp(true));
				else
					StartCoroutine(GameControl.GameControlInstance.LaunchRateApp(false));
			}
			// isquiz picks EndQuiz over EndReview. WaitThenQuizComplete passes true and
			// ReviewFinaleKickOff passes false.
			if (isquiz)
			{
				GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.EndQuiz);
			}
			else
			{
				GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.EndReview); 
			}
			MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		}
		else
		{ //end of game
			
			GC.Collect();
			print ("BEAT THE GAME, ADD SPECIAL AUDIO, TRANSITION TO CREDITS " + Time.time);
			//special audio
			yield return new WaitForSeconds(5);
			ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 295);
			Ch = ChannelManager.ChannelManagerInstance.GetChannel(ChannelManager.SoundChannels.SECONDARY_SOUNDS);
			
			// Polls every 0.5 s until secondary sound 295 stops, then waits 0.5 s more before
			// clearing the screen.
			while(Ch.audio.isPlaying)
			{
				yield return new WaitForSeconds(0.5f);
			}
			yield return new WaitForSeconds(0.5f);
			GameControl.GameControlInstance.LessonSelectCleanup();
			JingleData.JingleDataInstance.ClearScreen();
			JingleData.JingleDataInstance.ResetLessonGraphics();
			GameControl.GameControlInstance.CreditsFromFinale = true;
			StartCoroutine(Credits.CreditsInstance.InitializeCredits());
			// Moves progress past the last lesson and saves it at once, after the credits
			// coroutine has been started.
			Globals.SAVEDPROGRESS.CurrentLesson = 100;
			Globals.SAVEDPROGRESS.CurrentLessonQuestion = 0; //makes us not come up as incomplete for progress bar
			Globals.SaveProgressAbsolute();
		}
	}
	
	
	/// <summary>
	/// Disables buttons, resets the lesson graphics over 1 s, then opens lesson select and starts
	/// its intro coroutine.
	/// </summary>
	public IEnumerator WaitForBasicsContinue()
	{
		GameControl.GameControlInstance.AllowButtons = false;
		yield return new WaitForSeconds(0.75f);
		JingleData.JingleDataInstance.ResetLessonGraphics();
		yield return new WaitForSeconds(0.25f);
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.LessonSelect);
		StartCoroutine(LessonSelect.LessonSelectInstance.AreYouReadyForSomeFun());
	}
	
	/// <summary>
	/// Resumes the quiz timer only on the Quiz screen and only when it is paused, pressing the
	/// stopwatch's right button as it does so.
	/// </summary>
	public void StartQuizTimer()
	{
		if ((GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz) && (GameControl.GameControlInstance.QuizTimerPaused))
		{
			ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("StopWatchRightButtonPress");
			GameControl.GameControlInstance.RestartQuizTimer();
		}
	}
	
	
}
