using UnityEngine;

public class dongBang : MonoBehaviour {
	// Frozen water is solid: its collider stops being a trigger, so it can be stood on.
	public void Freeze(bool freeze){
		GetComponent<Collider2D>().isTrigger = !freeze;
	}
}
