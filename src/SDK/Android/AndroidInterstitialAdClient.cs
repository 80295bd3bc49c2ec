using SDK.Common;

namespace SDK.Android
{
	/// <summary>
	/// Holds the listener for interstitial callbacks; nothing in the game shows an interstitial.
	/// </summary>
	class AndroidInterstitialAdClient : IntertitialAdClient
	{
		IAdListener listener;
		public AndroidInterstitialAdClient(IAdListener listener)
		{
			this.listener = listener;
		}
	}
}
