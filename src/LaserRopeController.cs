/*
 * Each frame casts a 2D ray from rayOrigin toward sourcePoint, draws this object's beam to the
 * first hit, and sets flags from the hit collider's tag. A "guong" hit starts a second ray toward
 * mirrorTarget, drawn by mirrorBeamRenderer, whose hit sets two more flags. The three flags move
 * up to three rope objects between paired points.
 */
using UnityEngine;

public class LaserRopeController : MonoBehaviour {
	private LineRenderer lr;
	public LineRenderer mirrorBeamRenderer;
	public Transform sourcePoint, rayOrigin,mirrorTarget,mirrorOrigin;
	public GameObject Rope;
	public Transform posR1,posR2;
	public GameObject Rope2;
	public Transform posR3,posR4;
	public GameObject Rope3;
	public Transform posR5,posR6;
	bool move,move2,move3;
	// Use this for initialization
	void Start () {
		// Detaching the points keeps them fixed in world space; a set posR1 is taken to mean posR1
		// to posR4 are all set.
		if(posR1 != null)
		{
			posR1.parent=null;
			posR2.parent=null;
			posR3.parent=null;
			posR4.parent=null;
		}
		if(Rope3 != null)
		{
			posR5.parent=null;
			posR6.parent=null;
		}
		move=false;
		move2=false;
		move3=false;
		lr = GetComponent<LineRenderer>();
	
	}
	bool mirrorBeamOn;
	Vector2 direction;
	Vector2 mirrorDirection;
	// Update is called once per frame
	void Update () {
		if(Rope != null)
		{
			if(move)
			{
				// Time.deltaTime as the step gives a speed of one unit per second, e.g. about
				// 0.0167 per frame at 60 fps, stopping exactly on the target.
				Rope.transform.position=Vector3.MoveTowards(Rope.transform.position,posR2.position,Time.deltaTime);
			}
			if(!move)
			{
				Rope.transform.position=Vector3.MoveTowards(Rope.transform.position,posR1.position,Time.deltaTime);
			}
		}
		if(Rope2 != null)
		{
			if(move2)
			{
				Rope2.transform.position=Vector3.MoveTowards(Rope2.transform.position,posR3.position,Time.deltaTime);
			}
			if(!move2)
			{
				Rope2.transform.position=Vector3.MoveTowards(Rope2.transform.position,posR4.position,Time.deltaTime);
			}
		}
		if(Rope3 != null)
		{
			// Here the off state heads to the first point, posR5, and the on state to posR6.
			if(!move3)
			{
				Rope3.transform.position=Vector3.MoveTowards(Rope3.transform.position,posR5.position,Time.deltaTime);
			}
			if(move3)
			{
				Rope3.transform.position=Vector3.MoveTowards(Rope3.transform.position,posR6.position,Time.deltaTime);
			}
		}
		// mirrorBeamOn is read before this frame's raycast updates it, so visibility lags the ray
		// by one frame.
		if(mirrorBeamRenderer!=null)
		{
			if(mirrorBeamOn)
			{
				mirrorBeamRenderer.enabled = true;
			}
			if(!mirrorBeamOn)
			{
				mirrorBeamRenderer.enabled = false;
			}
		}
		lr.SetPosition(0,transform.position);
		direction=new Vector2(sourcePoint.position.x-rayOrigin.position.x,sourcePoint.position.y-rayOrigin.position.y);
		// With no distance given the ray is unbounded and reports the first collider along it.
		RaycastHit2D hit = Physics2D.Raycast(rayOrigin.position,direction);
		if(hit.collider != null)
		{
			lr.SetPosition(1, hit.point);
			if(hit.collider.tag == "pos")
			{
				move=true;
			}
			else{move=false;}
			if(hit.collider.tag=="guong")
			{
				mirrorBeamOn=true;
				// The second ray starts 0.03 left and up of the hit, e.g. a hit at (2, 1) gives
				// (1.97, 1.03).
				Vector2 bounceStart=new Vector2(hit.point.x-0.03f,hit.point.y+0.03f);
				mirrorBeamRenderer.SetPosition(0,bounceStart);
				mirrorDirection=new Vector2(mirrorTarget.position.x-bounceStart.x,mirrorTarget.position.y-bounceStart.y);
				RaycastHit2D hit2 = Physics2D.Raycast(bounceStart,mirrorDirection);
				if(hit2.collider !=null)
				{
					mirrorBeamRenderer.SetPosition(1,hit2.point);
					if(hit2.collider.tag=="pos")
					{
						move2=true;
					}
					else{move2=false;}
					// move3 is only set when Rope3 exists.
					if(hit2.collider.tag=="xich" && Rope3 !=null)
					{
						move3=true;
					}
					else{move3=false;}
				}
				else{
					mirrorBeamRenderer.SetPosition(1,mirrorTarget.position);
					move2=false;
					move3=false;
				}
			}
			else{
				// Any other tag stops both rope flags driven by the second ray.
				mirrorBeamOn=false;
				move2=false;
				move3=false;
			}

		}
		else{
			// A miss sends every rope back to its rest point and hides the second beam next frame.
			lr.SetPosition(1,sourcePoint.position);
			move=false;
			mirrorBeamOn=false;
			move2=false;
			move3=false;
		}
	}
}
