/*
 * Drives each spawned credits element and the opening-info object. The opening info only sets its
 * animation layers and text layout in Start. Other items tween up to y 390 over
 * Credits.ItemMoveTime and poll until they get there, then destroy themselves. Update watches the
 * shared kill switch to fade and remove items early, and it holds the additional-support item at y
 * 277 before fading it.
 */
using UnityEngine;
using System.Collections;

public class CreditsListItem : MonoBehaviour 
{
	public bool IsOpeningInfo;
	public bool IsStovepipeLogo;
	
	public GameObject OpeningQuote;
	public GameObject Name;
	public GameObject Title;

	private bool StopOnLegal = false;

	// Use this for initialization
	void Start () 
	{
		if(IsOpeningInfo == true)
		{
			// Higher layers override lower ones, so the fade-out on layer 3 plays over the move-up
			// on layer 2. The move-up clip runs at 0.15 speed.
			animation["CreditsOpeningInfoMoveUp"].layer = 2;
			animation["CreditsOpeningInfoMoveUp"].speed = 0.15f;
			animation["CreditsOpeningInfoFadeOut"].layer = 3;
			
			TextMesh OpeningQuoteMesh = (TextMesh)OpeningQuote.GetComponent(typeof(TextMesh));
			OpeningQuoteMesh.text = "\"Memorized multiplication facts are a\nnecessary tool for success in mathematics.\"\n\n\"It is our responsibility to\nfind ways for children to acquire\nthis important tool.\"";
			OpeningQuote.transform.localPosition += new Vector3(0, 4.0f, 0);
			OpeningQuote.transform.localScale *= 1.4f;
					
			TextMesh TitleMesh = (TextMesh)Title.GetComponent(typeof(TextMesh));
			TitleMesh.text = "Teacher, HappyMath0Creator, and Narrator";
			Name.transform.localPosition -= new Vector3(0, 8.0f, 0);
			Title.transform.localPosition -= new Vector3(0, 8.0f, 0);
		}
		else
		{
			if(IsStovepipeLogo){
				animation["StovepipeLogoFadeOut"].layer = 2;
			}
			else{
				animation["CreditsStandardFadeOut"].layer = 3;
			}
			
			if(gameObject != null){
				iTween.MoveTo(gameObject, iTween.Hash("y", 390.0f, "time", Credits.CreditsInstance.ItemMoveTime, "easetype", "linear"));
				StartCoroutine(WaitThenDestroy());
			}
		}
	}
	
	IEnumerator WaitThenDestroy()
	{
		// Checked once a second, so an item can sit at the top for up to a second before it goes.
		while(transform.localPosition.y < 390)	
			yield return new WaitForSeconds(1.0f);
		
		Destroy(gameObject);
	}
	
	public void TurnOnOpeningInfo()
	{
		OpeningQuote.renderer.enabled = true;
		Name.renderer.enabled = true;
		Title.renderer.enabled = true;
	}
	
	public void TurnOffOpeningInfo()
	{
		OpeningQuote.renderer.enabled = false;
		Name.renderer.enabled = false;
		Title.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Credits.CreditsInstance.CreditsKillSwitch == true && IsOpeningInfo == false){
			// With no clip name, this plays the component's default clip.
			animation.Play();
		}
		
		if(Credits.CreditsInstance.CreditsKillSwitch == true){
			StartCoroutine(KillSwitchDestroy());
		}
		
		// Matched by the name Credits gives this item when it spawns it.
		if(gameObject.name == "Credits-AdditionalSupport")
		{
			// StopOnLegal makes this run once, even though the item stays at or above 277.
			if(transform.localPosition.y >= 277.0f && StopOnLegal == false)
			{
				StopOnLegal = true;
				
				if(gameObject != null){
					// Only this item's tween stops; the other items keep moving up.
					iTween.Stop(gameObject);
					print("STOP LEGAL INFO " + Time.time);
				}
				
				StartCoroutine(LegalWaitThenFadeOut());
			}
		}
	}
	
	IEnumerator LegalWaitThenFadeOut()
	{
		yield return new WaitForSeconds(5.0f);
		animation.Play("CreditsStandardFadeOut");		
	}
	
	IEnumerator KillSwitchDestroy()
	{
		if(name != "OpeningInfo")
		{
			yield return new WaitForSeconds(0.75f);
			print("KILLSWITCH DESTROY " + gameObject.name + " " + Time.time);
			Destroy(gameObject);
		}
	}
}
