// Stand-ins for the Java side reached through AndroidJavaClass: the Unity player's activity and
// the ad plugin's classes, not the ad service. What they are asked is kept so that it can be read
// back, and their callbacks go straight to the listener.
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject();
	}
}

namespace a.a
{
	public class App
	{
		public static void start(AndroidJavaObject activity, int appId, AndroidJavaProxy listener)
		{
			listener.Invoke("onFinish", appId, "started");
		}
	}

	public class AdConfig
	{
		public static bool bannerShown, exitAdLoaded, exitAdShown;
		public static int bannerPosition;

		public static void showBanner(AndroidJavaObject activity, int position)
		{
			bannerShown = true;
			bannerPosition = position;
		}

		public static void hideBanner(AndroidJavaObject activity) { bannerShown = false; }
		public static bool isExitAdLoaded() { return exitAdLoaded; }
		public static void showExitAds(AndroidJavaObject activity) { exitAdShown = true; }
	}

	public class Rewarded
	{
		public static string adsInfo;
		static AndroidJavaProxy listener;

		public static void setRewardedVideoListener(AndroidJavaProxy rewardedListener) { listener = rewardedListener; }
		public static string getRewardedAdsInfo(AndroidJavaObject activity) { return adsInfo; }

		public static void loadRewarded(AndroidJavaObject activity, string id)
		{
			if (id == "") listener.Invoke("onRewardedVideoAdFailedToLoad", "no ad id");
			else listener.Invoke("onRewardedVideoAdLoaded");
		}

		public static void showRewarded(AndroidJavaObject activity) { listener.Invoke("onRewardedFinish"); }
	}
}
