using System;

[Serializable]
public class share_size : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		// On an 800x600 screen the inset is 60 pixels wide, 160 tall.
		this.guiTexture.pixelInset = new UnityEngine.Rect(0, 0, 0.1f * UnityEngine.Screen.height, 0.2f * UnityEngine.Screen.width);
	}
	
	public virtual void Main()
	{
	}
}
