/*
 * Tears down the lesson-select screen: destroys the first SummaryPictures.CurrentCount summary
 * pictures and the backing object, then resets ExtraCharCounter to zero.
 */
using UnityEngine;

public class DestroyLessonSelectItems : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
	
	}

	public void DestroyItems () {
		for(int summCount = 0;
		    summCount < SummaryPictures.CurrentCount;
		    summCount ++){
			Destroy(SummaryPictures.SummaryPics[summCount]);
		}
		Destroy(LessonSelect.LessonSelectInstance.myBacking);

		LessonSelect.LessonSelectInstance.ExtraCharCounter = 0;

	}


}
