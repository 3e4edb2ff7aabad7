// Stand-in for the ad networks (banner, AdMob and Heyzap interstitials, Unity video ads): nothing
// is shown; each request prints what would show.
using System;

public static class AdsManager
{
	public static void ShowBanner() { Console.WriteLine("[ads] banner"); }
	public static void ShowAdmobInterstitial() { Console.WriteLine("[ads] AdMob interstitial"); }
	public static void ShowHeyzapInterstitial() { Console.WriteLine("[ads] Heyzap interstitial"); }
}

public static class CallUnityAd
{
	/// <summary>Set true to ask the video-ad service for an ad.</summary>
	public static bool isUnityads;
}
