// Stand-in for the ad controller (Unity Ads and AdMob): no ad is shown here, it only prints what was asked.
// It answers unpaid: videoResult is never set to "Shown" by this class; only a test's own code may set it.
using System;
using UnityEngine;

public class AdsController : MonoBehaviour
{
	public static string videoResult;

	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void SHOW_UNITY () { Console.WriteLine("ads: Unity interstitial asked for, none shown"); }
	public void SHOW_ADMOB_INTERSTITIAL () { Console.WriteLine("ads: AdMob interstitial asked for, none shown"); }
	public void SHOW_REWARDED_UNITY () { Console.WriteLine("ads: rewarded video asked for, none shown"); }
}
