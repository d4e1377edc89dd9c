/*
 * Forwards a medal turn-off to the AwardMedal singleton.
 */
using UnityEngine;

public class MedalCamera : MonoBehaviour 
{	
	public void TurnOffMedal()
	{
		AwardMedal.AwardMedalInstance.TurnOffMedal();
	}
}
