/*
 * Passes the inspector-set publisher ID, test device and refresh interval to
 * AdBannerObserver.Initialize once, on start.
 */
using UnityEngine;
using System;

[Serializable]
public class AdmobBanner : MonoBehaviour
{
	public string publisherId = "YOUR_ADMOB_PUBLISHER_ID";
	public float refreshRate = 60f;
	public string testDevice = "test_device_code_here";

	// Use this for initialization
	public virtual void Start ()
	{
		AdBannerObserver.Initialize (publisherId, testDevice, refreshRate);
	}
}
