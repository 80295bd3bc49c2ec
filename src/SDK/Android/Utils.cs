/*
 * Holds the Java class names that the Android bridge classes pass to AndroidJavaClass and
 * AndroidJavaProxy. Each must exactly match a class in the Android plugin or the Unity player, or
 * the lookup fails at runtime.
 */
using UnityEngine;

namespace SDK.Android
{
	class Utils
	{
        public const string SDKNewClassName = "a.a.App";
        public const string AdsClassName = "a.a.AdConfig";
        public const string CPATingtingClassName = "com.smartting.tinglib.TingLib";
        public const string AdsListenerClassName = "a.a.AdsListener";
        public const string SDKListenerClassName = "a.a.RequestListener";
        public const string AdSettingClassName = "com.facebook.ads.AdSettings";
        public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
        public const string RewardedActivityClassName = "a.a.Rewarded";
        public const string RewardedListenerClassName = "a.a.RewardedVideoListener";
    }
}
