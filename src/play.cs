/*
 * Slides the button to x 0, then pulses it. A tap sets start_pause.flag to 2, which ball_move's
 * GUI needs, and loads scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class play : MonoBehaviour
{
	public virtual void Start ()
	{
	iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",1.0f,"easeType","easeInOutBack"));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(transform.position.x==0)
	iTween.PunchScale(gameObject,iTween.Hash("x",.1f,"y",.1f,"time",1.0f,"easeType","easeInOutBack","LoopType","loop","delay",1));
	}
	public virtual void OnMouseDown ()
	{
		start_pause.flag=2;
	Application.LoadLevel(1);	
	}
	public virtual void Main()
{
		
	}
}
