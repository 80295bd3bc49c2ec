using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	/// <summary>
	/// Forwards banner calls to static methods of the Java class named by Utils.AdsClassName, with
	/// the current Unity activity.
	/// </summary>
	class AndroidBannerAdClient : BannerAdClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass ads;
		public AndroidBannerAdClient()
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			ads = new AndroidJavaClass(Utils.AdsClassName);
		}

		public void showBanner(int position)
		{
			ads.CallStatic("showBanner", activity, position);
		}

		public void hideBanner()
		{
			ads.CallStatic("hideBanner", activity);
		}
	}
}
