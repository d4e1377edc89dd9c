/*
 * Exposes public methods that switch this object's renderer on or off.
 */
using UnityEngine;

public class ToggleRenderer : MonoBehaviour {

	public void TurnOnRenderer() {
		renderer.enabled = true;
	}
	
	public void TurnOffRenderer() {
		renderer.enabled = false;
	}
}
