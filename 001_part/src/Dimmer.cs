using UnityEngine;

/// <summary>
/// The full-screen dim behind the popups. A popup turns it on when it is configured, and
/// GameControl turns it off when the popup closes.
/// </summary>
public class Dimmer : MonoBehaviour {

	public static Dimmer DimmerInstance;
	
	void Awake()
	{
		DimmerInstance = this;
		renderer.enabled = false;
	}
	
	public void TurnOnDimmer()
	{
		renderer.enabled = true;
	}
	
	public void TurnOffDimmer()
	{
		renderer.enabled = false;
	}
}
