/*
 * Pops a marker in when it starts: it sets LessonSelect's shown and in flags, scales up over 0.5 s
 * to a size set by screen shape (height at 80%), and plays a sound. After 3 s it shrinks to zero
 * unless YouAreHereIsIn was cleared.
 */
using UnityEngine;
using System.Collections;

public class YouAreHere : MonoBehaviour {
	
	private float aspectValue;
	private float myScale;
	private float iPadRatioScale = 1.42f;
	private float iPhone5RatioScale = .85f;
	// Use this for initialization
	void Awake () {
		// A PIXELRATIO of 1.3333 gives t = 0 and a scale of 1.42; 1.7777 gives t = 1.0 and 0.85;
		// Lerp clamps any t above 1.
		aspectValue = Mathf.Max((Globals.PIXELRATIO- 1.3333f) * 2.25f, 0f);
		myScale = Mathf.Lerp(iPadRatioScale,iPhone5RatioScale, aspectValue);
		print("myScale: " + myScale + "aspectValue: " + aspectValue);
	}
	
	void Start () {
		// block buttons from interferring
		LessonSelect.LessonSelectInstance.YouAreHereShown = true;
		ComeIn();
	}
	
	void ComeIn(){
		iTween.ScaleTo(gameObject, new Vector3(myScale,myScale * .8f,myScale), 0.5f);
		LessonSelect.LessonSelectInstance.YouAreHereIsIn = true;
		ChannelManager.ChannelManagerInstance.PlayChannelSound(ChannelManager.SoundChannels.AUX_SOUNDS, 294);
		StartCoroutine(WaitThenLeave());
	}
	
	
	IEnumerator WaitThenLeave(){
		yield return new WaitForSeconds(3f);
		// make sure we're still there
		if (LessonSelect.LessonSelectInstance.YouAreHereIsIn){
			iTween.ScaleTo(gameObject, Vector3.zero, 0.5f);
		}
	}
	
	public void DestroyMe(){
		Destroy(gameObject);
	}
}
