/*
 * Moves the bar along its local +x (negated left) at random_bar.speed until crash.c becomes
 * nonzero.
 */
using System;
using UnityEngine;

[Serializable]
public class bar_move : MonoBehaviour
{
	
	public virtual void Update()
	{
		if(crash.c==0)
			transform.Translate(-Vector3.left * Time.deltaTime*random_bar.speed);
	}
	public virtual void Main()
{
		
	}
}
