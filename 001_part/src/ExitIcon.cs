using UnityEngine;

public class ExitIcon : MonoBehaviour {
	Vector3 myPoint;
	public GameObject myCamera;
	public GameObject ExitIconHolder;
	// Use this for initialization
	void Start () 
	{
		// The bottom-right screen corner is projected 110 units out. This places the icon at the
		// same depth the credits use.
		Ray myRay = myCamera.camera.ScreenPointToRay( new Vector3(Screen.width, 0, 0));
		myPoint = myRay.GetPoint(110);
		ExitIconHolder.transform.position = new Vector3(myPoint.x, myPoint.y, myPoint.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
