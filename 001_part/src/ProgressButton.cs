/*
 * A tappable 3D progress button at the right screen edge. AddProgressButton labels it, finds a
 * camera-ray point at a fraction of screen height, places the button MoveDistance below that point
 * and shrinks it; TweenButtonPosition later moves it up to the point. Update raycasts each click
 * and reports this button's id to GameControl once.
 */
using UnityEngine;
using System.Collections;

public class ProgressButton : MonoBehaviour {

	public Transform myCamera;
	float ScreenWidth;
	float ScreenHeight;
	
	
	public float myRayDistance;
	public float MoveDistance;
	Vector3 myPoint;
	
	public GameObject myHighlight;
	
	public GameObject myButtonText;
	public GameObject ColliderObject;
	
	int ButtonId;
	
	public AudioClip ClickSound;
	public GameObject Channel4;
	
	public bool TestClick;
	
	/// <summary>
	/// Armed by AddProgressButton and cleared on the first accepted press, so each setup reports at
	/// most one press.
	/// </summary>
	bool OnePress = false;
	
	GameObject WelcomePanel;
	
	public GameObject ContinueArrow;
	
	bool IsMoving;
	float MoveTweenTime = 1.5f;
	float SmallerScale = 0.65f;
	float SmallerSizeTextXPos = -73;
	
	// Use this for initialization
	void Start () { 
	Channel4 = GameObject.Find("Channel4");
	}
	
	/// <summary>
	/// HeightPercentFromBottom is a fraction of Screen.height, e.g. 0.2 on a 960-pixel screen gives
	/// 192 pixels.
	/// </summary>
	public void AddProgressButton(float HeightPercentFromBottom, string ButtonName, int id, bool IsLarge, Transform GameCamera )
	{
		myCamera = GameCamera;
		ButtonId = id;
		
		TextMesh myText = (TextMesh)myButtonText.GetComponent(typeof (TextMesh));
		myText.text = ButtonName;
		
		animation.Play();
			
		ScreenWidth = Screen.width ;
		ScreenHeight = Screen.height * HeightPercentFromBottom;
		
		Ray myRay = myCamera.camera.ScreenPointToRay(new Vector3(ScreenWidth, ScreenHeight, 0));
		myPoint = myRay.GetPoint(myRayDistance);	
			
				transform.position = new Vector3(myPoint.x, myPoint.y - MoveDistance, myPoint.z);
	
		transform.localScale = new Vector3(SmallerScale, SmallerScale, SmallerScale);
		myButtonText.transform.localPosition = new Vector3(SmallerSizeTextXPos, myButtonText.transform.localPosition.y, myButtonText.transform.localPosition.z);
		// Above 1.55, a 0.58 scale replaces the 0.65 set just before.
		if(Globals.PIXELRATIO > 1.55f)
		{
			transform.localScale = new Vector3(0.58f, 0.58f, 0.58f);
		}
		
		OnePress = true;
	}	
		
	public void ButtonClick()
	{
		myHighlight.animation.Stop();
		animation.Play("ProgressButtonFlyOff");
		Channel4.audio.clip = ClickSound;
		Channel4.audio.Play();
	}
		
	void DisableTextRenderer()
	{ //From end event animating off screen
		myButtonText.renderer.enabled = false;
	}
	
	void TweenButtonPosition()
	{
		iTween.MoveTo(gameObject, myPoint, MoveTweenTime);
		IsMoving = true;
		StartCoroutine(WaitThenNotMoving(MoveTweenTime));
	}
	
	/// <summary>
	/// Clicks stay blocked for the tween time plus one second, 2.5 s with the default 1.5 s tween.
	/// </summary>
	IEnumerator WaitThenNotMoving(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime + 1f);
		IsMoving = false; //had some crashes while the button was tweening high-speed
	}
	
	
	/// <summary>
	/// Keeps the pulse highlights in phase. The Quiz button first copies the Lessons button's pulse
	/// time, then every button but Main Menu copies Main Menu's if it exists, so Main Menu's phase
	/// wins when both are present.
	/// </summary>
	void PlayPulseHighlight()
	{
		//also check if the lesson group select is there.  If there is, then sync the highlights
		if(this.gameObject.name != "ProgressButton-Main Menu")
		{
		
			if(this.name == "ProgressButton-Quiz")
			{
				GameObject ArrowBacking = GameObject.Find("ProgressButton-Lessons/ButtonAnimTransform/ArrowBackingHighlight");
				if(ArrowBacking != null)
				{
					myHighlight.animation["ProgressButtonHighlightPulse"].normalizedTime = ArrowBacking.animation["ProgressButtonHighlightPulse"].normalizedTime;
				}
			}
			
			GameObject ArrowBackingEnd = GameObject.Find("ProgressButton-Main Menu/ButtonAnimTransform/ArrowBackingHighlight");
			if(ArrowBackingEnd != null)
			{
				myHighlight.animation["ProgressButtonHighlightPulse"].normalizedTime = ArrowBackingEnd.animation["ProgressButtonHighlightPulse"].normalizedTime;
			}
		}
		
		myHighlight.animation.Play();
		
	}
	
	void DestroyMe()
	{
		Destroy(this.gameObject);
	}
	
	void Update()
	{
		if(Input.GetButtonDown("Fire1"))
		{
			Ray buttonray = myCamera.camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit ButtonHit;

			// Accepts a press only when the ray, up to 1000 units, hits this button's collider, no
			// error popup is open, the button is armed and not moving, and GameControl allows
			// buttons.
			if(Physics.Raycast(buttonray, out ButtonHit, 1000))
			{
				if(ColliderObject.collider == ButtonHit.collider)
				{
					if(!GameControl.GameControlInstance.InErrorPopup && OnePress  && !IsMoving
						&& GameControl.GameControlInstance.AllowButtons)
					{ 
						OnePress = false;
						GameControl.GameControlInstance.DoProgressButtonPress(ButtonId, false);
					}
				}
			}
		}
	}
}
