/*
 * Forwards rewarded-video requests to static methods of a Java class through JNI. The constructor
 * caches the current Unity activity and that class. Each method then calls the static Java method
 * of the same name, passing the activity. setRewardedVideoListener is the exception: it passes a
 * proxy that wraps the C# listener.
 */
using UnityEngine;
using UnityEngine.UI;
using SDK.Common;

namespace SDK.Android
{
	class AndroidRewaredAdClient : RewardedAdClient
	{
        private AndroidJavaObject activity;
        private AndroidJavaClass rewarded_ads; 
        RAdListener listener;
		/// <summary>
		/// The JNI lookups here run as soon as the client is built, so it can only be constructed
		/// inside a running Android Unity player.
		/// </summary>
		public AndroidRewaredAdClient(RAdListener listener)
		{
            this.listener = listener;
            AndroidJavaClass unityPlayer = new AndroidJavaClass(Utils.UnityActivityClassName);
            activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            rewarded_ads = new AndroidJavaClass(Utils.RewardedActivityClassName);
        }

        public void setRewardedVideoListener(){
            // The listener object has to reach Java before any load call, or no load events come
            // back to C#.
            rewarded_ads.CallStatic("setRewardedVideoListener",new AdRewardedListener(listener));
        }

        public string getRewardedAdsInfo(){
            return rewarded_ads.CallStatic<string>("getRewardedAdsInfo",activity);
        }

        /**
		 * 
		 * admob_video_ads_id : id admob ads
		 * 
		 * **/
        public void loadRewarded(string admob_video_ads_id){
            rewarded_ads.CallStatic("loadRewarded",activity,admob_video_ads_id);
        }

        public void loadAndShowRewarded(string admob_video_ads_id){
            rewarded_ads.CallStatic("loadAndShowRewarded",activity,admob_video_ads_id);
        }

        public void showRewarded()
        {
            rewarded_ads.CallStatic("showRewarded", activity);
        }
	}
}
