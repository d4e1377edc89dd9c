/*
 * Exposes a public method that destroys the GameObject this component is attached to.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {



	public void DestroyThis () {
		Destroy (gameObject);
	}
}
