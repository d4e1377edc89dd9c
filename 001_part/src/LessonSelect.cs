/*
 * Builds and animates the lesson summary screen. InitializeScreen is started by
 * InititalizeLessonSelect, or by Update when the PreviousLesson or AdvanceLesson flags are set. It
 * tints the backdrop, slides the arrows in or out, sizes a backing object and creates one row per
 * question under it. Row objects and their number text meshes go into static arrays of size
 * MaxNum, so the highlight coroutines can animate them later. GameControl's AllowButtons is off
 * while the screen builds. It comes back at the end of the build, or from the instruction
 * coroutine when one was started.
 */
using UnityEngine;
using System;
using System.Collections;

public class LessonSelect : MonoBehaviour {
	/// <summary>
	/// Inspector test switches: Update consumes each one, resets it to false and plays the matching
	/// lock icon animation once.
	/// </summary>
	public bool TestUnlockIcon;
	public bool TestPurchaseUnlockIcon;
	public bool TestLockIcon;
	
	public TopTitle TopTitleScript;
	
	/// <summary>
	/// Capacity of the static row arrays. It is also the threshold at which a number counts as two
	/// digits (10 or more) when the backing is sized.
	/// </summary>
	private const int MaxNum = 10;
	
	public GameObject QuestionPrefab;
	public GameObject QuestionPrefabDim;
	public GameObject ReviewPrefab;
	public GameObject ReviewPrefabDim;
	public GameObject QuestionBackingPrefab;
	
	/// <summary>
	/// Indexed by row count minus 3, so entry 0 is for a 3-row list: lists need at least 3 rows and
	/// at most the array length plus 2. A zero entry is treated as 1.
	/// </summary>
	public float[] QuestionSpacing;	
	public float[] QuestionScale;	
	
	public float QuestionLineHeightOffset;
	/// <summary>
	/// Also indexed by row count minus 3; it multiplies the backing's computed Y scale.
	/// </summary>
	public float[] BackingHeightMult;
	
	public GameObject PivotNode;
	public GameObject SummaryRootHeightNode;
	public GameObject WidthScaler;

	public Color[] LessonColors;
	public GameObject Backdrop;
	public GameObject LockIconHolder;
	public GameObject LockIconBase;
	public GameObject LockIconArm;
	
	public GameObject myCamera;
	
	[NonSerialized]
	public bool PlayPurchaseUnlockSound = false;
	/// <summary>
	/// True while the lock icon sits in the locked pose. InitializeScreen compares against it so
	/// the lock or unlock animation plays only when the state changes.
	/// </summary>
	[NonSerialized]
	public bool LockIsShowing = false;
	
	
	/// <summary>
	/// Request flags set from outside. Update handles each on the next frame, clears it, and moves
	/// one page back or forward only if that page exists.
	/// </summary>
	[NonSerialized]
	public bool PreviousLesson = false;
	[NonSerialized]
	public bool AdvanceLesson = false;
	/// <summary>
	/// Set in Awake; ListQuestionIcon reads myBacking, YouAreHerePrefab and YouAreHereShown through
	/// it.
	/// </summary>
	public static LessonSelect LessonSelectInstance;
    
    /// <summary>
    /// Backing created by the latest InitializeScreen; ListQuestionIcon.Start reads its X scale to
    /// place icons.
    /// </summary>
    [NonSerialized]
    public GameObject myBacking;
    /// <summary>
    /// 1-based number of the lesson page shown, or -1 until the first build.
    /// </summary>
    [NonSerialized]
    public int CurrLessonPage;
    private int ToLessonPage;
    /// <summary>
    /// 0, 1 or 2: how many extra digit columns the list needs. Each one widens the backing by
    /// BackingWidthExtraCharAdjust.
    /// </summary>
    [NonSerialized]
    public int ExtraCharCounter = 0;
	
	public GameObject LeftArrow;
	public GameObject RightArrow;
	/// <summary>
	/// Whether each arrow is on screen. MoveArrow moves relative to the current position, so these
	/// flags keep an arrow from sliding twice the same way.
	/// </summary>
	private bool LeftArrowIsIn;
	private bool RightArrowIsIn;
	
	/// <summary>
	/// Set by InitializeScreen; Update does nothing before then, and nothing in this class clears
	/// it.
	/// </summary>
	private bool LessonSelectActive = false;
	
	public int TestLessonNumber = 2;
	
	public float BackingWidth = 4;
	public float BackingWidthExtraCharAdjust = .75f;
	public float ExtraCharXBump = 2;
	public float LessonColorFadeSpeed = 2;
	
	/// <summary>
	/// Y of the summary root and the backing; the rows are centred on it.
	/// </summary>
	public float PivotHeight = 10;
	
	/// <summary>
	/// Distance an arrow travels when it slides in or out.
	/// </summary>
	public float ArrowOffScreenXBumpAmount = 15;
	public float ArrowMoveSpeed = .5f;
	
	/// <summary>
	/// Set by either instruction coroutine. Once true, the normal instructions do not start again.
	/// </summary>
	[NonSerialized]
	public bool AudioInstructionsGiven = false;
	
	public bool InstructionsOn = true;
	
	/// <summary>
	/// Tells InitializeScreen not to re-enable buttons itself, because an instruction coroutine
	/// will.
	/// </summary>
	private bool InstructionsIsPlaying = false;
	
	[NonSerialized]
	public bool YouAreHereIsIn = false;
	[NonSerialized]
	public bool YouAreHereShown = false;
	
	public GameObject YouAreHerePrefab;
	
	/// <summary>
	/// Indexed by row number, filled by InitializeScreen and read by the highlight coroutines.
	/// Entries left over from an earlier, longer list are not cleared.
	/// </summary>
	public static GameObject[] Questions = new GameObject[MaxNum];
	public static GameObject[] myLeftNumber = new GameObject[MaxNum];
	public static TextMesh[] myLeftTextMesh = new TextMesh[MaxNum];
	public static GameObject[] myRightNumber = new GameObject[MaxNum];
	public static TextMesh[] myRightTextMesh = new TextMesh[MaxNum];
	
	/// <summary>
	/// 1 for a row where exactly one number has two digits, which shifts that row left by
	/// ExtraCharXBump times the row scale; 0 otherwise.
	/// </summary>
	public static float[] myExtraChar = new float[MaxNum];
	
	void Awake() {
		print("Globals.SAVEDPROGRESS.CurrentLesson: " + Globals.SAVEDPROGRESS.CurrentLesson);
		LessonSelectInstance = this;
		// Layer 2 gives the click highlight priority over arrow animations running on lower
		// layers.
		LeftArrow.animation["LargeArrowClickHighlight"].layer = 2;
		RightArrow.animation["LargeArrowClickHighlight"].layer = 2;
        CurrLessonPage = -1;  // THIS is for backbuttons
	}
	
	/// <summary>
	/// Forces a garbage collection, then starts the build. isreviewhelp selects the review help
	/// variant: no review row, no progress buttons, both arrows hidden, and per-question answer
	/// icons.
	/// </summary>
	public void InititalizeLessonSelect(int LessonNumber, bool isreviewhelp)
	{
		
		System.GC.Collect();
		
		StartCoroutine(InitializeScreen(LessonNumber,isreviewhelp));
		
		
	}
	
	private IEnumerator InitializeScreen(int LessonNumber,bool isreviewhelp)
	{
		print("LessonNumber: " + LessonNumber + " isreviewehlp: " + isreviewhelp + "   " + Time.time);
		Debug.Log("SaveProgress - PresentLesson: " +
			Globals.SAVEDPROGRESS.PresentLesson + " CurrentLesson: " + Globals.SAVEDPROGRESS.CurrentLesson +
			"  " + Time.time);
		Debug.Log("SaveProgress - PresentLessonQuestion: " +
			Globals.SAVEDPROGRESS.PresentLessonQuestion + " CurrentLessonQuestion: " +
				Globals.SAVEDPROGRESS.CurrentLessonQuestion +
			"  " + Time.time);

		// LessonNumber is 1-based and CurrentLesson 0-based, so this matches when entering the
		// saved current lesson.
		if (LessonNumber - 1 ==  Globals.SAVEDPROGRESS.CurrentLesson) {
			Globals.UpdatePresentLesson();
		}

		// While on the current lesson, the present question is the saved current question, not one
		// left behind or one left over from a replayed lesson.
		if (Globals.SAVEDPROGRESS.PresentLesson == Globals.SAVEDPROGRESS.CurrentLesson &&
			Globals.SAVEDPROGRESS.PresentLessonQuestion != Globals.SAVEDPROGRESS.CurrentLessonQuestion)
		{
			Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
		}
		
		
		InstructionsIsPlaying = false;
		
		// Review help always plays its instructions. Normal instructions play only once, only
		// while the page shown before this call (still -1 on the first call) is below the saved
		// current lesson, only with both instruction switches on, and never in free learn mode.
		if (isreviewhelp)
		{
			GameControl.GameControlInstance.AllowButtons = false;
			InstructionsIsPlaying = true;
			StartCoroutine(AudioInstructionsReviewHelp(LessonNumber));
		}
		else if (LessonSelectInstance.CurrLessonPage-1 < Globals.SAVEDPROGRESS.CurrentLesson 
		         && AudioInstructionsGiven == false && InstructionsOn == true && Globals.DebugInstructionsOn == true
		         && !Globals.InFreeLearnMode())
		{
			GameControl.GameControlInstance.AllowButtons = false;
			InstructionsIsPlaying = true;
			StartCoroutine(AudioInstructions(LessonNumber));	
		}
		
		// new stuff, we now show locks on Lessons you haven't beat 
		bool IsLocked = false;
		// Reads CurrLessonPage before it is updated below. In the Update paths it already equals
		// LessonNumber here.
		if (CurrLessonPage-1 > Globals.SAVEDSTATE.OwnLesson) {
			IsLocked = true;
		}
		
		
		// Buttons stay blocked for the whole build.
		GameControl.GameControlInstance.AllowButtons = false;
		LessonSelectActive = true;
        CurrLessonPage = LessonNumber;
       
			
			
		
		if (isreviewhelp) {
			TopTitle.TopTitleInstance.SetTitle(11,LessonNumber);
		}
		else {
			TopTitle.TopTitleInstance.SetTitle(3,LessonNumber);
		}
		
		
		yield return new WaitForSeconds(.5f);
	
		if (!isreviewhelp && !Globals.InFreeLearnMode()) {	// we pop up the progress buttons when we open Lesson Select (unless we're doing review help
			GameControl.GameControlInstance.HandleProgressButtons();
		}
		
		SummaryRootHeightNode.transform.position = new Vector3(0,PivotHeight,0);
		
		JingleData.JingleDataInstance.CardPic.renderer.enabled = false;
		
		// LessonColors is 0-based, one entry per lesson.
		iTween.ColorTo(Backdrop,LessonColors[LessonNumber-1],LessonColorFadeSpeed);
		
		SummaryPictures.SummaryPicturesInstance.SetPics(LessonNumber-1,.3f);
		
		yield return new WaitForSeconds(.5f);
		
		// Review help hides both arrows, middle lessons show both, lesson 1 hides only the left
		// arrow and the last lesson hides only the right one.
		if (isreviewhelp) {
			if (LeftArrowIsIn == true) {	
				LeftArrowOut();
			}
			if (RightArrowIsIn == true) {
				RightArrowOut();
			}
		}
		
		else if ( LessonNumber > 1 && LessonNumber < JingleData.TotalLessons ) {
			if (LeftArrowIsIn == false) {	
				LeftArrowIn();
			}
			if (RightArrowIsIn == false) {
				RightArrowIn();
			}
		}
		else if (LessonNumber == 1) {
			if (LeftArrowIsIn == true) {	
				LeftArrowOut();
			}
			if (RightArrowIsIn == false) {
				RightArrowIn();
			}
		}
		else if (LessonNumber == JingleData.TotalLessons) {
			if (LeftArrowIsIn == false) {	
				LeftArrowIn();
			}
			if (RightArrowIsIn == true) {
				RightArrowOut();
			}		
		}
		
		// Normal mode adds a final review row with no number pair. Example: 5 questions give 6
		// rows, so spacing and scale come from index 3.
		int myNumQuestions = JingleData.GetTotalQuestions(LessonNumber-1);
		if  (!isreviewhelp && !Globals.InFreeLearnMode()) {
			myNumQuestions ++;
		}
		
		float myQuestionSpacing = QuestionSpacing[myNumQuestions-3];
		float myQuestionScale = QuestionScale[myNumQuestions-3];
		
		if (myQuestionSpacing == 0) {
			myQuestionSpacing = 1;
		}
		if (myQuestionScale == 0) {
			myQuestionScale = 1;
		}
		
		myBacking = Instantiate(QuestionBackingPrefab, new Vector3(0,PivotHeight, -3), transform.rotation) as GameObject;
		
		// Half the list height plus the pivot height, then scaled by the per-count multiplier.
		// Example: spacing 2, 6 rows and PivotHeight 10 give 2*5/2+10 = 15.
		float myBackingYScale = myQuestionSpacing * (myNumQuestions-1)/2 + PivotHeight;
		
		myBackingYScale*= BackingHeightMult[myNumQuestions-3];
		
		ExtraCharCounter = 0;
		
		// The first pass only measures digits, so the backing can be sized before any row is
		// created.
		for (int i=0; i<myNumQuestions; i++) {
			
			myExtraChar[i] = 0;
			
			// The review row keeps the pair of lesson 0, question 0; every other row reads its own
			// pair.
			JingleData.NumberPair nppre = JingleData.JingleDataInstance.GetNumberPair(0,0);
			
			if  (i != myNumQuestions-1 ||  isreviewhelp || Globals.InFreeLearnMode()) {
				nppre = JingleData.JingleDataInstance.GetNumberPair(LessonNumber-1,i);	
			}
			
			// new stuff, for 2 digit questions
			if (nppre.LeftNumber >= MaxNum || nppre.RightNumber >= MaxNum)
			{
				if (nppre.LeftNumber >= MaxNum && nppre.RightNumber >= MaxNum)
				{
					ExtraCharCounter = 2;
				}
				else
				{
					if (ExtraCharCounter == 0)
					{
						ExtraCharCounter = 1;
					}
					myExtraChar[i] = 1;
				}
			}			
		}
		
		// Example: BackingWidth 4, scale 0.8, counter 1 and adjust 0.75 give an X scale of 3.2 +
		// 0.75 = 3.95.
		myBacking.transform.localScale = new Vector3(BackingWidth*myQuestionScale + ExtraCharCounter*BackingWidthExtraCharAdjust,
			myBackingYScale,1);
		
		myBacking.transform.parent = WidthScaler.transform;
		
		
		yield return new WaitForSeconds(.3f);
		
		
		// LOCK ICON!!
		if (IsLocked == true && LockIsShowing == false) {
			LockIconSetLocked();
		}
		if (IsLocked == false && LockIsShowing == true) {
			LockIconSetUnlocked();
		}
		
		for (int i=0; i<myNumQuestions; i++) {
			
			bool dim;
			// A row is dimmed when JingleData says that lesson and question cannot be selected.
			dim = !JingleData.JingleDataInstance.CanSetLessonandQuestion(LessonNumber-1,i);
			
			
			GameObject myQuestion;
			bool onreview = false;
			
			JingleData.NumberPair np = JingleData.JingleDataInstance.GetNumberPair(0,0);
			
				// The last row in normal mode is the review item. Dimmed, it shows the continue
				// arrow only if its index is the saved current question; otherwise it shows a
				// green check when TestForGreenCheck passes.
				if (i == myNumQuestions-1 && !isreviewhelp && !Globals.InFreeLearnMode()) {
					if (dim == true) {
						// Rows are centred on PivotHeight: row i sits at spacing*(rows-1)/2 -
						// i*spacing + PivotHeight, minus the scaled line offset. Example: 6 rows,
						// spacing 2, PivotHeight 10 and offset 0 put row 0 at 15 and row 5 at 5.
						myQuestion = Instantiate(ReviewPrefabDim, new Vector3(-myExtraChar[i]*ExtraCharXBump*myQuestionScale, 
						myQuestionSpacing * (myNumQuestions-1)/2 - i * myQuestionSpacing + PivotHeight - 
						QuestionLineHeightOffset * myQuestionScale,-4.0f), transform.rotation) as GameObject;
						ResolveContinueArrow(LessonNumber,myQuestion,i);
					
					}
					else {
						myQuestion = Instantiate(ReviewPrefab, new Vector3(-myExtraChar[i]*ExtraCharXBump*myQuestionScale, myQuestionSpacing * (myNumQuestions-1)/2 - i * myQuestionSpacing + 
						PivotHeight - QuestionLineHeightOffset * myQuestionScale,-4.0f), transform.rotation) as GameObject;
						ListQuestionIcon lqi_scr = GetListQuestionIcon(myQuestion);
						if (lqi_scr!=null) {
							if (TestForGreenCheck(LessonNumber)) {
								lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.GreenCheck);
							}
							else {
								lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.None);
							}
						}
					}
					onreview = true;
				}
			
				else {
					np = JingleData.JingleDataInstance.GetNumberPair(LessonNumber-1,i);
				
					if (dim == true) {
						myQuestion = Instantiate(QuestionPrefabDim, new Vector3(-myExtraChar[i]*ExtraCharXBump*myQuestionScale, 
						myQuestionSpacing * (myNumQuestions-1)/2 - i * myQuestionSpacing + PivotHeight - 
						QuestionLineHeightOffset * myQuestionScale,-4.0f), transform.rotation) as GameObject;
						// A dimmed question row shows the continue arrow only if it is the saved
						// current question of the saved current lesson.
						if (LessonNumber-1 == Globals.SAVEDPROGRESS.CurrentLesson &&
							i == Globals.SAVEDPROGRESS.CurrentLessonQuestion) {
							ListQuestionIcon lqi_scr = GetListQuestionIcon(myQuestion);
							if (lqi_scr!=null) {
								lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.ContinueArrow);
							}
						}
						else {
							ListQuestionIcon lqi_scr = GetListQuestionIcon(myQuestion);
							if (lqi_scr!=null) {
								lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.None);
							}
						}
           			}
					else {
						myQuestion = Instantiate(QuestionPrefab, new Vector3(-myExtraChar[i]*ExtraCharXBump*myQuestionScale, 
						myQuestionSpacing * (myNumQuestions-1)/2 - i * myQuestionSpacing + PivotHeight - 
						QuestionLineHeightOffset * myQuestionScale,-4.0f), transform.rotation) as GameObject;
						ListQuestionIcon lqi_scr = GetListQuestionIcon(myQuestion);
						if (lqi_scr!=null) {
							// In review help the icon reflects the stored answer: thumb for
							// correct, clue for a used clue, red check for anything else.
							if (isreviewhelp) {
								JingleData.AnswerStates astate = JingleData.JingleDataInstance.GetNumberPairAnswerState(np);
								if (astate == JingleData.AnswerStates.Correct) {
									lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.Thumb);
								}
								else if (astate == JingleData.AnswerStates.UsedClue) {
									lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.Clue);
								}
								else {
									lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.RedCheck);
								}
							}
							else if (TestForGreenCheck(LessonNumber)) {
								lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.GreenCheck);
							}
							else {
								lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.None);
							}
						}
					}
				}
				Questions[i] = myQuestion as GameObject;
				Questions[i].name = "QuestionInstance"+i;
				Questions[i].transform.localScale = new Vector3(myQuestionScale,myQuestionScale,myQuestionScale);
				// Review rows have no number text. Other rows find their two TextMeshes by path
				// under the instance name set above, so that name must be assigned before Find.
				if (onreview == false) {
					myLeftNumber[i] = GameObject.Find(Questions[i].name + "/GroupOffset/LeftHolder/LeftNumber") as GameObject;	
					myLeftTextMesh[i] = myLeftNumber[i].GetComponent(typeof(TextMesh)) as TextMesh;	
					myLeftTextMesh[i].text = np.LeftNumber + "";
					myRightNumber[i] = GameObject.Find(Questions[i].name + "/GroupOffset/RightHolder/RightNumber") as GameObject;	
					myRightTextMesh[i] = myRightNumber[i].GetComponent(typeof(TextMesh)) as TextMesh;	
					myRightTextMesh[i].text = np.RightNumber + "";
				}
				// Staggers the rows by 0.07 s. Each row is parented to the backing's Backing child
				// only after the wait.
				yield return new WaitForSeconds(.07f);
				Questions[i].transform.parent = (GameObject.Find(myBacking.name + "/Backing")).transform;

			
		}
				
		
		yield return new WaitForSeconds(.3f);
		
		
		print("InstructionsIsPlaying: " + InstructionsIsPlaying);
		// Buttons come back here only when no instruction coroutine is running.
		if (InstructionsIsPlaying == false) {
			GameControl.GameControlInstance.AllowButtons = true;
		}
		
		
	}

	
	/// <summary>
	/// Passes for any lesson before the saved current lesson, or for the current lesson while
	/// JingleData reports a mandatory quiz or review; never in free learn mode. Example: with
	/// CurrentLesson 2, lessons 1 and 2 (1-based) pass.
	/// </summary>
	private bool TestForGreenCheck(int LessonNumber) {
		
		if (Globals.InFreeLearnMode()) { return false; }
		
		// test for if a question is less than the current lesson OR if it is Lesson Mastery, show GreenCheck
		if (LessonNumber-1 < Globals.SAVEDPROGRESS.CurrentLesson ||
			(LessonNumber-1 == Globals.SAVEDPROGRESS.CurrentLesson && 
			(JingleData.JingleDataInstance.OnMandatoryQuiz() || JingleData.JingleDataInstance.OnReview())))
		{
			return true;
		}
		else {
			return false;
		}
		
	}
	
	
	/// <summary>
	/// Returns null when the row has no LessonSummaryQuestion or its QuestionIcon has no
	/// ListQuestionIcon; callers then skip icon setup.
	/// </summary>
	private ListQuestionIcon GetListQuestionIcon(GameObject myQuestion) {
		
		ListQuestionIcon returnicon = null;
			
		LessonSummaryQuestion LSQScript = myQuestion.GetComponent(typeof(LessonSummaryQuestion)) as LessonSummaryQuestion;
		if (LSQScript != null)
		{
			returnicon = LSQScript.QuestionIcon.GetComponent(typeof(ListQuestionIcon)) as ListQuestionIcon;
		}
		
		return returnicon;
	}
	
	/// <summary>
	/// The right arrow enters moving left (-X) and leaves moving right. The left arrow does the
	/// opposite.
	/// </summary>
	public void RightArrowIn() {
		RightArrow.renderer.enabled = true;
		MoveArrow(RightArrow,true);	
		RightArrowIsIn = true;
	}
	
	/// <summary>
	/// The renderer is hidden after ArrowMoveSpeed seconds, the tween's duration; the flag clears
	/// at once.
	/// </summary>
	public void RightArrowOut() {
		MoveArrow(RightArrow,false);
		
		StartCoroutine(ArrowWaitThenOff(false));
		
		RightArrowIsIn = false;
	}
	
		
	public void LeftArrowIn() {
		LeftArrow.renderer.enabled = true;
		MoveArrow(LeftArrow,false);
		LeftArrowIsIn = true;
	}
	public void LeftArrowOut() {
		MoveArrow(LeftArrow,true);
		StartCoroutine(ArrowWaitThenOff(true));
		LeftArrowIsIn = false;
	}
	
	/// <summary>
	/// Tweens to the current position plus or minus ArrowOffScreenXBumpAmount over ArrowMoveSpeed
	/// seconds.
	/// </summary>
	public void MoveArrow(GameObject Arrow, bool MoveLeft) {
		
		float xadjust;
		
		if (MoveLeft == true) {
			xadjust = -ArrowOffScreenXBumpAmount;
		}
		else {
			xadjust = ArrowOffScreenXBumpAmount;
		}
		
		iTween.MoveTo(Arrow,new Vector3(Arrow.transform.position.x + xadjust,Arrow.transform.position.y,Arrow.transform.position.z),ArrowMoveSpeed);
		
	}
	
	public IEnumerator ArrowWaitThenOff(bool IsLeft) {
		
		yield return new WaitForSeconds(ArrowMoveSpeed);
		
		if (IsLeft == true) {
			LeftArrow.renderer.enabled = false;
		}
		else {
			RightArrow.renderer.enabled = false;
		}
		
		
	}
	
	
	/// <summary>
	/// Hides the screen by fading the title, sliding out visible arrows and scaling the summary
	/// node down; LessonSelectActive stays true.
	/// </summary>
	public void ClearScreen() {
		SummaryPictures.SummaryPicturesInstance.IsActive = false;
		TopTitle.TopTitleInstance.FadeOutTitle();
		if (LeftArrowIsIn == true) {	
			LeftArrowOut();
		}
		if (RightArrowIsIn == true) {
			RightArrowOut();
		}	
		SummaryRootHeightNode.animation.Play("SummaryNodeScaleDown");					
	
	}
	
	/// <summary>
	/// Counts rows as questions + 1, matching the normal-mode list with its review row. It
	/// highlights every row, waits, then shows the replay progress button on layer 3 so it takes
	/// priority.
	/// </summary>
	public IEnumerator HighlightListItems(int LessonNumber) {
		
		int myNumItems = JingleData.GetTotalQuestions(LessonNumber-1)+1;
		
		// One pass; raising TimesThrough repeats the highlight with one second between passes.
		int TimesThrough = 1;
		
		for (int TimeThroughCounter=0; TimeThroughCounter<TimesThrough; TimeThroughCounter++) {
			
			for (int ItemCounter=0; ItemCounter<myNumItems; ItemCounter++) {
				Questions[ItemCounter].animation["ListClickHighlightAndBack"].speed = .8f;
				Questions[ItemCounter].animation.Play("ListClickHighlightAndBack");
			}
			
			yield return new WaitForSeconds(1);
			
		}
		
		yield return new WaitForSeconds(.5f);
		
		GameObject ReplayButton = GameObject.Find("ProgressButton-Replay");
		
		ReplayButton.animation["ProgressButtonShowIt"].layer = 3;
		ReplayButton.animation.Play("ProgressButtonShowIt");
		
	}
	
	
	/// <summary>
	/// After WaitTime, turns red each question row whose icon is a red check or a clue. Rows
	/// without an icon script, and the review row beyond the question count, are skipped.
	/// </summary>
	public IEnumerator HighlightIncorrectItems(int LessonNumber, float WaitTime) {
		
		yield return new WaitForSeconds(WaitTime);
		
		int myNumItems = JingleData.GetTotalQuestions(LessonNumber-1);
		
 		
		for (int ItemCounter=0; ItemCounter<myNumItems; ItemCounter++) {
			ListQuestionIcon lqi_scr = GetListQuestionIcon(Questions[ItemCounter]);
			// test for arrow, we don't want NOT to highlight the continue arrows, which are hand icons as well
			if (lqi_scr != null && lqi_scr.IsHandDisplayed() == false) {
				Questions[ItemCounter].animation.Play("ListClickHighlightToRed");
			}
			
		}		
		
	}
	
	void Update() {
		// avoid acting when mini lesson select is off
		if (LessonSelectActive == false) {
			return;
		}
		
		// The page number changes before InitializeScreen starts, so the coroutine sees the new
		// page as both LessonNumber and CurrLessonPage. Requests at page 1 or at the last lesson
		// are dropped.
		if (PreviousLesson == true) {
			PreviousLesson = false;
			if (CurrLessonPage > 1) {
				
				LeftArrow.animation.Play("LargeArrowClickHighlight");
				
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 5);

				
				SummaryRootHeightNode.animation.Play("SummaryNodeMoveRight");
				CurrLessonPage--;
				TestLessonNumber--;
				
				TopTitleScript.FadeOutTitle();
				
				StartCoroutine(InitializeScreen(CurrLessonPage,false));
				
				
			}
		}
		
		if (AdvanceLesson == true) {
			AdvanceLesson = false;
			if (CurrLessonPage < (JingleData.TotalLessons)) {
				
				RightArrow.animation.Play("LargeArrowClickHighlight");
				
				ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 5);

				
				SummaryRootHeightNode.animation.Play("SummaryNodeMoveLeft");
				CurrLessonPage++;
				TestLessonNumber++;
				
				TopTitleScript.FadeOutTitle();
				
				StartCoroutine(InitializeScreen(CurrLessonPage,false));
				
				
			}
		}
		
		if (TestLockIcon == true) {
			TestLockIcon = false;
			LockIconSetLocked();
		}
		
		if (TestUnlockIcon == true) {
			TestUnlockIcon = false;
			LockIconSetUnlocked();	
		}
		
		if (TestPurchaseUnlockIcon == true) {
			TestPurchaseUnlockIcon = false;
			LockIconPurchaseUnlock();	
			
		}
		
	}
	
	/// <summary>
	/// Shows both lock parts before animating to the locked pose.
	/// </summary>
	public void LockIconSetLocked() {
		LockIsShowing = true;
		LockIconBase.renderer.enabled = true;
		LockIconArm.renderer.enabled = true;
		LockIconHolder.animation.Play("LockIconToLockPos");
		
	}
	/// <summary>
	/// Animates to the unlocked pose; DelayThenOff hides both parts 1.5 s later.
	/// LockIconPurchaseUnlock differs only in setting PlayPurchaseUnlockSound to true.
	/// </summary>
	public void LockIconSetUnlocked() {
		LockIsShowing = false;
		PlayPurchaseUnlockSound = false;
		LockIconHolder.animation.Play("LockIconToUnlockPos");
		StartCoroutine(DelayThenOff());
	}
	
	public void LockIconPurchaseUnlock() {
		LockIsShowing = false;
		PlayPurchaseUnlockSound = true;
		LockIconHolder.animation.Play("LockIconToUnlockPos");
		StartCoroutine(DelayThenOff());
		
	}
	
	private IEnumerator DelayThenOff() {
		yield return new WaitForSeconds(1.5f);
		LockIconBase.renderer.enabled = false;
		LockIconArm.renderer.enabled = false;
	}
	
	/// <summary>
	/// Resets the flags without moving or hiding the arrows, so the next InitializeScreen slides
	/// them in again.
	/// </summary>
	public void ArrowsFalse() {
		LeftArrowIsIn = false;
		RightArrowIsIn = false;
	}
	
	/// <summary>
	/// The continue arrow only marks the saved current question of the saved current lesson; every
	/// other row gets no icon.
	/// </summary>
	private void ResolveContinueArrow(int LessonNumber, GameObject myQuestion, int QuestionIndex) {
		ListQuestionIcon lqi_scr = GetListQuestionIcon(myQuestion);
		if (LessonNumber-1 == Globals.SAVEDPROGRESS.CurrentLesson &&
			QuestionIndex == Globals.SAVEDPROGRESS.CurrentLessonQuestion) {
			if (lqi_scr != null) {
				lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.ContinueArrow);
			}
		}
		else {
			if (lqi_scr != null) {
				lqi_scr.SetDisplayMode(ListQuestionIcon.DisplayModes.None);
			}
		}
	}
	
	/// <summary>
	/// Plays a sound, shows the continue button if it exists, then re-enables buttons about 3.5 s
	/// after starting.
	/// </summary>
	public IEnumerator AreYouReadyForSomeFun() {
		
		yield return new WaitForSeconds(.5f);
		
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 292);
		
		yield return new WaitForSeconds(2);
		
		GameObject BeginButton = GameObject.Find("ProgressButton-Continue");
		if (BeginButton != null) {
			BeginButton.animation["ProgressButtonShowIt"].layer = 3;
			BeginButton.animation.Play("ProgressButtonShowIt");
		}
		
		yield return new WaitForSeconds(1);
		
		print("FUN INTRO DONE, ALLOWING BUTTONS " + Time.time);
		GameControl.GameControlInstance.AllowButtons = true;
	}
	
	/// <summary>
	/// Plays the instruction sound, starts the list highlight 3 s later, and re-enables buttons 8 s
	/// after starting (1 + 3 + 4).
	/// </summary>
	private IEnumerator AudioInstructions(int LessonNumber) {
		
		yield return new WaitForSeconds(1);
		
		print("GIVE AUDIO INSTRUCTIONS: " + Time.time + " LessonNumber: " + LessonNumber);
		AudioInstructionsGiven = true;
		
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 12);
		
		yield return new WaitForSeconds(3);
		
		StartCoroutine(HighlightListItems(LessonNumber));
		
		yield return new WaitForSeconds(4);
		
		print("INSTRUCTIONS DONE, ALLOWING BUTTONS");
		GameControl.GameControlInstance.AllowButtons = true;
	}
	
	private IEnumerator AudioInstructionsReviewHelp(int LessonNumber) {
		
		if (MusicController.MusicControllerInstance.MusicIsOn == false) {
			MusicController.MusicControllerInstance.BackgroundMusicFadeIn();
		}
		
		print("AudioInstructionsReviewHelp");
		
		yield return new WaitForSeconds(1);
		
		AudioInstructionsGiven = true;
		
		float myHighlightWait = 4;
		
		int sfxtoplay;
		// Lessons at or below SimpleReviewThreshold, compared 0-based, get one clip and later
		// lessons the other.
		if (LessonNumber-1 <= Globals.SimpleReviewThreshold) {
			sfxtoplay = 288;
		}
		else {
			sfxtoplay = 287;
		}
		
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, sfxtoplay);
		
		StartCoroutine(HighlightIncorrectItems(LessonNumber, myHighlightWait));
		
		// Polls once per frame until the AUX channel falls silent; only then are buttons
		// re-enabled and the review-failed event sent.
		while (ChannelManager.ChannelManagerInstance.IsSoundPlaying(ChannelManager.SoundChannels.AUX_SOUNDS)) {
			yield return 0;
		}
		
		GameControl.GameControlInstance.AllowButtons = true;
		
		EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.REVIEW.ToString(),
			Analytics.EventActions.REVIEW_FAILED.ToString(),
			"LESSON #: " + LessonNumber + " (" + Globals.GetCurrentUserName() + ")",
			Analytics.Instance.LogTimeStamp());
	}
	
}
