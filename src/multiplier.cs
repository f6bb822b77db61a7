/*
 * Score popup that adds 50 to ball_move.score on spawn, then rises 1.5 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class multiplier : MonoBehaviour
{
	public virtual void Start()
	{
		ball_move.score+=50;
	
	}
	
	public virtual void Update()
	{	
	Vector3 position=transform.position;
	position.y+=Time.deltaTime*1.5f;
	transform.position=position;
	}
	public virtual void Main()
{
		
	}
}
