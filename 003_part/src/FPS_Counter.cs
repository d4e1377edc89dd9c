/*
 * Counts frames over real-time windows of updateInterval seconds and shows the platform name with
 * the last computed rate in the attached GUIText, placed near the top-left corner of the screen.
 */
using UnityEngine;

[System.Serializable]
public class FPS_Counter : MonoBehaviour
{
	
	public float updateInterval;
	double lastInterval;
	float frames;
	float fps;
	
	public string myDevice;
	public GUIStyle myStyle;
	
	public FPS_Counter()
	{
		updateInterval = 0.5f;
		myDevice = string.Empty;
	}
	
	public virtual void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
		myDevice = ((System.Enum)(Application.platform)).ToString();
		
		Vector2 offset = guiText.pixelOffset;
		offset.x = Screen.width * 0.01f;
		guiText.pixelOffset = offset;
		offset = guiText.pixelOffset;
		offset.y = Screen.height * 0.99f;
		guiText.pixelOffset = offset;
		
		guiText.material.color = Color.white;
	}
	
	public virtual void Update()
	{
		
		++(frames);
		float timeNow = Time.realtimeSinceStartup;
		if(timeNow > lastInterval + updateInterval)
		{
			// For example, 31 frames over 0.52 seconds gives 59.62, and fps keeps that value until
			// the next window closes.
			fps = (float)(frames / (timeNow - lastInterval));
			frames = 0;
			lastInterval = timeNow;
		}	
		
		guiText.text = myDevice + " FPS: " + fps.ToString("f2");
	}
	
			
}
