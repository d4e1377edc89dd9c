/*
 * Spins this object 45 degrees about Y at most once per 0.1 seconds while its renderer is enabled.
 */
using UnityEngine;

public class WaitClock : MonoBehaviour 
{
	private float TimerTick;
	private float WaitAmount = .1f;
	
	void Update()
	{
		if (!renderer.enabled)
		{
			return;
		}
		if (Time.time > (TimerTick + WaitAmount))
		{
			TimerTick = Time.time;
			transform.Rotate(0, 45, 0);
		}
	}
}
