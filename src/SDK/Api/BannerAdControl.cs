/*
 * Shows and hides the banner through the client SDKClientFactory supplies, passing the position on
 * unchanged.
 */
using SDK.Common;

namespace SDK.Api
{
	public class BannerAdControl
	{
		BannerAdClient client = SDKClientFactory.GetIAdBannerClient();

		public void showBanner(int position)
		{
			client.showBanner(position);
		}

		public void hideBanner()
		{
			client.hideBanner();
		}
	}
}
