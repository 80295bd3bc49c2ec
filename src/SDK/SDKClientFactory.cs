/*
 * Always returns the Android JNI-backed implementation of each client interface, with no platform
 * check. The listeners passed in go straight to the constructors; the banner client takes none.
 */
using SDK.Android;
using SDK.Common;
using UnityEngine;

namespace SDK
{
    class SDKClientFactory
    {
        internal static SDKClient GetISDKClient(ISDKListener listener)
        {
            return new AndroidSDKClient(listener);
        }

        internal static IntertitialAdClient GetIAdClient(IAdListener listener)
        {
            return new AndroidInterstitialAdClient(listener);
        }

        internal static BannerAdClient GetIAdBannerClient()
        {
			return new AndroidBannerAdClient();
        }

        internal static RewardedAdClient GetRewardedAdClient(RAdListener listener)
        {
            return new AndroidRewaredAdClient(listener);
        }
    }
}
