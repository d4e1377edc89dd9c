/*
 * Drives the menu's welcome panel. Start tints the backdrop to the present lesson's colour and
 * runs the completion check. AddUserButton places the panel below a camera-ray point whose height
 * depends on the user count. PlayPulseHighlight pulses the button highlights, and
 * TweenButtonPosition moves the panel up to the stored point. WelcomePanelExit moves the mode
 * button off, fades the star, then flies out the panel and icons; m_welcomeisup tracks whether the
 * panel is up.
 */
using UnityEngine;
using System.Collections;

public class Welcome : MonoBehaviour
{
	public Transform myCamera;
	
	private float ScreenWidth;
	private float ScreenHeight;
	public float HeightOffset1UserOnly;		
	public float HeightOffset2OrMoreUsers;	//--- keeps it higher so of does not overlap the bottom buttons!
	public float myRayDistance;
	
	public float MoveDistance;
	public float MoveTweenTime;
		
	private Vector3 myPoint;
	
	public GameObject StatsSign;
	public GameObject StatsHighlight;
	public ButtonClick StatsButtonClickScript;
	public GameObject AddUserSign;
	public GameObject AddUserHighlight;
	
	public GameObject SwitchUserSign;
	public GameObject SwitchUserHighlight;
	public GameObject SwitchUserText;
	
	public GameObject WelcomePanelAnimTransform;
	
	public TopTitle TopTitleScript;
	public GameObject TitleLogo;
	
	public GameObject HMStarHolder;
	public GameObject HMStarGeo;
	
	public AudioClip ClickSound;
	public bool TestStatsClick;
	private bool m_welcomeisup;
	
	/// <summary>
	/// Set in Awake, so it exists before any Start call uses it.
	/// </summary>
	public static Welcome WelcomeInstance;
	
	void Awake()
	{
		WelcomeInstance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		m_welcomeisup = true;
		// Mathf.Max keeps the colour index at 0 or above, so a PresentLesson of -1 uses colour 0.
		iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop, LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0,Globals.SAVEDPROGRESS.PresentLesson)], LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
		GameControl.GameControlInstance.TestForComplete();		//--- must be after welcome icon is visible so accurately reflects state, otherwise
		
		if (Globals.RateAppEnabled)
		{
			StartCoroutine(GameControl.GameControlInstance.RetrieveRateAppURL());		//--- also set android url externally
			GameControl.GameControlInstance.SetAndroidRateAppURL();
		}
	}

	public void AddUserButton()
	{
		if (myCamera == null)
		{
			// Falls back to finding the camera by name when none is assigned.
			myCamera = GameObject.Find("MenuCamera").transform;
		}
		animation.Play("AddUserFadeIn");
		ScreenWidth = Screen.width;
		// Two or more users raise the panel with HeightOffset2OrMoreUsers and show the switch-user
		// sign; otherwise the sign is hidden.
		if (Globals.SAVEDSTATE.NumUsers >= 2)
		{
			ScreenHeight = Screen.height * HeightOffset2OrMoreUsers;
			SwitchUserText.active = true;
			SwitchUserSign.SetActiveRecursively(true);			
		}
		else
		{
			ScreenHeight = Screen.height * HeightOffset1UserOnly;
			SwitchUserText.active = false;
			SwitchUserSign.SetActiveRecursively(false);
		}
		
		// The ray goes through the screen's right edge at the chosen height.
		Ray myRay = myCamera.camera.ScreenPointToRay( new Vector3(ScreenWidth, ScreenHeight, 0) );
		myPoint = myRay.GetPoint(myRayDistance);
		
		// The panel starts MoveDistance below the target point; TweenButtonPosition later moves it
		// to myPoint over MoveTweenTime.
		transform.position = new Vector3(myPoint.x, myPoint.y - MoveDistance, myPoint.z);
	
		m_welcomeisup = true;
	}
	
	void TweenButtonPosition()
	{
		iTween.MoveTo(gameObject, myPoint, MoveTweenTime);
	}
	
	void PlayPulseHighlight()	//--- triggered on animation event
	{
		print("THIS IS WHERE WELCOME BUTTON HIGHLIGHTS FIRE OFF " + Time.time);
		StatsHighlight.animation.Play();
		AddUserHighlight.animation.Play();
		if (Globals.SAVEDSTATE.NumUsers >= 2)
		{
			SwitchUserSign.SetActiveRecursively(true);
			if (!SwitchUserHighlight.animation.isPlaying)
			{
				SwitchUserHighlight.animation.Play();
			}
			// Matches the switch highlight's pulse phase to the stats highlight so the buttons
			// pulse together.
			SwitchUserHighlight.animation["ProgressButtonHighlightPulse"].normalizedTime = StatsHighlight.animation["ProgressButtonHighlightPulse"].normalizedTime;
		}		
	}
	

	void Update()
	{
		// Inspector toggle that acts like a stats click: highlight, panel exit and title 2.
		if (TestStatsClick)
		{
			TestStatsClick = false;
			
			StatsButtonClickScript.ClickHighlight();
			PrepareWelcomePanelExit();
			TopTitleScript.SetTitle(2, -1);
		}
	}
	
	
	public void PrepareWelcomePanelExit()
	{
		StartCoroutine(WelcomePanelExit(true));
	}
	
	public IEnumerator WelcomePanelExit(bool MakeTitleLogoLeave)
	{
		if (GameControl.GameControlInstance.ModeButton.active)
		{
			StartCoroutine(ModeButtonControl.Instance.MoveOff());
		}
		
		if (WelcomeInstance.HMStarGeo.renderer.enabled)
		{
			WelcomeInstance.HMStarHolder.animation["HappyMathStarFadeOut"].layer = 2;		//--- need this since no other animations playing
			WelcomeInstance.HMStarHolder.animation.Play("HappyMathStarFadeOut");
		}
		
		// The half-second lets the mode button and star start leaving before the panel flies out.
		yield return new WaitForSeconds(0.5f);
		
		animation.Play("WelcomePanelFlyOut");
		GameControl.GameControlInstance.AboutIcon.animation.Play("AboutIconFlyOff");
		// The gift icon leaves only when OwnLesson is non-zero.
		if (Globals.SAVEDSTATE.OwnLesson != 0)
		{
			GameControl.GameControlInstance.GiftIcon.animation.Play("AboutIconFlyOff");
		}
		if (MakeTitleLogoLeave)
		{
			TitleLogo.animation.Play("BoAndKatieLogoFadeOut");
		}
		// Cleared as soon as the exit animations start, not when they finish.
		m_welcomeisup = false;
	}
	

	public void SwitchNameEntry()
	{
		GameControl.GameControlInstance.UpdateUserName();
	}
	
	public bool WelcomeIsUp
	{
		set{ m_welcomeisup = value; }
		get{ return m_welcomeisup; }
	}
	
	
}
