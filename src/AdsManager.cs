using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Shows interstitials and the rewarded video. Each Show method tries the networks in the order
/// its name gives and shows the first one that is ready. It lives outside the scenes, so every
/// scene reaches it through Instance.
/// </summary>
public class AdsManager
{
	static AdsManager instance;
	InterstitialAd admob = new InterstitialAd();

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsManager();
				StartApp.StartAppWrapper.loadAd();
			}
			return instance;
		}
	}

	public void showAdmobUnity()
	{
		ShowFirstReady("admob", "unity");
	}

	public void ShowAppLovinUnityHeyzap()
	{
		ShowFirstReady("applovin", "unity", "heyzap");
	}

	public void ShowUnityHeyzappAppLovinAdmobStartApp()
	{
		ShowFirstReady("unity", "heyzap", "applovin", "admob", "startapp");
	}

	public void ShowHeyzappadmobunityApplovinStartapp()
	{
		ShowFirstReady("heyzap", "admob", "unity", "applovin", "startapp");
	}

	public void ShowUnityAdmobApplovinStartappHeyzab()
	{
		ShowFirstReady("unity", "admob", "applovin", "startapp", "heyzap");
	}

	public void ShowAppLovinStartappadmob()
	{
		ShowFirstReady("applovin", "startapp", "admob");
	}

	void ShowFirstReady(params string[] networks)
	{
		foreach (string network in networks)
		{
			if (network == "unity" && Advertisement.IsReady())
			{
				Advertisement.Show();
				return;
			}
			if (network == "applovin" && AppLovin.HasPreloadedInterstitial())
			{
				AppLovin.ShowInterstitial();
				return;
			}
			if (network == "heyzap" && HZInterstitialAd.IsAvailable())
			{
				HZInterstitialAd.Show();
				return;
			}
			if (network == "admob" && admob.IsLoaded())
			{
				admob.Show();
				return;
			}
			if (network == "startapp")
			{
				StartApp.StartAppWrapper.showAd();
				return;
			}
		}
	}

	/// <summary>
	/// Unity Ads, else AppLovin. A video watched to the end in the shop earns the coins, which
	/// ShopController.Update adds through "coinsViaVideo".
	/// </summary>
	public void Rewardedvideo()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => Rewarded(result == ShowResult.Finished) });
		}
		else if (AppLovin.IsIncentInterstitialReady())
		{
			AppLovin.ShowRewardedInterstitial(Rewarded);
		}
	}

	void Rewarded(bool finished)
	{
		if (finished && ShopController.isShop)
		{
			PlayerPrefs.SetString("coinsViaVideo", "true");
			PlayerPrefs.Save();
		}
	}
}
