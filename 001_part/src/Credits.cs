/*
 * Runs the credits sequence. InitializeCredits sizes and enables the credits camera, switches the
 * music, drops in the portrait and then raises RollCreditsTime. Update turns that flag into a
 * RollCredits coroutine, which fades in the opening info and spawns the header and list items at
 * LowTrans one after another, then repeats the roll when it finishes. Every wait polls
 * CreditsKillSwitch, which EndCredits sets; Update then stops this object's coroutines, and
 * CreditsListItem reads the switch through the static CreditsInstance that Start assigns.
 */
using UnityEngine;
using System.Collections;

public class Credits : MonoBehaviour 
{
	public GameObject Portrait;
	public GameObject PortraitAnim;
	public float ItemMoveTime = 10.0f;
	public int NumOfDevelopers = 3;
	public float ItemSpawInbetweenTime = 7.5f;
	/// <summary>
	/// One-shot request to start RollCredits. Update consumes it on the next frame;
	/// InitializeCredits sets it, and so does the end of a roll so the credits loop.
	/// </summary>
	bool RollCreditsTime = false;

	public GameObject MenuCamera;
	public GameObject CreditsCamera;
	public GameObject OpeningInfo;

	/// <summary>
	/// Spawn point for list items: 110 units along the credits camera's ray through the bottom
	/// centre of the screen.
	/// </summary>
	[System.NonSerialized]
	public Vector3 LowTrans;
	[System.NonSerialized]
	public Vector3 HighTrans;

	[System.NonSerialized]
	public bool CreditsKillSwitch = false;
	
	[System.NonSerialized]
	public bool OpeningInfoIsOn = false;
	
	public enum Developers{
		DAN,
		ED,
		ZOE,
		MUSIC,
		VOICE,
		ADDSUPPORT,
		NUMDEVELOPERS
	};

	public enum ListItemTypes{
		STOVEPIPELOGO,
		SINGLE,
		DOUBLE,
		TRIPLE,
		ADDITIONALS,
		NUMLISTITEMTYPES
	};

	/// <summary>
	/// RollCredits indexes these 0 to 4: header, single, double, vocals and additional-support
	/// items.
	/// </summary>
	public GameObject[] CreditsListElements;
	public string[] DevNames;
	public string[] DevTitles;
	public Material[] DevPortraits;
	
	public static Credits CreditsInstance;



	// Use this for initialization
	void Start () 
	{
		// CreditsListItem reads the kill switch through this, so it must be set before any item
		// spawns.
		CreditsInstance = this;
		
		Ray myRay = CreditsCamera.camera.ScreenPointToRay( new Vector3(Screen.width/2f, 0, 0));
		var myPoint = myRay.GetPoint(110);
		LowTrans = new Vector3(myPoint.x, myPoint.y, myPoint.z);
		
		Ray myRay2 = MenuCamera.camera.ScreenPointToRay( new Vector3(Screen.width/2f, Screen.height, 0));
		var myPoint2 = myRay2.GetPoint(110);
		HighTrans = new Vector3(myPoint2.x, myPoint2.y, myPoint2.z);

		// Overwrites the first three entries, so DevTitles needs at least three slots. RollCredits
		// reads DevNames and DevPortraits at the same indices.
		DevTitles[0] = "Executive Production and Art Direction\nGame Design and Scripting\nGraphics and Sound Effects";
		DevTitles[1] = "Core Engineering\nand Gameplay Logic";
		DevTitles[2] = "Character Art\nand Illustration";
	}

	public IEnumerator InitializeCredits()
	{
		LargeNumbers.LargeNumbersInstance.Confetti1.particleEmitter.emit = false;
		LargeNumbers.LargeNumbersInstance.Confetti2.particleEmitter.emit = false;
		
		// Viewport rects are normalised. The finale variant starts at 4% of screen height and
		// covers 48%; the other starts at 12% and covers 44%.
		if(GameControl.GameControlInstance.CreditsFromFinale)
			CreditsCamera.camera.rect = new Rect(0.0f, 0.04f, 1.0f, 0.48f);
		else
			CreditsCamera.camera.rect = new Rect(0.0f, 0.12f, 1.0f, 0.44f);
		
		
		CreditsCamera.camera.enabled = true;
		// Cleared here so a roll started after an earlier EndCredits is not stopped at once.
		CreditsKillSwitch = false;
	
		StartCoroutine(MusicController.MusicControllerInstance.SwitchMusicTrack(MusicController.MusicTracks.FASTTEMPO));
		yield return new WaitForSeconds(1.0f);

		PortraitAnim.animation.Play("PortraitDropIn");
		Portrait.renderer.enabled = true;
		yield return new WaitForSeconds(0.2f);
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 27);
		yield return new WaitForSeconds(0.5f);
		// Hands off to Update, which starts RollCredits on this object, where StopAllCoroutines
		// can end it.
		RollCreditsTime = true;
		yield return new WaitForSeconds(6.75f);
		// Reached 8.45 seconds after the call (1.0 + 0.2 + 0.5 + 6.75), while the roll keeps
		// running.
		GameControl.GameControlInstance.InitializeScreen(GameControl.GameScreens.About);
	}
	// Update is called once per frame
	void Update () 
	{
		if (RollCreditsTime){
			RollCreditsTime = false;
			StartCoroutine(RollCredits());
		}
		
		// Runs every frame the switch stays set, ending InitializeCredits, RollCredits and any
		// roll restarted by Update.
		if(CreditsKillSwitch){
			StopAllCoroutines();
		}
	}
	
	IEnumerator RollCredits()
	{
		float Timer = 0.0f;
		
		OpeningInfo.animation.Stop();	
		// Rewinds the move-up clip so a repeated roll starts it from the top.
		OpeningInfo.animation["CreditsOpeningInfoMoveUp"].normalizedTime = 0.0f;
		OpeningInfo.animation.Play("CreditsOpeningInfoFadeIn");
		
		Timer = Time.time;
		// A polled wait instead of WaitForSeconds, so the kill switch can cut it short. Every
		// later gap uses the same pattern.
		while(Time.time < Timer + 7.7f)
		{
			yield return null;
			if(CreditsKillSwitch == true){
				break;
			}
		}
		
		if(CreditsKillSwitch == false)
			OpeningInfo.animation.Play("CreditsOpeningInfoMoveUp");

		
		if(CreditsKillSwitch == false){
			GameObject StovepipeHeader = Instantiate(CreditsListElements[0], LowTrans, transform.rotation) as GameObject;
			StovepipeHeader.name = "Credits-StovepipeHeader";
			
			Timer = Time.time;
			// With the default ItemSpawInbetweenTime of 7.5, the header gets 5.5 seconds before
			// the first name.
			while(Time.time < Timer + (ItemSpawInbetweenTime - 2.0f) )
			{
				yield return null;
				if(CreditsKillSwitch == true){
					break;
				}
			}
		}
		
		// With the default NumOfDevelopers of 3, i runs 0 to 2 and only the single-item branch
		// runs. MUSIC (3), VOICE (4) and ADDSUPPORT (5) are reached only when it is raised.
		for(int i = 0; i < NumOfDevelopers; i++)
		{
			float ExtraTime = 0.0f;
			
			if(CreditsKillSwitch == true){
				break;
			}
			
			if(i == (int)Credits.Developers.VOICE){
				GameObject ListItem = Instantiate(CreditsListElements[3], LowTrans, transform.rotation) as GameObject;
				ListItem.name = "Credits-Vocals";
				ExtraTime = 2.0f;
				
			}
			else if(i == (int)Credits.Developers.MUSIC){
				GameObject ListItem = Instantiate(CreditsListElements[2], LowTrans, transform.rotation) as GameObject;
				ListItem.name = "Credits-DoubleItem"+i;
				ExtraTime = 0.5f;
			}
			else if(i == (int)Credits.Developers.ADDSUPPORT){
				GameObject ListItem = Instantiate(CreditsListElements[4], LowTrans, transform.rotation) as GameObject;
				ListItem.name = "Credits-AdditionalSupport";
				ExtraTime = 5.0f;
			}
			else{
				GameObject ListItem = Instantiate(CreditsListElements[1], LowTrans, transform.rotation) as GameObject;
				ListItem.name = "Credits-ListItem"+i;
				ExtraTime = 0.0f;
					
				// Children are found by a path built from the name just assigned, so the prefab
				// needs Name, Title and Picture children.
				GameObject NameObject = GameObject.Find(ListItem.name+"/Name");
				TextMesh NameTextMesh = (TextMesh)NameObject.GetComponent(typeof(TextMesh));
				NameTextMesh.text = DevNames[i];	
					
				GameObject TitleObject = GameObject.Find(ListItem.name+"/Title");
				TextMesh TitleTextMesh = (TextMesh)TitleObject.GetComponent(typeof(TextMesh));
				TitleTextMesh.text = DevTitles[i];	
					
				GameObject PortraitObject = GameObject.Find(ListItem.name+"/Picture");
				PortraitObject.renderer.material = DevPortraits[i];
			}
			
			Timer = Time.time;
			// The defaults give 7.5 seconds per single item, 8 for music, 9.5 for vocals and 12.5
			// for additional support.
			while(Time.time < Timer + (ItemSpawInbetweenTime+ExtraTime) )
			{
				yield return null;
				if(CreditsKillSwitch == true){
					break;
				}
			}
		}

		
		Timer = Time.time;
		while(Time.time < Timer + ItemSpawInbetweenTime )
		{
			yield return null;
			if(CreditsKillSwitch == true){
				break;
			}
		}
		
		if(CreditsKillSwitch == false){
			// From the finale the roll ends and the game returns to the welcome screen. Otherwise,
			// setting RollCreditsTime makes Update start the roll again on the next frame.
			if(GameControl.GameControlInstance.CreditsFromFinale)
			{
				// Started on GameControl: the kill switch stops this object's coroutines on the next frame.
				GameControl.GameControlInstance.StartCoroutine(EndCredits());
				GameControl.GameControlInstance.GotoWelcomeScreen();
				GameControl.GameControlInstance.CreditsFromFinale = false;
			}
			else 
				RollCreditsTime = true;
		}
	}
	
	IEnumerator TimerCheck(float TimeAmount)
	{
		float Timer = Time.time;
		while(Time.time < Timer + TimeAmount)
		{
			yield return null;
			if(CreditsKillSwitch == true){
				break;
			}
		}
	}

	/// <summary>
	/// Setting the kill switch makes every CreditsListItem fade and destroy itself. It also stops
	/// this object's coroutines through Update, so this runs on GameControl.
	/// </summary>
	public IEnumerator EndCredits()
	{
		CreditsKillSwitch = true;
		PortraitAnim.animation.Play("PortraitFlyOff");
		OpeningInfo.animation.Play("CreditsOpeningInfoFadeOut");
		MusicController.MusicControllerInstance.ClipBackToBase();
		
		// The camera stays on for one second while the fly-off and fade-out animations play.
		yield return new WaitForSeconds(1.0f);
		CreditsCamera.camera.enabled = false;
	}
}
