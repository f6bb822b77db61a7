/*
 * Obstacle that destroys itself once power.d is 1; Ball contact sets start_pause.crash to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class hit : MonoBehaviour
{
	// Update is called once per frame
	public virtual void Update ()
	{
	if(power.d == 1)
	Destroy(gameObject);
	}
	public virtual void OnCollisionEnter (Collision collision)
	{
	if(collision.transform.name=="Ball")
	start_pause.crash=1;
	}
	
	
	public virtual void Main()
{
		
	}
}
