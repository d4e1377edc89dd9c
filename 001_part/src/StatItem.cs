/*
 * Clears the stored quiz time through the UserDetails singleton.
 */
using UnityEngine;

public class StatItem : MonoBehaviour {

	public void ClearTime()
	{
		UserDetails.UserDetailsInstance.SetQuizTimeToNone();
	}

}
