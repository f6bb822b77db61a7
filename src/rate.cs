/*
 * Slides the button to x 0 and pulses it there; a tap opens the store link in facebook.Link.
 */
using System;
using UnityEngine;

[Serializable]
public class rate : MonoBehaviour
{
	public virtual void Start ()
	{
	iTween.MoveTo(gameObject,iTween.Hash("x",0,"time",1.0f,"easeType","easeInOutBack"));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(transform.position.x==0)
	iTween.PunchScale(gameObject,iTween.Hash("x",.1f,"y",.1f,"time",1.0f,"easeType","easeInOutBack","LoopType","loop","delay",1.3f));
	}
	public virtual void OnMouseDown ()
	{
		Application.OpenURL(facebook.Link);
	}
	public virtual void Main()
{
		
	}
}
