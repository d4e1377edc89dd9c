/*
 * Builds and tears down a progress panel of three stat items. UserDetailsInit is a coroutine that
 * blocks buttons and spawns one prefab per stat. It fills in a lesson-progress percentage, medal
 * points and the best quiz time. When a time exists, it moves the difficulty stars under that time
 * and pops them in through ReviewSession, then re-enables buttons. ClearUserDetails plays the
 * exit, destroys the items and raises the star casing again. ClearBestQuizTime saves 5000, which
 * the code treats as no recorded time.
 */
using UnityEngine;
using System.Collections;

public class UserDetails : MonoBehaviour
{
	public bool TestClearQuizTime;
	
	public GameObject StatItemPrefab;
	public GameObject[] StatItems;
	public float[] StatHeights;
	
	public string[] StatTitles;
	
	public GameObject DifficultyStars;	
	private int DifficultyLevel;
	
	public GameObject UserDetailsModule;
	public float StatSize = .65f;
	/// <summary>
	/// Must not exceed the lengths of StatItems, StatHeights and StatTitles. Item 2 is the
	/// quiz-time stat that ClearBestQuizTime and SetQuizTimeToNone address directly.
	/// </summary>
	private int StatItemCount = 3;
	public float StarsHeightOffset = 13f;		//--- the stars are adjusted according to the pos of the Quiz Time stat -- which always has a word BELOW it
	public float StarsScale = .75f;
	public float StarCasingBump = 1;

	public float ModuleHeight = .18f;
	
	public GameObject ClearBestTimeText;
	public GameObject QuizTimeButtonHighlight;
	
	[System.NonSerialized]		//--- don't want this in Mono.
	public bool AllowBackClick;		//--- after everything happens on the UserDetails module, BackClick is allowed
	public bool AllowClearQuizTime;
	
	public int GoldPointAmount = 3;
	public int SilverPointAmount = 2;
	public int BronzePointAmount = 1;
	
	public GameObject myCamera;
	
	public static UserDetails UserDetailsInstance;
	
	void Awake()
	{
		UserDetailsInstance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Places the module 110 units along the ray through the screen's right edge at
		// ModuleHeight of its height. For example, on a 1024×768 screen with 0.18 the ray goes
		// through screen point (1024, 138.24).
		Ray myRay = myCamera.camera.ScreenPointToRay( new Vector3(Screen.width, Screen.height * ModuleHeight, 0) );
		Vector3 myStart = myRay.GetPoint(110);
		UserDetailsModule.transform.position = myStart;
		// On its own layer, so playing the module's default-layer clips such as the fade-in does
		// not stop the fade-down.
		UserDetailsModule.animation["ClearQuizTimeFadeDown"].layer = 2;
	}
	
	
	void Update()
	{
		// Inspector toggle that runs ClearBestQuizTime once and resets itself.
		if (TestClearQuizTime)
		{
			TestClearQuizTime = false;
			ClearBestQuizTime();
		}
	}
	
	
	public IEnumerator UserDetailsInit()
	{
		GameControl.GameControlInstance.AllowButtons = false;			//--- dont allow progress button click before data is loaded
		// With no saved time, the clear option is hidden and faded down. Otherwise the clear text
		// gets white colour with its current alpha kept, and clearing is allowed.
		if (Globals.SAVEDPROGRESS.BestQuizTime == 5000)
		{
			QuizTimeButtonHighlight.renderer.enabled = false;
			UserDetailsModule.animation.Play("ClearQuizTimeFadeDown");
		}
		else
		{
			ClearBestTimeText.renderer.renderer.material.color = new Color(1f, 1f, 1f, ClearBestTimeText.renderer.renderer.material.color.a);
			QuizTimeButtonHighlight.renderer.enabled = true;
			AllowClearQuizTime = true;
		}
		yield return new WaitForSeconds(1f);		//--- delay on screen appearance of progress details
		UserDetailsModule.SetActiveRecursively(true);
				
		UserDetailsModule.animation.Play("UserDetailsModuleFadeIn");
		for (int StatItemIndex =0; StatItemIndex<StatItemCount; StatItemIndex++)
		{
			// Each item is named StatItem0 to StatItem2 so the GameObject.Find paths below and in
			// SetQuizTimeToNone can reach its children.
			StatItems[StatItemIndex] = Instantiate(StatItemPrefab, new Vector3(0, StatHeights[StatItemIndex],0), transform.rotation) as GameObject;
			StatItems[StatItemIndex].name = "StatItem" + StatItemIndex;
			
			StatItems[StatItemIndex].transform.localScale = new Vector3(StatSize, StatSize, StatSize);
			
			
			
			GameObject myTitle = GameObject.Find("StatItem" + StatItemIndex + "/AnimNode/Title");
			TextMesh TitleTextMesh = (TextMesh) myTitle.GetComponent(typeof(TextMesh));
			TitleTextMesh.text = StatTitles[StatItemIndex];
			
			GameObject myStat = GameObject.Find("StatItem" + StatItemIndex + "/AnimNode/Stat");
			TextMesh StatTextMesh = (TextMesh) myStat.GetComponent(typeof(TextMesh));
			TextMesh SuppTextMesh;
			
			if (StatItemIndex == 0)
			{
				int allquestions =  	JingleData.GetCumulativeQuestionCount(100, 0);
				int questions = 		JingleData.GetCumulativeQuestionCount(Globals.SAVEDPROGRESS.m_CurrentLesson, Globals.SAVEDPROGRESS.m_CurrentLessonQuestion);
				// For example, 150 of 600 cumulative questions gives "25.0" followed by "@".
				float percent = 		(float) questions / (float) allquestions * 100;
				StatTextMesh.text = (string.Format("{0:0.0}", percent))  + "@";
			}
			else if (StatItemIndex == 1)
			{
				// For example, 2 gold, 1 silver and 4 bronze with the default amounts gives 3×2 +
				// 2×1 + 1×4 = 12.
				StatTextMesh.text = (GoldPointAmount * Globals.SAVEDPROGRESS.MedalsGold + SilverPointAmount * Globals.SAVEDPROGRESS.MedalsSilver + BronzePointAmount * Globals.SAVEDPROGRESS.MedalsBronze) +  string.Empty;
			}
			else if (StatItemIndex == 2)
			{
				
				if (Globals.SAVEDPROGRESS.BestQuizTime == 5000)
				{
					StatTextMesh.text = "-NONE-";
					// Lowered here too, as ClearUserDetails raises it on every clear.
					ReviewSession.ReviewSessionInstance.StarCasing.transform.localPosition -= new Vector3(0,StarCasingBump,0);
					// AllowBackClick is set only on this branch, after the 2-second wait; the
					// other branch never sets it here.
					yield return new WaitForSeconds(2.0f);
					AllowBackClick = true;
				}
				else
				{
					// The saved value is divided by ten and labelled SECONDS, so 1234 shows as
					// 123.4.
					float bestime = (float) Globals.SAVEDPROGRESS.BestQuizTime / 10f;
					StatTextMesh.text = bestime.ToString();
					
					GameObject mySupp = GameObject.Find("StatItem" + StatItemIndex + "/AnimNode/Supplemental");
					mySupp.renderer.enabled = true;
					SuppTextMesh = (TextMesh) mySupp.GetComponent(typeof(TextMesh));
					SuppTextMesh.text = "SECONDS";
					// Stars go StarsHeightOffset above the SECONDS word.
					DifficultyStars.transform.position = new Vector3(0, mySupp.transform.position.y + StarsHeightOffset, 0);
				
					ReviewSession.ReviewSessionInstance.StarCasing.transform.localPosition -= new Vector3(0,StarCasingBump,0);		//--- so they look more centered
				
					DifficultyStars.transform.localScale = new Vector3(StarsScale, StarsScale, StarsScale);
					
					yield return new WaitForSeconds(0.6f);
					ReviewSession.ReviewSessionInstance.StopWatchRoot.animation.Play("QuizDifficultyFadeIn");
					
					ReviewSession.ReviewSessionInstance.StarCasing.renderer.enabled = true;
					
					yield return new WaitForSeconds(0.3f);
					// Capped at 10 and kept in a field so ClearUserDetails and ClearBestQuizTime
					// fade out the same count.
					DifficultyLevel = Mathf.Min(10, Globals.SAVEDPROGRESS.BestQuizLevel);
					StartCoroutine(ReviewSession.ReviewSessionInstance.PopInDifficultyStars(DifficultyLevel, true));
				}
			}
			yield return new WaitForSeconds(0.25f);
		}
		
		yield return new WaitForSeconds(1f);		//--- delay on screen appearance of progress details
		// Buttons come back only after every item and wait above has finished.
		GameControl.GameControlInstance.AllowButtons = true;
		
	}
	
	
	public void ClearUserDetails()
	{
		// UserDetailsInactive deactivates the module after 0.75 s, letting the fly-out play first.
		UserDetailsModule.animation.Play("WelcomePanelFlyOut");
		StartCoroutine(UserDetailsInactive());
		
		TopTitle.TopTitleInstance.FadeOutTitle();
		
		for (int StatItemIndex =0; StatItemIndex<StatItemCount; StatItemIndex++)
		{
			Destroy(StatItems[StatItemIndex]);
		}
		
		ReviewSession.ReviewSessionInstance.DifficultyFadeOut(DifficultyLevel);
		// Undoes the lowering done on either branch of UserDetailsInit, keeping the casing offset
		// balanced across repeated opens.
		ReviewSession.ReviewSessionInstance.StarCasing.transform.localPosition += new Vector3(0, StarCasingBump,0);
		
	}
	
	
	IEnumerator UserDetailsInactive()
	{
		yield return new WaitForSeconds(0.75f);
		UserDetailsModule.SetActiveRecursively(false);
	}
	
	public void ClearBestQuizTime()
	{
		Globals.SaveBestQuizTime(5000, 0);	
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, (int) ChannelManager.GameSounds.trashcrumple);
		ReviewSession.ReviewSessionInstance.DifficultyFadeOut(DifficultyLevel);
		
		// StatItems[2] must exist, so this needs UserDetailsInit to have created it and
		// ClearUserDetails not yet to have destroyed it.
		StatItems[2].animation.Play("StatItemEraseQuizTime");
		
		QuizTimeButtonHighlight.renderer.enabled = false;
		UserDetailsModule.animation.Play("ClearQuizTimeFadeDown");
	}
	
	public void SetQuizTimeToNone()
	{
		// Finds the item by the name given in UserDetailsInit, and hides its SECONDS label.
		GameObject myStat = GameObject.Find("StatItem2/AnimNode/Stat");
		TextMesh StatTextMesh = (TextMesh) myStat.GetComponent(typeof(TextMesh));
		StatTextMesh.text = "-NONE-";
		
		GameObject mySupp = GameObject.Find("StatItem2/AnimNode/Supplemental");
		mySupp.renderer.enabled = false;		
	}
	
}
