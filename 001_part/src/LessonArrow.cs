/*
 * Places a lesson arrow just beyond the left or right screen edge. It casts a camera ray through
 * the bottom of that edge, takes the point 110 units along it, pushes it outward by LessonSelect's
 * bump amount and sets its height to LessonSelect's pivot height.
 */
using UnityEngine;

public class LessonArrow : MonoBehaviour {
	
	public bool IsLeftArrow;
	public GameObject myCamera;
	Vector3 myPoint;
	int XPos;
	float myRayDistance = 110;
	
	// Use this for initialization
	void Start () {
		
		if(IsLeftArrow)
		{
			XPos = 0;
		}
		else
		{
			XPos = Screen.width;
		}
		
		Ray myRay = myCamera.camera.ScreenPointToRay(new Vector3(XPos, 0, 0));
		myPoint = myRay.GetPoint(myRayDistance);
		
		if(IsLeftArrow)
		{
			transform.position = new Vector3(myPoint.x - LessonSelect.LessonSelectInstance.ArrowOffScreenXBumpAmount, LessonSelect.LessonSelectInstance.PivotHeight, myPoint.z);
		}
		else
		{
			transform.position = new Vector3(myPoint.x + LessonSelect.LessonSelectInstance.ArrowOffScreenXBumpAmount, LessonSelect.LessonSelectInstance.PivotHeight, myPoint.z);
		}	
	}
}
