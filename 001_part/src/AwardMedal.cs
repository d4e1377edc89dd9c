/*
 * Awards a quiz medal. CheckMedal compares a finish time with ReviewSession's gold, silver and
 * bronze limits and calls MedalFall. MedalFall increments the saved count, sends an analytics
 * event, plays a pitched sound, gives the coin that tier's material, and plays the fall animation
 * along with a camera approach. Start stores a static instance for other scripts and records the
 * icon holders' layout. BringInMedalIcon shows a tier's counter icon, and the BringOutMedalIcons
 * coroutine retires the icons and restores that layout.
 */
using UnityEngine;
using System.Collections;

// this class holds a reference ID at spawn, then awards that medal
public class AwardMedal : MonoBehaviour {
	
	/// <summary>
	/// Editor test switches: Update fires MedalFall once for each flag that is set and clears it,
	/// so ticking one in the inspector awards a single medal.
	/// </summary>
	public bool TestGold;
	public bool TestSilver;
	public bool TestBronze;
	
	public Material GoldMaterial;
	public Material SilverMaterial;
	public Material BronzeMaterial;
	public GameObject Coin;
	public GameObject Ribbon;
	public GameObject MedalCamera;
	public GameObject MedalInteface;
	public GameObject MenuCamera;
	
	
	public GameObject MedalGoldIcon;
	public GameObject MedalSilverIcon;
	public GameObject MedalBronzeIcon;
	
	public GameObject MedalGoldIconHolder;
	public GameObject MedalSilverIconHolder;
	public GameObject MedalBronzeIconHolder;
	
	/// <summary>
	/// Holder positions captured in Start; BringOutMedalIcons writes them back after the icons have
	/// flown out.
	/// </summary>
	Vector3 MedalIconPos1;
	Vector3 MedalIconPos2;
	Vector3 MedalIconPos3;
	
	public GameObject GoldCountText;
	public GameObject SilverCountText;
	public GameObject BronzeCountText;
	
	public GameObject GoldCountBacking;
	public GameObject SilverCountBacking;
	public GameObject BronzeCountBacking;
	
	public GameObject GoldCountBackingScaler;
	public GameObject SilverCountBackingScaler;
	public GameObject BronzeCountBackingScaler;
	
    public static AwardMedal AwardMedalInstance;
	
	/// <summary>
	/// Seconds over which MedalFall crossfades from the fall clip to the idle clip.
	/// </summary>
	public float IdleTime = 8f;
	
	[System.NonSerialized]
	public float MedalIconSpacing;
	
	public float MedalInterfaceX = -4f;
	public float MedalInterfaceXInit = -10f;
	
	
	void Start () {
		AwardMedalInstance = this;
		// Casts a ray from the top-right screen corner and places the medal interface 110 units
		// along it, so the interface follows that corner at any resolution.
		Ray ray = MenuCamera.camera.ScreenPointToRay (new Vector3(Screen.width, Screen.height,0));
		Vector3 myPoint = ray.GetPoint(110);
		MedalInteface.transform.position = myPoint;
		
		// Vertical gap between the gold and silver holders as laid out in the scene; it is
		// positive when gold sits above silver.
		MedalIconSpacing = MedalGoldIconHolder.transform.localPosition.y -  MedalSilverIconHolder.transform.localPosition.y; // to move out
		MedalIconPos1 = MedalGoldIconHolder.transform.localPosition;
		MedalIconPos2 = MedalSilverIconHolder.transform.localPosition;
		MedalIconPos3 = MedalBronzeIconHolder.transform.localPosition;
	}
	
	public void MedalFall(Globals.MedalTypes myType){
		// The count is incremented first, so the analytics events below report a total that
		// includes this medal.
		Globals.IncrementMedal(myType);
		TurnOnMedal();
		// CheckMedal clears this flag when no medal is earned.
		ReviewSession.ReviewSessionInstance.MedalIsUp = true;

		if (myType == Globals.MedalTypes.GOLD){
			// report event
			EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.QUIZ.ToString(), Analytics.EventActions.WON_MEDAL.ToString(),Globals.MedalTypes.GOLD.ToString(), Globals.SAVEDPROGRESS.MedalsGold);
			
			// Every tier uses the same sound, pitched 1, 0.966 and 0.933, so lower tiers sound
			// slightly lower.
			ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 20, 1f);
			Coin.renderer.material = GoldMaterial;
		} else if(myType == Globals.MedalTypes.SILVER){
			EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.QUIZ.ToString(), Analytics.EventActions.WON_MEDAL.ToString(), Globals.MedalTypes.SILVER.ToString(), Globals.SAVEDPROGRESS.MedalsSilver);
			ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 20, .966f);
			Coin.renderer.material = SilverMaterial;
			
		} else if(myType == Globals.MedalTypes.BRONZE){
			EasyAnalytics.Instance.sendEventWith(Analytics.EventCategories.QUIZ.ToString(), Analytics.EventActions.WON_MEDAL.ToString(), Globals.MedalTypes.BRONZE.ToString(), Globals.SAVEDPROGRESS.MedalsBronze);

			ChannelManager.ChannelManagerInstance.PlayPitchedChannelSound(ChannelManager.SoundChannels.SECONDARY_SOUNDS, 20 , .933f);
			Coin.renderer.material = BronzeMaterial;
		}
		
		// The fall clip plays at once, then its weight fades to 0 while the idle clip's weight
		// rises to 1 over IdleTime seconds (8 by default).
		animation.Play("fall");
		animation.Blend("idle",1f,IdleTime);
		animation.Blend("fall",0f,IdleTime);
		
		// play other animation on medal camera
		
		MedalCamera.animation.Play("MedalCameraApproach");
		
	}
	
	public void CheckMedal(int myTime){
		// Each band includes its upper limit: with limits of 60, 90 and 120, a time of 60 earns
		// gold, 75 silver, 120 bronze and 121 nothing.
		if (myTime <= ReviewSession.ReviewSessionInstance.QuizGoldTime){
			//bring it in
			MedalFall(Globals.MedalTypes.GOLD);
			TurnOnMedal();
		} else if (myTime <= ReviewSession.ReviewSessionInstance.QuizSilverTime && myTime > ReviewSession.ReviewSessionInstance.QuizGoldTime){
			//bring it in
			MedalFall(Globals.MedalTypes.SILVER);
		} else if (myTime <= ReviewSession.ReviewSessionInstance.QuizBronzeTime && myTime > ReviewSession.ReviewSessionInstance.QuizSilverTime){
			//bring it in
			MedalFall(Globals.MedalTypes.BRONZE);
		} else {
			//don't do anything
			ReviewSession.ReviewSessionInstance.MedalIsUp = false; // don't run that big logic loop. Quit.
		}
	}
	
	// show the icon - no counting yet
	public void BringInMedalIcon(Globals.MedalTypes myMedalType){
		// set the count text first
		
		switch(myMedalType){
			// The count text is filled from saved progress before the icon moves in, so it shows
			// the stored total at the moment of the call.
			case Globals.MedalTypes.GOLD:
				TextMesh GoldTextMesh = (TextMesh) GoldCountText.GetComponent(typeof(TextMesh));
				GoldTextMesh.text = Globals.SAVEDPROGRESS.MedalsGold.ToString();
				MedalGoldIcon.animation.Play("MedalIconMoveIn");
				MedalGoldIcon.renderer.enabled = true;
				GoldCountText.renderer.enabled = true;
				break;
			case Globals.MedalTypes.SILVER:
				TextMesh SilverTextMesh = (TextMesh) SilverCountText.GetComponent(typeof(TextMesh));
				SilverTextMesh.text = Globals.SAVEDPROGRESS.MedalsSilver.ToString();
				MedalSilverIcon.animation.Play("MedalIconMoveIn");
				MedalSilverIcon.renderer.enabled = true;
				SilverCountText.renderer.enabled = true;
				break;

			case Globals.MedalTypes.BRONZE:
				TextMesh BronzeTextMesh = (TextMesh) BronzeCountText.GetComponent(typeof(TextMesh));
				BronzeTextMesh.text = Globals.SAVEDPROGRESS.MedalsBronze.ToString();
				MedalBronzeIcon.animation.Play("MedalIconMoveIn");
				MedalBronzeIcon.renderer.enabled = true;
				BronzeCountText.renderer.enabled = true;
				break;
			}
		}

	
	/// <summary>
	/// Must be run with StartCoroutine. Icons leave bronze first, then silver, then gold, 0.15 s
	/// apart, and each count backing is squashed to zero width over 0.5 s; an icon whose renderer
	/// is off is skipped without a wait.
	/// </summary>
	public IEnumerator BringOutMedalIcons(){
		float InBetweenTime = .15f;
		float BackingFlyOffTime = .5f;
		
		if (MedalBronzeIcon.renderer.enabled){
			MedalBronzeIcon.animation.Play("MedalIconMoveOut");
			yield return new WaitForSeconds(InBetweenTime);
			iTween.ScaleTo(BronzeCountBackingScaler, iTween.Hash("x",0,"time",BackingFlyOffTime));
		}
		if (MedalSilverIcon.renderer.enabled){
			MedalSilverIcon.animation.Play("MedalIconMoveOut");
			yield return new WaitForSeconds(InBetweenTime);
			iTween.ScaleTo(SilverCountBackingScaler, iTween.Hash("x",0,"time",BackingFlyOffTime));
		}
		if (MedalGoldIcon.renderer.enabled){
			MedalGoldIcon.animation.Play("MedalIconMoveOut");
			yield return new WaitForSeconds(InBetweenTime);
			iTween.ScaleTo(GoldCountBackingScaler, iTween.Hash("x",0,"time",BackingFlyOffTime));
		}
		// Waits for the last backing squash to finish before snapping the holders back to their
		// recorded positions.
		yield return new WaitForSeconds(.5f);
		// move into place
		MedalGoldIconHolder.transform.localPosition = MedalIconPos1;
		MedalSilverIconHolder.transform.localPosition = MedalIconPos2;
		MedalBronzeIconHolder.transform.localPosition = MedalIconPos3;
	}
	public void TurnOnMedal(){
		Coin.renderer.enabled = true;
		Ribbon.renderer.enabled = true;
	}
	
	public void TurnOffMedal(){
		Coin.renderer.enabled = false;
		Ribbon.renderer.enabled = false;
	}
	
	void Update(){
		if (TestGold){
			TestGold = false;
			MedalFall(Globals.MedalTypes.GOLD);
		}
		if (TestSilver){
			TestSilver = false;
			MedalFall(Globals.MedalTypes.SILVER);
		}
		if (TestBronze){
			TestBronze = false;
			MedalFall(Globals.MedalTypes.BRONZE);
		}
	}
}
