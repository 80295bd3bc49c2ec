/*
 * Bridges general SDK, ad and tracking calls to three Java classes via JNI. The constructor caches
 * the current Unity activity and the three classes, and each method is a single static call.
 * SDKListener is an AndroidJavaProxy: Java invokes its methods by name, and it forwards them to
 * the C# ISDKListener.
 */
using UnityEngine;
using UnityEngine.UI;
using SDK.Api;
using SDK.Common;

namespace SDK.Android
{
    class AndroidSDKClient : SDKClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdk;
        private AndroidJavaClass ads;
        private AndroidJavaClass cpating;
        ISDKListener listener;
		public AndroidSDKClient(ISDKListener lis)
        {
            this.listener = lis;
            AndroidJavaClass unityPlayer = new AndroidJavaClass(Utils.UnityActivityClassName);
            activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            sdk = new AndroidJavaClass(Utils.SDKNewClassName);
            ads = new AndroidJavaClass(Utils.AdsClassName);
            cpating = new AndroidJavaClass(Utils.CPATingtingClassName);
        }

        /**
		 * 
		 * Start SDK in android
		 * **/
        public void startSDK()
        {
			// The Java start method receives the activity, a fixed integer and the proxy that
			// relays its callbacks.
			sdk.CallStatic ("start", activity, 83, new SDKListener(listener));
        }

        public void tracking(string s1,string s2)
        {
            cpating.CallStatic("Tracking",activity,s1,s2);
        }
		
		/**
		 * 
		 * Event back button in android phone
		 * **/
        public void exitApp()
        {
            ads.CallStatic("onBackPress",activity);
        }

		/// <summary>
		/// The body is empty, so on Android this call has no effect.
		/// </summary>
		public void showTest(string str){

		}

		public void showExitAds()
		{
			ads.CallStatic ("showExitAds",activity);
		}

		public void loadExitAds(){
			ads.CallStatic ("loadExitAds",activity);
		}

		public bool isExitAdLoaded(){
			// Unlike the other calls, this one passes no activity, so the Java method must be one
			// that takes no arguments.
			return ads.CallStatic<bool> ("isExitAdLoaded");
		}

		public string getMoreApp(){
			return ads.CallStatic<string> ("getMoreApp", activity);
		}

		/// <summary>
		/// Both setDefaultAds methods call the same Java name. This one adds the leading param
		/// string, so the argument list differs and JNI resolves a different Java overload.
		/// </summary>
		public void setDefaultAds(string param,string type,string idads,int first,int next,int freAds,int freBottomAds,int back,int color){
			
			ads.CallStatic ("setDefaultAds",activity,param,type,idads,first,next,freAds,freBottomAds,back,color);
		}

		public void setDefaultAdsAllParam(string type,string idads,int first,int next,int freAds,int freBottomAds,int back,int color){
			ads.CallStatic ("setDefaultAds",activity,type,idads,first,next,freAds,freBottomAds,back,color);
		}
    }

    class SDKListener : AndroidJavaProxy
    {
        private ISDKListener listener;
        internal SDKListener(ISDKListener listener)
            : base(Utils.SDKListenerClassName)
        {
            this.listener = listener;
        }
        /// <summary>
        /// Java reaches these private methods through the proxy's name-based dispatch, so renaming
        /// them or changing their parameters breaks the callbacks.
        /// </summary>
        private void onFinish(int intfinish, string str)
        {
            listener.onFinish(intfinish, str);
        }

        private void onError(string str)
        {
            listener.onError(str);
        }

    }
}
