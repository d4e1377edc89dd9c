/*
 * Slides a mode toggle button up into place each time it is enabled and down out of view on
 * request, and shows the current learn mode with label text and paired star objects.
 * SwitchButtonState flips the saved free-learn flag, redraws the button through SetButtonText,
 * syncs the lesson fields, saves the flag and asks GameControl to recheck completion.
 */
using UnityEngine;
using System.Collections;

public class ModeButtonControl : MonoBehaviour {
	[HideInInspector]
	public Vector3 OrigPos;
	
	public GameObject ButtonText;
	
	public static ModeButtonControl Instance;
	
	public GameObject StarLeft;
	public GameObject StarRight;
	
	public GameObject StarLeftOff;
	public GameObject StarRightOff;
	
	string FreeLearnString = "FREE LEARN MODE";
	string ProgressiveLearnString = "PROGRESSIVE LEARN";
	
	// Use this for initialization
	void Awake () 
	{
		// Awake runs before OnEnable, so the resting position is captured before the first
		// slide-in offsets it.
		OrigPos = transform.localPosition;
		Instance = this;
	}
	
	Vector3 OffPos = new Vector3(0,20,0);
	
	void OnEnable ()
	{
		StartCoroutine(MoveToPosition ());
	}
	
	IEnumerator MoveToPosition ()
	{
		// Snaps 20 units below the rest point, waits one second, then tweens back up over one
		// second.
		transform.localPosition = OrigPos - OffPos;
		yield return new WaitForSeconds (1f);
		
		iTween.MoveTo(gameObject, OrigPos, 1f);
	}
	
	
	public IEnumerator MoveOff ()
	{
		// This button's own tweens are halted, so a slide-in still in flight cannot fight the
		// slide-off.
		iTween.Stop(gameObject);
		
		// The offset is taken from the current position, so a half-finished slide-in ends 20 below
		// wherever it stopped; deactivating afterwards means the next enable replays the slide-in.
		iTween.MoveTo(gameObject, transform.localPosition - OffPos, 1f);
		yield return new WaitForSeconds (1f);
		
		gameObject.SetActiveRecursively(false);
	}
	
	public void SetButtonText (bool freelearn)
	{
		TextMesh tm = (TextMesh)ButtonText.GetComponent(typeof(TextMesh));
		
		// The label names the other mode: with free learn on, it reads the progressive text and
		// the right star is lit.
		if (freelearn)
		{
			tm.text = ProgressiveLearnString;
			print ("LIGHT RIGHT STAR " + Time.time);
			StarLeft.SetActive(false);
			StarRight.SetActive(true);
			
			StarLeftOff.SetActive(true);
			StarRightOff.SetActive(false);
		}
		else
		{
			tm.text = FreeLearnString;		
			print ("LIGHT LEFT STAR " + Time.time);
			StarLeft.SetActive(true);
			StarRight.SetActive(false);
			
			StarLeftOff.SetActive(false);
			StarRightOff.SetActive(true);
		}
	}
	
	public void SwitchButtonState ()
	{
		Globals.SAVEDPROGRESS.FreeLearnMode = !Globals.SAVEDPROGRESS.FreeLearnMode;
		SetButtonText(Globals.SAVEDPROGRESS.FreeLearnMode);
		
		if (!Globals.SAVEDPROGRESS.FreeLearnMode)
		{
			Globals.SAVEDPROGRESS.PresentLesson = Globals.SAVEDPROGRESS.CurrentLesson;
			Globals.SAVEDPROGRESS.PresentLessonQuestion = Globals.SAVEDPROGRESS.CurrentLessonQuestion;
			
			if (Globals.SAVEDPROGRESS.PresentLesson == 100)
			{
				Globals.SAVEDPROGRESS.PresentLesson = 0;
			}
			else
			{		
				// Mathf.Max keeps a negative lesson number from indexing the colour array; lesson
				// 100 is reset to 0 above and gets no fade.
				iTween.ColorTo(LessonSelect.LessonSelectInstance.Backdrop, LessonSelect.LessonSelectInstance.LessonColors[Mathf.Max(0, Globals.SAVEDPROGRESS.PresentLesson)], LessonSelect.LessonSelectInstance.LessonColorFadeSpeed);
			}
		}
		
		Globals.SaveFreeLearnMode();
		
		GameControl.GameControlInstance.TestForComplete();		
	}
}
