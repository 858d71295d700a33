// Plain stand-in for the AdMob banner plugin: no ad service and no network, it only says what
// banner would be shown.
using UnityEngine;

public static class AdBannerObserver
{
	public static void Initialize(string publisherId, string testDevice, float refreshRate)
	{
		Debug.Log("Ad banner of " + publisherId + " for test device " + testDevice + ", refreshed every " + refreshRate + " s");
	}
}
