/*
 * Life pickup that moves up at random_bar.speed. When the Ball touches it, it spawns a point
 * popup, adds one to ball_move.life and destroys itself. Touching danger removes it only at y 2 or
 * above.
 */
using System;
using UnityEngine;

[Serializable]
public class bonus : MonoBehaviour
{
	public Transform point;
	// Update is called once per frame
	public virtual void Update ()
	{
		transform.Translate(Vector3.up * Time.deltaTime*random_bar.speed);
	}
	public virtual void OnCollisionEnter(Collision collision)
	{
		if(collision.transform.name=="Ball")
		{
			Instantiate(point,transform.position,transform.rotation);
           ball_move.life++;
			Destroy(gameObject);
		}
		if(collision.transform.name=="danger")
		{
			if(transform.position.y>=2)
			Destroy(gameObject);
		}
		
	}
	public virtual void Main()
{
		
	}
}
