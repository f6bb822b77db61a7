using System;
using UnityEngine;

[Serializable]
public class ball_move_level1 : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Gives a force of 300 once per press, not for each frame the key is held.
		if(Input.GetKeyDown("up"))
	rigidbody.AddForce(0f,300f,0f);
	}
	public virtual void Main()
{
		
	}
}
