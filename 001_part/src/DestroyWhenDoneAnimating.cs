using UnityEngine;

public class DestroyWhenDoneAnimating : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
		// This destroys the object on the first frame no clip is playing, including the first
		// frame itself if nothing was started before then.
		if (!animation.isPlaying){
			Destroy(gameObject);
	    }
	}
}
