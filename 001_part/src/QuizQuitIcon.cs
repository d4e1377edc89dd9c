/*
 * Places the quit icon on screen. QuizQuitToPosition takes the point 110 units along the camera
 * ray through a screen position, moves the holder there, resets the icon's local position and
 * scale under it, and sets its material from ButtonMaterials. Awake registers the singleton.
 */
using UnityEngine;

public class QuizQuitIcon : MonoBehaviour {

	
	Vector3 myPoint;
	
	public GameObject myCamera;
	
	public GameObject QuizQuitIconHolder;
	
	public Material QuitMaterial;
	public Material CancelMaterial;
	public Material ExitMaterial;
	public Material[] ButtonMaterials;

	public static QuizQuitIcon QuizQuitIconInstance;
	
	void Awake()
	{
		QuizQuitIconInstance = this;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void QuizQuitToPosition(float myWidth, float myHeight, int ButtonMat)
	{
		print("QUIT BUTTON TO POSITION " + Time.time);
		
		Ray myRay = myCamera.camera.ScreenPointToRay(new Vector3(myWidth, myHeight, 0));
		myPoint = myRay.GetPoint(110);
		
		QuizQuitIconHolder.transform.position = new Vector3(myPoint.x, myPoint.y, myPoint.z);
		transform.localPosition = new Vector3(0, 0, 0);
		
		transform.localScale = new Vector3(1,1,1);
		
		// ButtonMat indexes ButtonMaterials directly, so an index beyond the array throws;
		// KeyboardMoveIn passes 1.
		renderer.material = ButtonMaterials[ButtonMat];
	}
	
	public void TurnOffRenderers()
	{
		renderer.enabled = false;
	}
	
}
