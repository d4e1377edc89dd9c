// Stand-in for the EasyAnalytics plugin (a Google Analytics tracker): nothing is sent anywhere;
// each call the game makes logs one line instead.
using UnityEngine;

public class EasyAnalytics
{
	public static readonly EasyAnalytics Instance = new EasyAnalytics();

	public void trackerWithTrackingId(string trackingId)
	{
		Debug.Log("Analytics tracker: " + trackingId);
	}

	public void setStartSession(bool start)
	{
		Debug.Log("Analytics session start: " + start);
	}

	public void sendView(string screen)
	{
		Debug.Log("Analytics view: " + screen);
	}

	public void sendEventWith(string category, string action, string label, long value)
	{
		Debug.Log("Analytics event: " + category + "/" + action + "/" + label + "/" + value);
	}
}
