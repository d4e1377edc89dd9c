/*
 * Triples the row's fly-in animation speed, choosing the question or the review clip by
 * StandardQuestion.
 */
using UnityEngine;

public class LessonSummaryQuestion : MonoBehaviour {
	
	public GameObject QuestionIcon;
	
	public bool StandardQuestion = true;
	
	void Awake() {
		
		if (StandardQuestion == true) {
			animation["LargeNumbersFlyInForPrefab"].speed = 3;
		}
		else {
			animation["ReviewListItemComeIn"].speed = 3;
		}
		
	}
}
