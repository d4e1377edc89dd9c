using UnityEngine;

// this class specifies information about the GIFT or ?  icon
public class AboutIcon : MonoBehaviour {
	
	Vector3 myPoint;
	
	public GameObject myCamera;
	public GameObject AboutIconHolder;
	public GameObject BasicsButton;
	public bool IsGiftIcon;	// flagged true or false false for about icon
	// Use this for initialization
	void Start () {
		// A higher layer lets the fly-off animation override others playing on lower layers.
		animation["AboutIconFlyOff"].layer = 2;
	}
	
	public void ButtonsToPosition() {
		Vector3 screenPoint = Vector3.zero;
		// The gift icon anchors to the bottom-right screen corner; the about icon keeps the
		// bottom-left origin.
		if ( IsGiftIcon ) {
			screenPoint = new Vector3(Screen.width, 0, 0);	
		}
				
		Ray ray = myCamera.camera.ScreenPointToRay(screenPoint);
		// The holder sits 110 units along the camera ray, so the corner stays on screen at any
		// resolution.
		myPoint = ray.GetPoint(110);
		
		AboutIconHolder.transform.position = new Vector3(myPoint.x, myPoint.y, myPoint.z);
		
		// Resetting the local transform snaps the icon onto the freshly placed holder.
		transform.localPosition = new Vector3(0, 0, 0);
		transform.localScale = new Vector3(1, 1, 1);
		
	}
	
	void TurnOffRenderers(){
		renderer.enabled = false;
	}
}
