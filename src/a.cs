/*
 * Scrolls the object left each frame and wraps it 20 units to the right once it reaches x -10, so
 * it repeats endlessly.
 */
using System;
using UnityEngine;

[Serializable]
public class a : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	Vector3 position=transform.position;
	// Lerp clamps its factor at 1, so once Time.time passes one second the object moves a full 0.1
	// units every frame.
	position.x=Mathf.Lerp(transform.position.x, transform.position.x-0.1f, Time.time);
	transform.position=position;
		if(transform.position.x<=-10)
			{
				position=transform.position;
				position.x=transform.position.x+20;
				transform.position=position;
				}
	}
	public virtual void Main()
{
		
	}
}
