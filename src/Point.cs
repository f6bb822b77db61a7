/*
 * Score popup that adds 50 to ball_move.score once when spawned, then rises 2 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Point : MonoBehaviour
{
	public virtual void Start()
	{
		ball_move.score += 50;
	}
	
	public virtual void Update()
	{	
	Vector3 position = transform.position;
	position.y += Time.deltaTime*2;
	transform.position = position;
	}
	public virtual void Main()
{
		
	}
}
