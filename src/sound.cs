using System;

[Serializable]
public class sound : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Has no fields or behaviour beyond this empty Main.
	/// </summary>
	public virtual void Main()
	{
	}
}
