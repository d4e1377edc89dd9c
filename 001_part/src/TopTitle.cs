/*
 * Shows and hides a heading at the top of the screen. SetTitle makes the text and bar visible and
 * puts the bar at the one-line height. It then starts a coroutine that, after one second, picks
 * the text from TitleEntries, sets its position and scale, and plays both default animations.
 * Start caches the text's original local position and scale so that titles other than 8 and 9 can
 * restore them. TitleIsActive is set by SetTitle and cleared by FadeOutTitle, so the fade-out
 * clips play only once after each shown title.
 */
using UnityEngine;
using System.Collections;

public class TopTitle : MonoBehaviour
{
	
	public string[]	TitleEntries;
	public GameObject 	TitleText;
	private Vector3	TitleTextOrigPos;
	private Vector3	TitleTextOrigScale;
	
	public AudioClip WelcomeToHappymathClip;
	public AudioClip PleaseEnterNameClip;
	public GameObject Channel4;
	
	public GameObject TitleBar;
	public float TitleBar1LineHeight;		//--- used for all titles except LessonTitle
	public float TitleBar2LineHeight;		//--- used only for LessonTitle (where lesson title is 2 lines of text)
	
	private bool TitleIsActive;
	
	/// <summary>
	/// Assigned in Start, so it stays null for any caller that reaches it before this component has
	/// started.
	/// </summary>
	public static TopTitle TopTitleInstance;
	
	
	// Use this for initialization
	void Start ()
	{
		TopTitleInstance = this;
		TitleTextOrigPos = TitleText.transform.localPosition;
		TitleTextOrigScale = TitleText.transform.localScale;
	}
	
	
	public void SetTitle(int myTitleID, int LessonNumber)
	{
		TitleIsActive = true;
		TitleText.renderer.enabled = true;
		TitleBar.renderer.enabled = true;
		TitleBar.transform.position = new Vector3(0, TitleBar1LineHeight, 0 );		
		// Title 0 also plays the two voice clips, except on the EditUser screen.
		if (myTitleID== 0 && GameControl.GameControlInstance.GameScreen != GameControl.GameScreens.EditUser ) //--- welcome back
		{
			StartCoroutine(EnterYourName());
		}
		StartCoroutine(WaitThenFadeIn(myTitleID, LessonNumber));
	}
	
	IEnumerator EnterYourName()		//--- only called at start
	{
		yield return new WaitForSeconds(0.5f);
		Channel4.audio.clip = WelcomeToHappymathClip;
		Channel4.audio.Play();
		
		// The second clip starts 2.5 seconds after the coroutine begins: 0.5 s plus 2 s.
		yield return new WaitForSeconds(2f);		//--- about 2.5 seconds for "welcome to happymath"
		Channel4.audio.clip = PleaseEnterNameClip;	//--- 3 seconds
		Channel4.audio.Play();
	}
	
	
	IEnumerator WaitThenFadeIn(int myTitleID, int LessonNumber)
	{
		yield return new WaitForSeconds(1.0f);
		// Titles 8 and 9 get their own position and a smaller scale. For example, title 8 with a
		// PIXELRATIO of 1.6 ends at 0.55 × 0.9 = 0.495.
		if (myTitleID==8)
		{
			TitleText.transform.localPosition = new Vector3(0, 51.0f, 0);
			TitleText.transform.localScale = new Vector3(.55f, .55f, .55f);
			if (Globals.PIXELRATIO > 1.52f) //--- go even little bit smaller
			{
				TitleText.transform.localScale = TitleText.transform.localScale * 0.9f;
			}
			
		}
		else if (myTitleID==9)
		{
			TitleText.transform.localPosition = new Vector3(0, 52.5f, 0);
			TitleText.transform.localScale = new Vector3(.75f, .75f, .75f);
			if (Globals.PIXELRATIO > 1.52f) //--- go even little bit smaller
			{
				TitleText.transform.localScale = TitleText.transform.localScale * 0.9f;
			}
		}
		else
		{
			TitleText.transform.localPosition = TitleTextOrigPos;
			TitleText.transform.localScale = TitleTextOrigScale;
		}
		TextMesh myTextMesh = (TextMesh) TitleText.GetComponent(typeof(TextMesh));
		// myTitleID must be a valid index into TitleEntries, or this line throws.
		myTextMesh.text = TitleEntries[myTitleID];
		if (myTitleID == 3)
		{
			// Title 3 with lesson 7 shows its entry followed by " 7".
			myTextMesh.text += " " + LessonNumber;
		}
		TitleText.animation.Play();
		TitleBar.animation.Play();
	}
	
	public void FadeOutTitle()
	{
		// Without this guard, a call with no title showing would replay the fade-out clips.
		if (TitleIsActive)
		{
			TitleText.animation.Play("TitleTextFadeOut");
			TitleBar.animation.Play("TitleBarFadeOut");
			TitleIsActive = false;
		}
	}
}
