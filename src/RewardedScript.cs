/*
 * Picks between two reward video networks using a JSON config fetched at startup. Start creates
 * the shared rewarded-ad controller, subscribes to its events, reads the type and id fields,
 * preloads the admob video when admob is the main type, and initializes Unity Ads. ShowRewarded
 * then sends the request to admob or to Unity Ads.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class RewardedScript:MonoBehaviour{



	void Start(){
		isVideoAdmobLoaded = false;
		ConstantSdk.rewardAds = new SDK.Api.RewaredAdControl ();
		ConstantSdk.rewardAds.setRewardedVideoListener ();
		ConstantSdk.rewardAds.AdRewardedVideoAdFailedToLoad += HandleAdmobVideoFailToLoad;
		ConstantSdk.rewardAds.AdRewardedFinish += HandleAdmobVideoFinish;
		// The handlers are attached before loadRewarded below, so a load result raised after that
		// call reaches them.
		ConstantSdk.rewardAds.AdRewardedVideoAdLoaded += HandleAdmobVideoAdLoaded;


		string admob_video_ad_string = ConstantSdk.rewardAds.getRewardedAdsInfo ();
		SimpleJSON.JSONNode admob_video_ad_jsonNode = SimpleJSON.JSON.Parse (admob_video_ad_string);

		default_type = admob_video_ad_jsonNode ["default_type"].Value;
		main_type = admob_video_ad_jsonNode ["main_type"].Value;
		main_id = admob_video_ad_jsonNode ["main_id"].Value;
		default_id = admob_video_ad_jsonNode ["default_id"].Value;
		Debug.Log (admob_video_ad_string);

		// admob loads its video. Unity Ads is always initialized: it serves the other types and is
		// admob's fallback.
		if (main_type == "admob") {
			ConstantSdk.rewardAds.loadRewarded (main_id);
		}
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	}

	/// <summary>
	/// Becomes true only in the loaded handler and false on a load failure; ShowRewarded reads it
	/// to choose admob or the fallback.
	/// </summary>
	bool isVideoAdmobLoaded = false;
	string main_type = string.Empty;
	string default_type = string.Empty;
	string main_id = string.Empty;
	string default_id = string.Empty;

	void HandleAdmobVideoFailToLoad(object sender,SDK.Api.AdListenerEventAgr args){
		Debug.Log ("Load Admob video fail");
		isVideoAdmobLoaded = false;
	}

	void HandleAdmobVideoAdLoaded(object sender,System.EventArgs args){
		Debug.Log ("Load Admob video completed");
		isVideoAdmobLoaded = true;
	}

	void HandleAdmobVideoFinish(object sender, System.EventArgs args){
		Debug.Log ("Xem xong video");
	}
		


	public void ShowRewarded() 
	{
		// An empty main_type is treated like "unity". Any other value besides "admob" matches
		// neither branch, so nothing is shown.
		if (main_type == "unity" || main_type == string.Empty) {
			ShowUnityAds ();
		} else if (main_type == "admob") {
			if (isVideoAdmobLoaded) {
				ConstantSdk.rewardAds.showRewarded ();
			} else {
				ShowUnityAds ();
			}
		}


	}

	void ShowUnityAds(){
		Debug.Log ("Show unity video id "+main_id);
		// When the placement isn't ready, the call returns without showing anything and no result
		// callback runs.
		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowOptions options = new ShowOptions {
				resultCallback = HandleUnityVideoResult
			};
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	/// <summary>
	/// Only Finished is logged; Skipped and Failed end without any action.
	/// </summary>
	private void HandleUnityVideoResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Video unity finish");
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;
		}
	}
		
	void Update(){
		
	}
}
