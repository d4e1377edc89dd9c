/*
 * Holds the icon mode of a summary row. LessonSelect sets it right after instantiation, and Start
 * applies it once by picking a material, hiding the icon or nudging it down. Start also halves the
 * scale and sets world X from the width of LessonSelect.myBacking, so that backing must be the
 * row's own. Progress button icons skip all this and only get the material name that marks a
 * continue arrow.
 */
using UnityEngine;

public class ListQuestionIcon : MonoBehaviour {
	
	public enum DisplayModes {None,Thumb,GreenCheck,RedCheck,Clue,ContinueArrow};
	
	public Material OKHandMaterial;
	public Material QuestionClueMaterial;
	public Material QuestionXMaterial;
	public Material QuestionContinue;
	
	public bool IsForProgressButton = false;
	
	private float BaseOffsetValue = 6.74f;
	private float ScaleAdjust = .5f;
	
	private DisplayModes DisplayMode = DisplayModes.Thumb;
	
	void Start() {
		if (IsForProgressButton == false) {
			switch(DisplayMode) {
				case DisplayModes.None:
					renderer.enabled = false;
				break;
				
				case DisplayModes.Thumb:
					// default, so we don't need a test here
					break;
				case DisplayModes.GreenCheck:
					renderer.material = OKHandMaterial;
				break;
				case DisplayModes.RedCheck:
					renderer.material = QuestionXMaterial;
					transform.localPosition += new Vector3(0,-1.4f,0);
				break;
				case DisplayModes.Clue:
					renderer.material = QuestionClueMaterial;
					transform.localPosition += new Vector3(0,-1.4f,0);
				break;
				case DisplayModes.ContinueArrow:
					renderer.material = QuestionContinue;
					// PlayContinueArrowAnim relies on this material name to recognize continue
					// arrows.
					renderer.material.name = "ContinueArrow";
				break;
			}

			// scale adjust, to account for smaller Question prefabs for smaller Lesson Summary lists
			transform.localScale *= ScaleAdjust;
			
			// Example: a backing X scale of 3.95 puts the icon at x = 6.74 * 3.95 ≈ 26.6.
			transform.position = new Vector3(BaseOffsetValue * LessonSelect.LessonSelectInstance.myBacking.transform.localScale.x ,
				transform.position.y, transform.position.z);
			
		}
		else {
			renderer.material.name = "ContinueArrow";
		}
	}
	
	public void SetDisplayMode(DisplayModes dm) {
		DisplayMode = dm;
	}
	
	/// <summary>
	/// Only red check and clue count as not a hand; HighlightIncorrectItems relies on this.
	/// </summary>
	public bool IsHandDisplayed() {
		if (DisplayMode == DisplayModes.RedCheck || DisplayMode == DisplayModes.Clue) { return false; }
		return true;
	}
	
	
	/// <summary>
	/// While YouAreHereShown is false, spawns the marker as a child, turned 180° unless the object
	/// is named ContinueIcon. Otherwise it bounces.
	/// </summary>
	public void PlayContinueArrowAnim() {
		if (renderer.material.name == "ContinueArrow" && renderer.enabled == true) {
			
			if (LessonSelect.LessonSelectInstance.YouAreHereShown == false) {
           
				GameObject YouAreHere;
				
				if (name == "ContinueIcon")
				{
					YouAreHere = Instantiate(LessonSelect.LessonSelectInstance.YouAreHerePrefab, transform.position, transform.rotation) as GameObject;
				}
				else
				{
					YouAreHere = Instantiate(LessonSelect.LessonSelectInstance.YouAreHerePrefab, transform.position, Quaternion.Euler(0,180,0)) as GameObject;
				}
				YouAreHere.transform.parent = transform;
				
			}
			else
			{
		
				animation.Play("ListQuestionIconContinueBounce");
			}
		}
	}
}
