using System;
using UnityEngine;

[Serializable]
public class jhalak : MonoBehaviour
{
	// Update is called once per frame
	public virtual void Update ()
	{
	// Rescheduled every frame, but the first call still removes it about 1 s in.
	Destroy(gameObject,1);
	}
	public virtual void Main()
{
		
	}
}
