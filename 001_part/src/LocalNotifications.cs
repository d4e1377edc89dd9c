using UnityEngine;

/// <summary>
/// Local notifications.
/// </summary>
public class LocalNotifications : MonoBehaviour {
	
	public static LocalNotifications Instance;
	
	void Awake() {
		// The last instance to wake becomes the shared one.
		Instance = this;
	}

}
