using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	/// <summary>
	/// Proxy for the Java interface named by Utils.RewardedListenerClassName. Unity invokes these
	/// private methods by name and they relay each callback to the RAdListener.
	/// </summary>
	class AdRewardedListener : AndroidJavaProxy
	{
		private RAdListener listener;
		internal AdRewardedListener(RAdListener listener)
			: base(Utils.RewardedListenerClassName)
		{
			this.listener = listener;
		}

		private void onRewardedVideoAdLoaded()
		{
			listener.onRewardedVideoAdLoaded();
		}

		private void onRewardedVideoAdFailedToLoad(string message)
		{
			listener.onRewardedVideoAdFailedToLoad(message);
		}

		private void onRewardedFinish()
		{
			listener.onRewardedFinish();
		}
	}
}
