/*
 * Runs the menu screen. Start resets the time scale and shows a banner. Escape shows the exit ad
 * if one is loaded, otherwise opens the MoreGameQuit panel or quits. Play hides the banner and
 * either loads NextScenes directly or hands it to the loading object.
 */
using UnityEngine;
using SDK.Api;

public class MenuDemoControl : MonoBehaviour {
	public string NextScenes;

	public LoadingScenesControll _loading;


	BannerAdControl bannerAd;

	public GameObject MoreGameQuit;

	// Use this for initialization
	void Start () {
		// A value of 0 set by Play in an earlier visit would otherwise keep this scene paused.
		Time.timeScale = 1;
		bannerAd = new BannerAdControl();
		bannerAd.showBanner(2);
	}
	// Update is called once per frame
	void Update () {	
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			bool exitAdloaded = ConstantSdk.sdkControl.isExitAdsLoad ();
			if (exitAdloaded) {
				ConstantSdk.sdkControl.showExitAds ();
			} else {
				ConstantSdk.sdkControl.showTest ("Khong load dc exit ads");
				if (MoreGameQuit != null) {
					MoreGameQuit.SetActive (true);
				} else {
					Application.Quit ();
				}
			}
		}
	}
		
	public void Play(){
		bannerAd.hideBanner ();
		if (_loading == null) {
			Application.LoadLevel (NextScenes);
		} else {
			_loading.NextScenes = NextScenes;
			_loading.gameObject.SetActive (true);
			// Freezing time still lets the loader count down, because LoadingScenesControll
			// subtracts unscaled delta time.
			Time.timeScale = 0;
		}
	}
}
