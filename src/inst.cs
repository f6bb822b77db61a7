/*
 * Instruction panel that stays still until placed at exactly x 8, then slides left at 1 unit per
 * second and stops at x -8.
 */
using System;
using UnityEngine;

[Serializable]
public class inst : MonoBehaviour
{
	
	public int i=1;
	public virtual void Start ()
	{
	i=0;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	Vector3 position=transform.position;
	position.x-=1*i*Time.deltaTime;
	transform.position=position;
	if(transform.position.x<=-8)
	i=0;
	else if(transform.position.x==8)
	i=1;
	
		
	}
	public virtual void Main()
{
		
	}
}
