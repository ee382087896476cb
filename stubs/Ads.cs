// Plain stand-ins for the ad SDKs (AdMob, Chartboost and the rest behind AdNetwork, Heyzap): no ad
// service is reached; each call prints one line on standard output saying what it was asked to do.
using System;

public static class AdMob
{
	public static void showInterstitial ()
	{
		Console.WriteLine ("AdMob: interstitial shown");
	}
}

public static class AdNetwork
{
	public static void showChartboost (string location)
	{
		Console.WriteLine ("AdNetwork: Chartboost shown at " + location);
	}

	public static void moreAppsLink ()
	{
		Console.WriteLine ("AdNetwork: more apps link opened");
	}

	public static void SendFeedbackMail ()
	{
		Console.WriteLine ("AdNetwork: feedback mail opened");
	}
}

public static class AdNetworkID_Android
{
	public const string HEYZAP_PUBLISHER_ID = "publisher-id";

	public static void LoadAdNetworks ()
	{
		Console.WriteLine ("AdNetworkID_Android: ad networks loaded");
	}
}

public static class HeyzapAds
{
	public static void start (string publisherId, int options)
	{
		Console.WriteLine ("HeyzapAds: started for " + publisherId);
	}
}

public static class HZInterstitialAd
{
	public static void fetch (string tag)
	{
		Console.WriteLine ("HZInterstitialAd: " + tag + " fetched");
	}

	public static void show (string tag)
	{
		Console.WriteLine ("HZInterstitialAd: " + tag + " shown");
	}
}
