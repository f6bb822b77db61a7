/*
 * Slides the button to x 0 and pulses it once it arrives there. A tap moves "inst" to x 8, where
 * the inst script starts sliding it left.
 */
using System;
using UnityEngine;

[Serializable]
public class help : MonoBehaviour
{
	public virtual void Start ()
	{
	iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",1.0f,"easeType","easeInOutBack"));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(transform.position.x==0)
	iTween.PunchScale(gameObject,iTween.Hash("x",.1f,"y",.1f,"time",1.0f,"easeType","easeInOutBack","LoopType","loop","delay",1.6f));
	}
	public virtual void OnMouseDown ()
	{
	Vector3 position=GameObject.Find("inst").transform.position;
	position.x=8;
	GameObject.Find("inst").transform.position=position;
	}
	public virtual void Main()
{
		
	}
}
