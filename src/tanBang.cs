using UnityEngine;

public class tanBang : MonoBehaviour {
	// Melted snow is gone: its object is deactivated, so the beam and what rested on it pass.
	public void tan(bool melt){
		gameObject.SetActive(!melt);
	}
}
