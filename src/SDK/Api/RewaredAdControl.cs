/*
 * Wraps a RewardedAdClient from SDKClientFactory and hands itself over as that client's listener,
 * so requests go out through the client and answers come back through the three on-methods. Each
 * on-method raises its event only when a handler is attached; with none, the answer is dropped. A
 * failed load carries its message in an AdListenerEventAgr. The Java side in stubs answers
 * loadRewarded and showRewarded before they return, so handlers must be attached first.
 */
using System;
using SDK.Common;

namespace SDK.Api
{
	/// <summary>
	/// Rewarded video through the Android client; the client's callbacks come back here and are
	/// raised as events.
	/// </summary>
	public class RewaredAdControl : RAdListener
	{
		RewardedAdClient client;

		public event EventHandler AdRewardedVideoAdLoaded;
		public event EventHandler<AdListenerEventAgr> AdRewardedVideoAdFailedToLoad;
		public event EventHandler AdRewardedFinish;

		public RewaredAdControl()
		{
			client = SDKClientFactory.GetRewardedAdClient(this);
		}

		public void setRewardedVideoListener()
		{
			client.setRewardedVideoListener();
		}

		public string getRewardedAdsInfo()
		{
			return client.getRewardedAdsInfo();
		}

		public void loadRewarded(string admob_video_ads_id)
		{
			client.loadRewarded(admob_video_ads_id);
		}

		public void showRewarded()
		{
			client.showRewarded();
		}

		public void onRewardedVideoAdLoaded()
		{
			if (AdRewardedVideoAdLoaded != null)
				AdRewardedVideoAdLoaded(this, EventArgs.Empty);
		}

		public void onRewardedVideoAdFailedToLoad(string message)
		{
			if (AdRewardedVideoAdFailedToLoad != null)
				AdRewardedVideoAdFailedToLoad(this, new AdListenerEventAgr(message));
		}

		public void onRewardedFinish()
		{
			if (AdRewardedFinish != null)
				AdRewardedFinish(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Event data for a failed load; Message is set once, in the constructor.
	/// </summary>
	public class AdListenerEventAgr : EventArgs
	{
		public string Message { get; private set; }

		public AdListenerEventAgr(string message)
		{
			Message = message;
		}
	}
}
