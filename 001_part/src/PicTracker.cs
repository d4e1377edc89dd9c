/*
 * While IsTracking is set, this copies FollowPointer's world x and y every frame and keeps this
 * object's own z.
 */
using UnityEngine;

public class PicTracker : MonoBehaviour {
	[System.NonSerialized]
	public GameObject FollowPointer;
	
	[System.NonSerialized]
	public bool IsTracking;
	
	// Update is called once per frame
	void Update () 
	{
		if (!IsTracking)
			return;
			
		transform.position = new Vector3(FollowPointer.transform.position.x, 
			FollowPointer.transform.position.y, transform.position.z);		
	}
}
