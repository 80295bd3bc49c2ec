/*
 * Each frame casts a 2D ray from rayOrigin toward sourcePoint and draws the beam to the first hit,
 * or to sourcePoint on a miss. Depending on the hit's tag and tiado, it calls Freeze or tan on the
 * hit object.
 */
using UnityEngine;

public class tialv3 : MonoBehaviour {
	LineRenderer lr;
	public Transform sourcePoint,rayOrigin;
	Vector2 direction;
	public bool tiado;
	// Use this for initialization
	void Start () {
		lr=GetComponent<LineRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		lr.SetPosition(0,transform.position);
		direction=new Vector2(sourcePoint.position.x-rayOrigin.position.x,sourcePoint.position.y-rayOrigin.position.y);
		RaycastHit2D hit = Physics2D.Raycast(rayOrigin.position,direction);
		if(hit.collider != null)
		{
			lr.SetPosition(1, hit.point);
			if(hit.collider.tag=="watter" && !tiado)
			{
				// This runs every frame while the ray stays on the same collider.
				hit.collider.GetComponent<dongBang>().Freeze(true);
			}
			if(hit.collider.tag=="snow" && tiado)
			{
				hit.collider.GetComponent<tanBang>().tan(true);
			}
		}
		else{
			lr.SetPosition(1,sourcePoint.position);
		}
	}
}
