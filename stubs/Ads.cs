// Stand-ins for the ad networks' plug-ins (Unity Ads, AppLovin, StartApp, Heyzap, AdMob). No ad is
// fetched here: every network is always ready and an ad shows and closes at once, printing a line
// that names the network; a rewarded video finishes at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady() { return true; }
		public static void Show() { Console.WriteLine("ad shown: Unity Ads"); }

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("ad shown: Unity Ads " + placementId);
			options.resultCallback(ShowResult.Finished);
		}
	}
}

public static class AppLovin
{
	public static bool HasPreloadedInterstitial() { return true; }
	public static void ShowInterstitial() { Console.WriteLine("ad shown: AppLovin"); }
	public static bool IsIncentInterstitialReady() { return true; }

	public static void ShowRewardedInterstitial(Action<bool> finished)
	{
		Console.WriteLine("ad shown: AppLovin rewarded");
		finished(true);
	}
}

public static class HZInterstitialAd
{
	public static bool IsAvailable() { return true; }
	public static void Show() { Console.WriteLine("ad shown: Heyzap"); }
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { }
		public static void showAd() { Console.WriteLine("ad shown: StartApp"); }

		/// <summary>Whether a StartApp ad was on screen for the back key to close: ads here close at once, so none is.</summary>
		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public bool IsLoaded() { return true; }
		public void Show() { Console.WriteLine("ad shown: AdMob"); }
	}
}
