/*
 * Floating "+ 1" text drawn with OnGUI near the spawn point. It rises from mid-screen and is
 * destroyed after about a second.
 */
using System;
using UnityEngine;

[Serializable]
public class point : MonoBehaviour
{
	public float Point;
	private float GetHitEffect;
	private float targY;
	private Vector3 PointPosition;
	public int flag;
	public float r,g,b;
	public GUIStyle myStyle;
	public GUIStyle myStyle2;
	public Vector3 screenPos2;
	public virtual void Start()
	{
		flag=0;
		Point=1;
		// Integer Range(-1, 1) yields -1 or 0, so the jitter is at most one unit on each axis.
		PointPosition=transform.position + new Vector3(UnityEngine.Random.Range(-1, 1),0,UnityEngine.Random.Range(-1, 1));
		screenPos2 = Camera.main.WorldToScreenPoint(PointPosition);
		targY =Screen.height /2;
	}
	public virtual void Update()
	{
		flag++;
		// GUI y grows downward, so lowering targY by 200 px per second moves the label up.
		targY -= Time.deltaTime *200;
		Destroy(gameObject,1);
	}
	public virtual void OnGUI(){
		GetHitEffect += Time.deltaTime *30;
		myStyle.fontSize=30;
		myStyle2.fontSize=30;
		myStyle2.normal.textColor=Color.black;
		// A black label is drawn first, then a red one 2 px up and left, which gives a shadow.
		GUI.Label( new Rect(screenPos2.x+10, targY, 120, 120), "+ "+Point, myStyle2 );
		myStyle.normal.textColor=Color.red;
		GUI.Label( new Rect(screenPos2.x+8, targY-2, 80, 70), "+ "+Point, myStyle );
	}
	public virtual void Main()
{
		
	}
}
