/*
 * Lays out and animates an on-screen GUITexture keypad, either letters or numbers, together with
 * two clue buttons that slide in from the screen edges and a strip between them. Start derives the
 * border, button sizes and every clue-button rect from the screen width. InitializeKeyboard then
 * picks the texture and height ratio, and its KeyboardMoveIn coroutine slides the keypad up from
 * below the screen and marks it active after a delay; MoveOutKeyboard reverses the slide. Every
 * slide goes through iTweenMover. Each frame, Update runs the inspector test toggles and, on the
 * review screen, dims or brightens the clue buttons as GameControl's switcheroo status changes.
 */
using UnityEngine;
using System.Collections;

public class FullKeyboard : MonoBehaviour {

	public GameObject myCamera;
	/// <summary>
	/// Height-to-width ratio of the keypad currently shown, set by InitializeKeyboard; the keypad
	/// rect height is the full width times this value.
	/// </summary>
	private float myPixelRatio;
	private float LetterPixelRatio = 0.8571f; // 6 / 7 letters
	private float NumberPixelRatio = 0.3337f; // 2 / 6 numbers

	/// <summary>
	/// Fraction of Screen.width used as the margin, e.g. 0.02 on a 640-pixel-wide screen gives 12.8
	/// pixels.
	/// </summary>
	public float BorderPercent = 0.02f;
	
	private float m_BorderPixels;
	/// <summary>
	/// Start fills these from the screen width: on a 640-pixel screen, full width is 640 - 2*12.8 =
	/// 614.4, a number button is 614.4/6 = 102.4 and a letter button 614.4/7 ≈ 87.77.
	/// </summary>
	private float m_ButtonsizeNumbers;
	private float m_ButtonsizeLetters;
	private float m_FullWidth;
	/// <summary>
	/// GUITexture insets use a bottom-left origin, so the start rect sits with its top edge at y =
	/// 0, wholly below the screen, and the keypad slides up from it to KeyboardPosition.
	/// </summary>
	private Rect KeyboardPosition;
	private Rect KeyboardStartPosition;
		
	/// <summary>
	/// Grid sizes of the keypads: numbers are 2 rows of 6, letters 4 rows with 7 keys on top and 6
	/// at the bottom; Start divides by the same 6 and 7 as literals.
	/// </summary>
	public const int NUMBER_KEYBOARD_ROWS = 2;
	public const int NUMBER_KEYBOARD_COLUMNS = 6;
	public const int NUMBER_LETTER_ROWS = 4;
	public const int NUMBER_LETTER_COLUMNSTOP = 7;
	public const int NUMBER_LETTER_COLUMNSBOTTOM = 6;
	
	/// <summary>
	/// Chooses the highlight texture and click sound in HighlightKey; Standard keeps the prefab's
	/// own texture and the plain key click.
	/// </summary>
	public enum KeyType
	{
		Standard,
		Backspace,
		Enter,
		Space
	}
	
	/// <summary>
	/// Letter-button width times ClueButtonScale; each clue button is this wide and this times
	/// ClueButtonPixelRatio tall.
	/// </summary>
	private float ClueButtonWidth;
	public float LetterTypeTextSize = 1.65f;
	public float NumberTypeTextSize = 2.5f;
	
	public float ClueButtonPixelRatio = 1.5f;
	
	public GameObject KeyHighlightPrefab;
	
	public bool TestKeyboard;
	public bool HideKeyboard;
	public bool TestHighlight;
	
	public AudioClip MenuWhiz;
	public AudioClip MenuClose;
	public AudioClip KeyClick;
	public AudioClip KeyBackspaceClick;
	public AudioClip KeyEnterClick;
	public GameObject Channel4;

	/// <summary>
	/// Becomes true one second after a fly-in or brighten, and false on dim or fly-off;
	/// CheckClueButtons reads it to decide what to dim or brighten.
	/// </summary>
	[System.NonSerialized]
	public bool ClueJingleActive;
	
	[System.NonSerialized]
	public bool CluePictureActive;
	
	/// <summary>
	/// Guards the dim and brighten animations so each plays only when the state actually changes.
	/// </summary>
	[System.NonSerialized]
	public bool ClueJingleIsDim;

	[System.NonSerialized]
	public bool CluePictureIsDim;
	
	public Texture2D LetterKeypad;
	public Texture2D NumberKeypad;
	
	public Texture2D BackspaceHighlightTexture;
	public Texture2D EnterHighlightTexture;
	public Texture2D SpaceHighlightTexture;
	public Texture2D ClueJingleHighlightTexture;
	public Texture2D CluePictureHighlightTexture;
	
	public GameObject TypeText;
	public GameObject TypeTextHolder;
	private Vector3 TypeTextHolderOrigScale;
	public GameObject QuestionGroupOffset;
	/// <summary>
	/// Distance along the camera ray at which InitializeKeyboard places NumberCorrectHolder.
	/// </summary>
	public float TypeTextRayDistance;
	
	/// <summary>
	/// True only once the keypad has finished sliding in and is not dimmed; set false as soon as it
	/// starts moving out.
	/// </summary>
	[System.NonSerialized]
	public bool IsActive;
	
	public bool IsNumberKeyboard;

	/// <summary>
	/// Set in Awake, so other scripts can reach it from their own Start onward.
	/// </summary>
	public static FullKeyboard FullKeyboardInstance;

	public TopTitle TopTitleScript;
	
	public GameObject NumberCorrectHolder;
	
	public float TypeTextAddUserHeight = 23;
	
	//clue button script
	public float ClueButtonScale = 1.25f;
	
	public GameObject ClueJingleButton;
	public GameObject CluePictureButton;

	/// <summary>
	/// Worked example for 640x960: clue width 87.77*1.25 ≈ 109.71, height ≈ 164.57, and y = 960 -
	/// 12.8 - 164.57 ≈ 782.63, near the top of the screen; the off rects park the jingle button
	/// just past the left edge and the picture button just past the right edge.
	/// </summary>
	private Rect ClueJingleOffPos;
	private Rect ClueJinglePos;
	private Rect CluePictureOffPos;
	private Rect CluePicturePos;
	/// <summary>
	/// The strip between the two clue buttons; at 640 wide it is 614.4 - 2*109.71 ≈ 394.97 pixels.
	/// </summary>
	private Rect SwitcherooPos;

	[System.NonSerialized]
	public bool ClueJingleButtonInPlace;
	
	[System.NonSerialized]
	public bool CluePictureButtonInPlace;

	/// <summary>
	/// Becomes true as soon as the move-in starts, before the 2.5 s letter delay and the slide,
	/// whereas IsActive waits for the slide to finish.
	/// </summary>
	[System.NonSerialized]
	public bool KeyboardIsUp;
	
	void Awake()
	{
		FullKeyboardInstance = this;
	}

	// Use this for initialization
	void Start () {
		m_BorderPixels = Screen.width * BorderPercent;
		// Reads BorderPixels, which returns m_BorderPixels, so the line above must run first.
		m_FullWidth = Screen.width - BorderPixels * 2;
		m_ButtonsizeNumbers = m_FullWidth / 6;
		m_ButtonsizeLetters = m_FullWidth / 7;
		
		ClueButtonWidth = m_ButtonsizeLetters * ClueButtonScale;
		
		ClueJingleOffPos = new Rect(-ClueButtonWidth, Screen.height - m_BorderPixels - (ClueButtonWidth * ClueButtonPixelRatio), ClueButtonWidth, ClueButtonWidth * ClueButtonPixelRatio);
		ClueJinglePos = new Rect(0 + m_BorderPixels, Screen.height - m_BorderPixels - (ClueButtonWidth * ClueButtonPixelRatio), ClueButtonWidth, ClueButtonWidth * ClueButtonPixelRatio);
		// Both clue buttons stay parked off-screen until a fly-in call.
		ClueJingleButton.guiTexture.pixelInset = ClueJingleOffPos;
		
		CluePictureOffPos = new Rect(Screen.width, Screen.height - m_BorderPixels - (ClueButtonWidth * ClueButtonPixelRatio), ClueButtonWidth, ClueButtonWidth * ClueButtonPixelRatio);
		CluePicturePos = new Rect(Screen.width - m_BorderPixels - ClueButtonWidth, Screen.height - m_BorderPixels - (ClueButtonWidth * ClueButtonPixelRatio), ClueButtonWidth, ClueButtonWidth * ClueButtonPixelRatio);
		CluePictureButton.guiTexture.pixelInset = CluePictureOffPos;

		SwitcherooPos = new Rect(m_BorderPixels + ClueButtonWidth, Screen.height - m_BorderPixels - (ClueButtonWidth * ClueButtonPixelRatio), m_FullWidth - (2*ClueButtonWidth), ClueButtonWidth * ClueButtonPixelRatio);	
		
		//set for deice scaling
		if(Globals.PIXELRATIO > 1.52f) //for higher ppm phones
		{
			// The two bands don't overlap, so at most one factor applies: PIXELRATIO 1.4 gives
			// 0.9, and 1.33 or below leaves the scale unchanged.
			TypeTextHolder.transform.localScale *= 0.8f;
		}
		else if(Globals.PIXELRATIO > 1.33f && Globals.PIXELRATIO <= 1.52f ) //for the iphone/ipod type resolution
		{
			TypeTextHolder.transform.localScale *= 0.9f;
		}
		
		// Captured after the device factor has been applied.
		TypeTextHolderOrigScale = TypeTextHolder.transform.localScale;
	}
	
	void Update()
	{
		// Each test toggle clears itself, so ticking it in the inspector runs its action once.
		if(TestKeyboard)
		{
			TestKeyboard = false;
			InitializeKeyboard(IsNumberKeyboard);
		}
		
		if(HideKeyboard)
		{
			HideKeyboard = false;
			MoveOutKeyboard(true);
		}
		
		if(TestHighlight)
		{
			TestHighlight = false;
			HighlightKey(new Rect(0,0,200,200), KeyType.Enter);
		}
		
		CheckClueButtons();
	}
	
	/// <summary>
	/// Acts only on the review screen while the switcheroo status is not Inactive. While it is
	/// Active or Clickable, any clue button that is active and in place gets dimmed; dimming clears
	/// its Active flag, so this does not repeat every frame. On Used1, in-place buttons that aren't
	/// active are brightened once.
	/// </summary>
	void CheckClueButtons()
	{
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review)
		{//is in review screen
		
			if(GameControl.GameControlInstance.SwitcherooStatus != GameControl.SwitcherooStatusType.Inactive)
			{//can use switcheroo
		
				if(GameControl.GameControlInstance.SwitcherooStatus == GameControl.SwitcherooStatusType.Active || GameControl.GameControlInstance.SwitcherooStatus == GameControl.SwitcherooStatusType.Clickable)
				{//switcheroo activated
					if(ClueJingleActive && ClueJingleButtonInPlace)
					{
						DimClueJingle();
					}
					
					if(CluePictureActive && CluePictureButtonInPlace)
					{
						DimCluePicture();
					}
				}
				
				if(GameControl.GameControlInstance.SwitcherooStatus == GameControl.SwitcherooStatusType.Used1)
				{//switch to not dim on the next problem
					if(!ClueJingleActive && ClueJingleButtonInPlace)
					{
						BrightenClueJingle();
					}
					
					if(!CluePictureActive && CluePictureButtonInPlace)
					{
						BrightenCluePicture();
					}
					
					// Advancing to Used2 stops the Used1 branch from running again on the next
					// frame.
					GameControl.GameControlInstance.SwitcherooStatus = GameControl.SwitcherooStatusType.Used2;
				}
			}
		}
	}
	
	//initial call
	public void InitializeKeyboard(bool NumberKeyboard)
	{
		// The number branch resets the type text to NumberTypeTextSize and reapplies the same
		// device factors as Start; the letter branch uses LetterTypeTextSize as it stands.
		IsNumberKeyboard = NumberKeyboard;
		if(IsNumberKeyboard)
		{
			myPixelRatio = NumberPixelRatio;
			TypeTextHolder.transform.localScale = new Vector3(NumberTypeTextSize, NumberTypeTextSize, NumberTypeTextSize);
			//set for deice scaling
			if(Globals.PIXELRATIO > 1.52f) //for higher ppm phones
			{
				TypeTextHolder.transform.localScale *= 0.8f;
			}
			else if(Globals.PIXELRATIO > 1.33f && Globals.PIXELRATIO <= 1.52f ) //for the iphone/ipod type resolution
			{
				TypeTextHolder.transform.localScale *= 0.9f;
			}
		
			guiTexture.texture = NumberKeypad;
		}
		else
		{
			TopTitleScript.SetTitle(0,-1);
			myPixelRatio = LetterPixelRatio;
			TypeTextHolder.transform.localScale = new Vector3(LetterTypeTextSize, LetterTypeTextSize, LetterTypeTextSize);
			
			guiTexture.texture = LetterKeypad;
		}
		
		//Call after setting the texture to the right one
		float NumberHeight = BorderPixels + ((Screen.width - BorderPixels*2) * NumberPixelRatio);
		Ray myRay = myCamera.camera.ScreenPointToRay(new Vector3( (float)(Screen.width * 0.5), NumberHeight, 0));
		Vector3 myPoint = myRay.GetPoint(TypeTextRayDistance);
		NumberCorrectHolder.transform.position = new Vector3(0, myPoint.y, myPoint.z);

		
		KeyboardPosition = new Rect(BorderPixels, BorderPixels, (Screen.width - BorderPixels*2), (Screen.width - BorderPixels*2) * myPixelRatio);
		KeyboardStartPosition = new Rect(BorderPixels, -((Screen.width - BorderPixels*2) * myPixelRatio), (Screen.width - BorderPixels*2), (Screen.width - BorderPixels*2) * myPixelRatio);
		
		// The flag passed here reaches the coroutine as its parameter, which hides the field of
		// the same name.
		StartCoroutine(KeyboardMoveIn(NumberKeyboard));
	}

	/// <summary>
	/// The letter keypad waits 2.5 s before sliding in. Quit clicks are blocked during the slide on
	/// the question screen, and the one-second wait outlasts the 0.75 s tween, so IsActive and
	/// AllowButtons turn on only after the keypad has settled.
	/// </summary>
	IEnumerator KeyboardMoveIn(bool IsNumberKeyboard)
	{
		KeyboardIsUp = true;
		if(!IsNumberKeyboard)
		{
			yield return new WaitForSeconds(2.5f);
		}
			
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Question)
		{
			ReviewSession.ReviewSessionInstance.AllowQuitClick = false;
		}
		
		guiTexture.enabled = true;
		iTweenMover(this.gameObject, KeyboardStartPosition, KeyboardPosition, 0.75f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.EXTRA_SOUNDS, 6);
		TypeText.animation.Play("TypeTextFadeIn");
		
		// Putting the bounce on layer 2 weights it above any clips on lower layers.
		TypeText.animation["TypeTextBounce"].layer = 2;
		TypeText.animation["TypeTextBounce"].speed = 0.95f;
		
		//Show quit button for User creation and editting
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.EditUser
			|| GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Start_AddUser)
		{
			if(Globals.SAVEDSTATE.NumUsers >0)
			{
				// Places the quit icon at the right screen edge, at a height of W*ratio*(1 +
				// 1/5.5); for W = 640 and the letter ratio that is ≈ 548.5 + 99.7 = 648.3.
				// Material index 1 is passed.
				QuizQuitIcon.QuizQuitIconInstance.QuizQuitToPosition(Screen.width, (Screen.width * myPixelRatio) + Screen.width * myPixelRatio / 5.5f, 1);
				QuizQuitIcon.QuizQuitIconInstance.animation.Play("QuizQuitIconFadeIn");
				QuizQuitIcon.QuizQuitIconInstance.renderer.enabled = true;
			}
		}
		
		yield return new WaitForSeconds(1);
		
		IsActive = true;
		
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Question
			|| GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Start_AddUser
			|| GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.EditUser)
		{
			ReviewSession.ReviewSessionInstance.AllowQuitClick = true;
		}
		
		GameControl.GameControlInstance.AllowButtons = true;
	}
	
	public void MoveOutKeyboard(bool RemoveTypeText)
	{
		
		StartCoroutine(KeyboardMoveOut(RemoveTypeText));
	}
	
	IEnumerator KeyboardMoveOut(bool myRemoveTypeText)
	{
		// Input stops at once by clearing IsActive, and the 0.05 s pause lets the type-text fade
		// start before the slide.
		IsActive = false;
		KeyboardIsUp = false;
		
		if(myRemoveTypeText)
		{
		TypeText.animation.Play("TypeTextFadeOut");
		}
		
		yield return new WaitForSeconds(0.05f);
		
		iTweenMover(this.gameObject, KeyboardPosition, KeyboardStartPosition, 0.75f);
		// The type text's renderer is switched off only on the quiz and review screens, once the
		// 0.75 s slide has ended; on other screens it stays enabled.
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Quiz
			|| GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review)
		{
		yield return new WaitForSeconds(1);
		TypeText.renderer.enabled = false;
		}
	}
	
	//clue button highlights
	public void ClueHighLight(bool forPicture)
	{
		// Spawns a highlight instance over the chosen clue button's rect and plays the enter
		// click.
		GameObject holder = Instantiate(KeyHighlightPrefab, new Vector3(0,0,0), Quaternion.identity) as GameObject;
		if(forPicture)
		{
			holder.guiTexture.pixelInset = CluePicturePos;
			holder.guiTexture.texture = CluePictureHighlightTexture;
		}
		else
		{
			holder.guiTexture.pixelInset = ClueJinglePos;
			holder.guiTexture.texture = ClueJingleHighlightTexture;
		}
		
		Channel4.audio.clip = KeyEnterClick;
		Channel4.audio.Play();
	}
	
	/// <summary>
	/// The sound defaults to KeyClick; Space changes only the texture, while Backspace and Enter
	/// change both the texture and the sound.
	/// </summary>
	public void HighlightKey(Rect HighlightPosition, KeyType HighlightType)
	{
		GameObject holder = Instantiate(KeyHighlightPrefab, new Vector3(0,0,0), Quaternion.identity) as GameObject;
		holder.guiTexture.pixelInset = HighlightPosition;
		
		Channel4.audio.clip = KeyClick;
		
		if(HighlightType == KeyType.Backspace)
		{
			holder.guiTexture.texture = BackspaceHighlightTexture;
			Channel4.audio.clip = KeyBackspaceClick;
		}
		else if(HighlightType == KeyType.Space)
		{
			holder.guiTexture.texture = SpaceHighlightTexture;
		}
		else if(HighlightType == KeyType.Enter)
		{
			holder.guiTexture.texture = EnterHighlightTexture;
			Channel4.audio.clip = KeyEnterClick;
		}
		
		Channel4.audio.Play();

	}
	
	public void DimKeyboard()
	{
		animation.Play("KeyboardDim");
		IsActive = false;
	}
	
	public void BrightenKeyboard()
	{
		animation.Play("KeyboardBrighten");
		IsActive = true;
	}
	
	/// <summary>
	/// Brightening already starts ClueJingleIsActive, so the flags become true one second later,
	/// after the 0.75 s slide.
	/// </summary>
	public void ClueJingleButtonFlyIn()
	{
		BrightenClueJingle();
		ClueJingleButton.guiTexture.enabled = true;
		iTweenMover(ClueJingleButton, ClueJingleOffPos, ClueJinglePos, 0.75f);
		StartCoroutine(ClueJingleIsActive());
	}
	
	public void ClueJingleButtonFlyOff()
	{
		// Outside the review and end-review screens this call does nothing; elsewhere the flags
		// are cleared as the slide begins.
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review
			|| GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.EndReview)
		{
			iTweenMover(ClueJingleButton, ClueJinglePos, ClueJingleOffPos, 0.75f);
			ClueJingleActive = false;
			ClueJingleButtonInPlace = false;
		}
	}
	
	public void CluePictureButtonFlyIn()
	{
		BrightenCluePicture();
		CluePictureButton.guiTexture.enabled = true;
		iTweenMover(CluePictureButton, CluePictureOffPos, CluePicturePos, 0.75f);
		StartCoroutine(CluePictureIsActive());
	}
	
	public void CluePictureButtonFlyOff()
	{
		if(GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.Review
			|| GameControl.GameControlInstance.GameScreen == GameControl.GameScreens.EndReview)
		{
			iTweenMover(CluePictureButton, CluePicturePos, CluePictureOffPos, 0.75f);
			CluePictureActive = false;	
			CluePictureButtonInPlace = false;
		}
	}

	/// <summary>
	/// Clears ClueJingleActive even when the button is already dim.
	/// </summary>
	public void DimClueJingle()
	{
		if(!ClueJingleIsDim)
		{
			ClueJingleButton.animation.Play("KeyboardDim");
			ClueJingleIsDim = true;
		}
		ClueJingleActive = false;
	}
	
	public void BrightenClueJingle()
	{
		if(ClueJingleIsDim)
		{
			ClueJingleButton.animation.Play("KeyboardBrighten");
			ClueJingleIsDim = false;
		}
		
		// Restarts the one-second timer, so the button counts as active again only after that
		// delay, even if it was already bright.
		StartCoroutine(ClueJingleIsActive());
	}
	
	public void DimCluePicture()
	{	
		if(!CluePictureIsDim)
		{
			CluePictureButton.animation.Play("KeyboardDim");
			CluePictureIsDim = true;
		}
		
		CluePictureActive = false;
	}
	
	public void BrightenCluePicture()
	{
		if(CluePictureIsDim)
		{
			CluePictureButton.animation.Play("KeyboardBrighten");
			CluePictureIsDim = false;
		}
		
		StartCoroutine(CluePictureIsActive());
	}
	
	/// <summary>
	/// One second outlasts the 0.75 s fly-in tween, so the button counts as in place only once it
	/// has stopped.
	/// </summary>
	IEnumerator ClueJingleIsActive()
	{
		yield return new WaitForSeconds(1f);
		ClueJingleActive = true;
		ClueJingleButtonInPlace = true;
	}
	
	IEnumerator CluePictureIsActive()
	{
		yield return new WaitForSeconds(1f);
		CluePictureActive = true;
		CluePictureButtonInPlace = true;
	}

	/// <summary>
	/// iTween ValueTo eases a Rect from myFrom to myTo with easeOutCubic and sends each
	/// interpolated Rect to AnimateGUITexturePixelOffset on the object being tweened.
	/// </summary>
	void iTweenMover(GameObject myGameObject, Rect myFrom, Rect myTo, float myMoveSpeed)
	{
		iTween.ValueTo(myGameObject, iTween.Hash("from", myFrom,
												 "to", myTo,
												 "onUpdate", "AnimateGUITexturePixelOffset",
												 "time", myMoveSpeed,
												 "easeType", iTween.EaseType.easeOutCubic) );
	}
	
	
	/// <summary>
	/// These values are zero until Start has run.
	/// </summary>
	public float BorderPixels
	{
		get {return m_BorderPixels;}
	}
	
	public float ButtonsizeNumbers
	{
		get {return m_ButtonsizeNumbers;}
	}
	
	public float ButtonsizeLetters
	{
		get {return m_ButtonsizeLetters;}
	}
	
	public float FullWidth
	{
		get {return m_FullWidth;}
	}
	
	public Rect ClueJingleRect
	{
		get {return ClueJinglePos;}
	}
	public Rect CluePictureRect
	{
		get {return CluePicturePos;}
	}
	public Rect SwitcherooRect
	{
		get {return SwitcherooPos;}
	}
}
