using UnityEngine;
using SDK.Common;

namespace SDK.Api
{
	/// <summary>
	/// The SDK's entry for the game. It starts the SDK when it is created and logs what the SDK
	/// reports back.
	/// </summary>
	public class SDKControl : ISDKListener
	{
		SDKClient client;

		public SDKControl()
		{
			client = SDKClientFactory.GetISDKClient(this);
			client.startSDK();
		}

		public bool isExitAdsLoad()
		{
			return client.isExitAdLoaded();
		}

		public void showExitAds()
		{
			client.showExitAds();
		}

		public void showTest(string str)
		{
			client.showTest(str);
		}

		public void onFinish(int intfinish, string str)
		{
			Debug.Log("SDK onFinish " + intfinish + " " + str);
		}

		public void onError(string str)
		{
			Debug.Log("SDK onError " + str);
		}
	}
}
