/*
 * While the static len is set, shrinks (xichlen true) or grows the sprite and capsule heights by
 * 0.005 and 0.01 per frame until a limit, then clears len.
 */
using UnityEngine;

public class RopeLengthAdjuster : MonoBehaviour {
	SpriteRenderer sr;
	CapsuleCollider2D col;
	/// <summary>
	/// Static, so one instance reaching its limit stops all of them, and each Start resets it.
	/// </summary>
	public static bool len=false;
	public bool xichlen=false;
	// Use this for initialization
	void Start () {
		sr=GetComponent<SpriteRenderer>();
		col=GetComponent<CapsuleCollider2D>();
		len=false;
	}
	
	// Update is called once per frame
	void Update () {
		float size=sr.size.y;
		float coli=col.size.y;
		if(xichlen&&len)
		{
			size-=0.005f;
			coli-=0.01f;
			if(size<=0.35f)
			{
				size=0.35f;
				coli=1f;
				len=false;
			}
			sr.size=new Vector2(sr.size.x,size);
			col.size=new Vector2(col.size.x,coli);
		}
		if(!xichlen&&len)
		{
			size+=0.005f;
			coli+=0.01f;
			if(size>=5f)
			{
				size=5f;
				coli=8.2f;
				len=false;
			}
			sr.size=new Vector2(sr.size.x,size);
			col.size=new Vector2(col.size.x,coli);
		}
	}
}
