/*
 * Zeroes the shared crash counter, keeps the screen awake (-1) and sets a fixed camera aspect.
 */
using System;
using UnityEngine;

[Serializable]
public class crash : MonoBehaviour
{
	[NonSerialized]
	public static int c;
	public virtual void Start ()
	{
		c=0;
		Screen.sleepTimeout=-1;
		camera.aspect=0.5859375f;
	}
	public virtual void Main()
{
		
	}
}
