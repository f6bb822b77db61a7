/*
 * Picks a texture by start_pause.j: 0 gives im1, 1 gives im2, and any other value gives im3.
 */
using System;
using UnityEngine;

[Serializable]
public class random : MonoBehaviour
{
	public Texture2D im1;
	public Texture2D im2;
	public Texture2D im3;
	public virtual void Start ()
	{
	if(start_pause.j==0)
	renderer.material.mainTexture=im1;
		else if(start_pause.j==1)
		renderer.material.mainTexture=im2;
		else
		renderer.material.mainTexture=im3;
	}
	public virtual void Main()
{
		
	}
}
