/*
 * Spawns one summary picture per question of a lesson, one per frame-delayed step, placing each at
 * a slot on a ring and spinning this object while IsActive is set. Lit or dim prefabs are chosen
 * by comparing the current lesson page with the owned lesson, and JingleData fills in each
 * picture's card image.
 */
using UnityEngine;
using System.Collections;

public class SummaryPictures : MonoBehaviour
{
	private const int MaxNum = 10;
	
	/// <summary>
	/// Static, with room for MaxNum pictures, so a lesson must have no more questions than that,
	/// and no more than SummaryPositions has slots.
	/// </summary>
	public static GameObject[] SummaryPics = new GameObject[MaxNum];
	
	public GameObject SummaryPicPrefab;	
	public GameObject SummaryDimPicPrefab;
		
	public GameObject[] SummaryPositions;
	
	public int PicSpinSpeed = 10;
	public float PicZDepthSpacer = 0.1f;
	public float PicZDepthBaseBumper = 1.0f;
	
	/// <summary>
	/// Indexed by question count minus 3, so a 3-question lesson uses entry 0.
	/// </summary>
	public float[] NumQuestionPicSizes;
	
	public static SummaryPictures SummaryPicturesInstance;
	
	[System.NonSerialized] 
	public bool IsActive;
		
	public static int CurrentCount = 0;
	
	void Awake()
	{
		SummaryPicturesInstance = this;
	}
	
	void Update()
	{
		if(!IsActive) return;
		
		// Spins counter-clockwise around Z at PicSpinSpeed degrees per second, independent of
		// frame rate.
		transform.Rotate(new Vector3(0, 0, -PicSpinSpeed) * Time.deltaTime);
	}
	
	public void SetPics(int lesson, float WaitBetweenSpawns) {
		StartCoroutine(InstantiateSummaryPics(lesson, WaitBetweenSpawns));
	}
	
	IEnumerator InstantiateSummaryPics (int lesson, float WaitBetweenSpawns) {
		IsActive = true;
		CurrentCount = 0;
		
		for(int i=0; i<JingleData.GetTotalQuestions(lesson); i++) {
			
			bool PicsAreLit = (LessonSelect.LessonSelectInstance.CurrLessonPage-1 <= Globals.SAVEDSTATE.OwnLesson);
			
			// The ring is split evenly: seven pictures sit 360/7 degrees apart.
			SummaryPositions[i].transform.parent.localEulerAngles = new Vector3(0.0f, 0.0f, 360f/JingleData.GetTotalQuestions(lesson)*i);
			GameObject SummaryPic;
			
			if(PicsAreLit) {
				SummaryPic = Instantiate(SummaryPicPrefab, SummaryPositions[i].transform.position, Quaternion.Euler(90, 180, 0)) as GameObject;
			}
			else {
				SummaryPic = Instantiate(SummaryDimPicPrefab, SummaryPositions[i].transform.position, Quaternion.Euler(90, 180, 0)) as GameObject;
			}
			
			SummaryPics[i] = SummaryPic;
			SummaryPics[i].transform.localScale = new Vector3(NumQuestionPicSizes[JingleData.GetTotalQuestions(lesson)-3], NumQuestionPicSizes[JingleData.GetTotalQuestions(lesson)-3], NumQuestionPicSizes[JingleData.GetTotalQuestions(lesson)-3]);
			// Each picture is pushed further toward the camera: with the defaults, picture 0 moves
			// by -1.0 and picture 2 by -1.2, so later pictures draw over earlier ones.
			SummaryPics[i].transform.localPosition = new Vector3(SummaryPics[i].transform.localPosition.x, SummaryPics[i].transform.localPosition.y, SummaryPics[i].transform.localPosition.z + (-PicZDepthSpacer*i-PicZDepthBaseBumper));
			
			CurrentCount++;
			PicTracker PicTrackerScript = SummaryPics[i].GetComponent("PicTracker") as PicTracker;
			PicTrackerScript.IsTracking = true;
			PicTrackerScript.FollowPointer = SummaryPositions[i];
			// Reparented out of this spinning object; PicTracker moves the picture along with its
			// SummaryPositions slot instead.
			SummaryPics[i].transform.parent = transform.parent;
			
			JingleData.JingleDataInstance.SwapCardPicSummary(SummaryPic, lesson, i);

			yield return new WaitForSeconds(WaitBetweenSpawns);		
		}
	}
}
