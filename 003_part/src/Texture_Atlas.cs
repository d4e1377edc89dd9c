/*
 * Plays a sprite sheet of NumRows by NumColumns cells by scaling the renderer's main texture to
 * one cell and moving its offset every frame. Frames count from 1, advance at AnimationFPS and
 * wrap after NumFrames, with an optional random starting frame.
 */
using UnityEngine;

[System.Serializable]
public class Texture_Atlas : MonoBehaviour
{
	
	public int NumRows;
	public int NumColumns;
	public int NumFrames;
	
	private float scaleX;
	private float scaleY;
	
	private int CurrentFrame;
	private int CurrentRow;
	private int CurrentColumn;


	private float tempFloat1;
	
	private float OffsetX;
	private float OffsetY;
	
	public bool UseRandomAnimState;
	public float AnimationFPS;
	private float TimeTrigger;
	
	public Texture_Atlas()
	{
		CurrentFrame = 1;
		UseRandomAnimState = true;
		AnimationFPS = 30.0f;
	}
	
	public virtual void Start()
	{
		scaleX = 1.0f / NumColumns;
		scaleY = 1.0f / NumRows;
		renderer.material.SetTextureScale("_MainTex", new Vector2(scaleX, scaleY));
		tempFloat1 = NumColumns;
		TimeTrigger = Time.time;
		if(UseRandomAnimState)
			CurrentFrame += UnityEngine.Random.Range(0, NumFrames);
	}
	
	public virtual void Update()
	{
		// Rows count from 1 at the top, so with 4 columns frame 4 gives row 1 and frame 5 gives
		// row 2; OffsetY flips this because texture V grows upward.
		CurrentRow = 1 + (int)Mathf.Floor((CurrentFrame / tempFloat1) - 0.0001f);
		OffsetY = (NumRows - CurrentRow) * scaleY;
		
		CurrentColumn = (int)((CurrentFrame - 1) % (tempFloat1 - 0.0001f));
		OffsetX = CurrentColumn * scaleX;
		
		
		renderer.material.SetTextureOffset("_MainTex", new Vector2(OffsetX, OffsetY));
		
		if(Time.time > TimeTrigger + (1 / AnimationFPS))
		{
			if(CurrentFrame != NumFrames)
				CurrentFrame ++;
			else
				CurrentFrame = 1;
			
			TimeTrigger = Time.time;
		}
	}
}
