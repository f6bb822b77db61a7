using System;
using UnityEngine;

[Serializable]
public class fade : MonoBehaviour
{
	

	// Use this for initialization
	public virtual void Start ()
	{
	
		// Starts a one-second color tween on this object at spawn.
		iTween.ColorTo(gameObject,iTween.Hash("color",Color.red,"time",1.0f,"easeType","easeInOutBack","LoopType","loop"));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	public virtual void Main()
{
		
	}
}
