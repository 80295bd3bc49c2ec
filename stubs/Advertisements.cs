// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't be had here: a
// placement is ready once initialized, and a shown video always finishes.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized;
		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
		public static bool IsReady(string placementId) { return isInitialized; }
		public static void Show(string placementId, ShowOptions options) { options.resultCallback(ShowResult.Finished); }
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public enum ShowResult { Failed, Skipped, Finished }
}
