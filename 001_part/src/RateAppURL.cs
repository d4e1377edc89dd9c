using UnityEngine;

/// <summary>
/// The rate-app and ad settings that come in the downloaded asset bundle. GameControl's
/// RetrieveRateAppURL finds the object by name, copies these into Globals and destroys it.
/// </summary>
public class RateAppURL : MonoBehaviour {

	public int simpleReviewThreshold = 2;
	public bool EnableRateAppDeals = true;
	public bool EnableAds = true;
	public int TellTeacherMaxImpressions = 18;
	public int TellTeacherShowEvery = 6;
	public int TellTeacherShowEvery2 = 10;
	public int GiveGiftShowEvery = 5;
	public int FullVersionShowEvery = 4;
}
