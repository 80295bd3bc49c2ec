/*
 * Declares the seams between the SDK.Api controls and the platform clients: client interfaces
 * carry calls out, and listener interfaces carry callbacks back. IntertitialAdClient and
 * IAdListener declare no members. RewaredAdControl implements RAdListener and passes itself to the
 * rewarded client.
 */
namespace SDK.Common
{
	public interface SDKClient
	{
		void startSDK();
		bool isExitAdLoaded();
		void showExitAds();
		void showTest(string str);
	}

	public interface ISDKListener
	{
		void onFinish(int intfinish, string str);
		void onError(string str);
	}

	public interface BannerAdClient
	{
		void showBanner(int position);
		void hideBanner();
	}

	public interface IntertitialAdClient {}

	public interface IAdListener {}

	public interface RewardedAdClient
	{
		void setRewardedVideoListener();
		string getRewardedAdsInfo();
		void loadRewarded(string admob_video_ads_id);
		void showRewarded();
	}

	/// <summary>
	/// The rewarded video callbacks that AdRewardedListener relays from the Java side.
	/// </summary>
	public interface RAdListener
	{
		void onRewardedVideoAdLoaded();
		void onRewardedVideoAdFailedToLoad(string message);
		void onRewardedFinish();
	}
}
