/*
 * Shared static d, reset to 0 at Start; hit objects destroy themselves when it is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class power : MonoBehaviour
{
	[NonSerialized]
 	public static int d;
	public virtual void Start()
	{
		d=0;	
	}
	public virtual void Update()
	{
	
	}
	public virtual void Main()
{
		
	}
}
