using UnityEngine;

public class LoadingScenesControll : MonoBehaviour {

	public string NextScenes;

	float countTime = 5;
	// Use this for initialization
	void OnEnable () {
		countTime = 5;
	}
	
	// Update is called once per frame
	void Update () {
		// Unscaled time keeps the countdown running while MenuDemoControl.Play holds timeScale at
		// 0.
		countTime -= Time.unscaledDeltaTime;
		if(countTime <=0){
			// Pushed far ahead so Next fires only once while the level loads.
			countTime = 150;
			Next();
		}
	}


	void Next(){
		Application.LoadLevel (NextScenes);
	}
}
