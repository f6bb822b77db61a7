/*
 * Sizes the GUI texture at the origin from screen dimensions on start.
 */
using System;
using UnityEngine;

[Serializable]
public class share_size : MonoBehaviour
{
	public virtual void Start()
	{
		guiTexture.pixelInset = new Rect(0, 0, 0.1f * Screen.height, 0.2f * Screen.width);
	}
	
	public virtual void Main()
	{
	}
}
