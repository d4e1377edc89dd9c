/*
 * Shows one advert popup at a time at this object's position, gated by impression counts checked
 * against intervals in Globals. Each Spawn coroutine returns early unless the count lands on its
 * interval, then waits, then creates a popup only if CurrentAdPopup is still null. ClosePopup
 * shrinks and destroys that popup and clears the field so another can appear. BuyFullVersion
 * closes the popup and then opens a store page.
 */
using UnityEngine;
using System.Collections;

public class AdPopups : MonoBehaviour {
	
	//MUST BE SET BY DEVELOPERS. CAN BE SET VIA THE INSPECTOR
	public GameObject TellTeacherPopupPrefab;	
	public GameObject GiveGiftPopupPrefab;	
	public GameObject FullVersionPopupPrefab;	
	
	public static AdPopups Instance = null;
	
	[HideInInspector]
	public GameObject CurrentAdPopup;
	
	[HideInInspector]	
	public int TellTeacherMaxImpressions = 18;
	[HideInInspector]
  	public int TellTeacherShowEvery = 6;
	[HideInInspector]
	public int TellTeacherShowEvery2 = 10;
	[HideInInspector]
	public int GiveGiftShowEvery = 5;
	[HideInInspector]
	public int FullVersionShowEvery = 4;
	
	// Use this for initialization
	void Start () {
	
		Instance = this;
	}
	
	public IEnumerator SpawnTellTeacher (int TellTeacherImpressions)
	{		
		// Up to the maximum, every TellTeacherShowEvery-th count shows; above it, every
		// TellTeacherShowEvery2-th. For example, with 18, 6 and 10, counts 12, 18 and 20 show and
		// 22 is skipped.
		if (TellTeacherImpressions <= Globals.TellTeacherMaxImpressions){	
			print("TellTeacher NoValue: " + TellTeacherImpressions % Globals.TellTeacherShowEvery + ", IT PLAYS EVERY " + Globals.TellTeacherShowEvery + " VISITS");
			if (TellTeacherImpressions % Globals.TellTeacherShowEvery != 0){		
				yield break;	
			}			
		} else {
			if (TellTeacherImpressions % Globals.TellTeacherShowEvery2 != 0){		
				print("TellTeacher NoValue: " + TellTeacherImpressions % Globals.TellTeacherShowEvery2 + ", IT PLAYS EVERY " + Globals.TellTeacherShowEvery2 + " VISITS");
				yield break;	
			}				
		}
		
		yield return new WaitForSeconds(1.4f);
		
		if (CurrentAdPopup == null){
			CurrentAdPopup = Instantiate(TellTeacherPopupPrefab,transform.position, transform.rotation) as GameObject;	
		
			CurrentAdPopup.transform.localScale = Vector3.zero;
			iTween.ScaleTo(CurrentAdPopup,iTween.Hash("Scale", Vector3.one, "time",1.5f,"easetype","easeOutElastic"));	
			EasyAnalytics.Instance.sendEventWith(
										  Analytics.EventCategories.SHOW_AD.ToString(),
										  Analytics.EventActions.TELL_TEACHER.ToString(),""
										  + TellTeacherImpressions
										  + " (" + Globals.GetCurrentUserNameLegacy() + ")",
										  Analytics.Instance.LogTimeStamp() );
		}
	}
	
	public IEnumerator SpawnGiveGift (int GiveGiftImpressions)
	{		
		// The gift popup needs OwnLesson nonzero, while the full-version popup below needs it
		// zero, so a saved state never passes both checks.
		if (GiveGiftImpressions % Globals.GiveGiftShowEvery != 0 || Globals.SAVEDSTATE.OwnLesson == 0){		
			yield break;	
		}
		
		yield return new WaitForSeconds(1.5f);
		
		if (CurrentAdPopup == null){
			CurrentAdPopup = Instantiate(GiveGiftPopupPrefab,transform.position, transform.rotation) as GameObject;	
		
			CurrentAdPopup.transform.localScale = Vector3.zero;
			iTween.ScaleTo(CurrentAdPopup,iTween.Hash("Scale", Vector3.one, "time",1.5f,"easetype","easeOutElastic"));	
			EasyAnalytics.Instance.sendEventWith(
										  Analytics.EventCategories.SHOW_AD.ToString(),
										  Analytics.EventActions.GIVE_GIFT.ToString(),
										  "" + GiveGiftImpressions
										  + " (" + Globals.GetCurrentUserNameLegacy() + ")",
										  Analytics.Instance.LogTimeStamp() );
		}
	}
	
	public IEnumerator SpawnFullVersion (int FullVersionImpressions)
	{		
		if (FullVersionImpressions % Globals.FullVersionShowEvery != 0 || Globals.SAVEDSTATE.OwnLesson != 0){		
			yield break;	
		}
		
		yield return new WaitForSeconds(1.5f);
		
		if (CurrentAdPopup == null){
			CurrentAdPopup = Instantiate(FullVersionPopupPrefab,transform.position, transform.rotation) as GameObject;	
			CurrentAdPopup.name = "FullVersionPopup";
			CurrentAdPopup.transform.localScale = Vector3.zero;
			iTween.ScaleTo(CurrentAdPopup,iTween.Hash("Scale", Vector3.one, "time",1.5f,"easetype","easeOutElastic"));	
			EasyAnalytics.Instance.sendEventWith(
										  Analytics.EventCategories.SHOW_AD.ToString(),
										  Analytics.EventActions.FULL_VERSION.ToString(),
										  "" + FullVersionImpressions
										  + " (" + Globals.GetCurrentUserNameLegacy() + ")",
										  Analytics.Instance.LogTimeStamp() );	
		}
	}	
	
	public IEnumerator ClosePopup ()
	{		
		// The popup shrinks over 0.25 s and is destroyed 0.35 s later, so the tween ends before
		// the object goes.
		yield return new WaitForSeconds(0.75f);	
		iTween.ScaleTo(CurrentAdPopup,iTween.Hash("Scale", Vector3.zero,"time",0.25f,"easetype","easeOutCubic"));			
		yield return new WaitForSeconds(0.35f);	
		Destroy(CurrentAdPopup);
		CurrentAdPopup = null;
	}
	
	public IEnumerator BuyFullVersion ()
	{	
		// The close is started, not awaited. It takes 1.1 s in total, so it has finished within
		// the 1.25 s wait before the URL opens.
		StartCoroutine(ClosePopup());
		
		yield return new WaitForSeconds(1.25f);	
		
		//open the store page//
		Application.OpenURL("itms://itunes.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=APP_STORE_ID&mt=8");
	}	
	
}
