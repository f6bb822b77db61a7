/*
 * Moves the object down at a fixed speed and replaces it with a copy of prefab e placed higher up.
 * This happens when it falls to a set height or when the object named Ball hits it; a hit also
 * spawns point and sets the ball multiplier. Other collisions are undone.
 */
using System;
using UnityEngine;

[Serializable]
public class star : MonoBehaviour
{
	private Vector3 lastPosition;

	private Vector3 lastVelocity;

	private Vector3 lastAngularVelocity;

	public Transform e;

	public Transform point;

	public int r;
	
	public virtual void start()
	{
	}

	public virtual void FixedUpdate()
	{
		// These values are saved every physics step so that OnCollisionEnter can put the body back
		// as it was before the contact.
		lastPosition = transform.position;
		lastVelocity = rigidbody.velocity;
		lastAngularVelocity = rigidbody.angularVelocity;
		transform.Translate(-Vector3.up * Time.deltaTime * 0.6f);
		
		if (transform.position.y <= -6)
			create();
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.name == "Ball")
		{
			Instantiate(point, transform.position, transform.rotation);
			ball_move.multi = 5;
			create();
		}
		
		// This still runs after create, because Destroy takes effect later. Ignoring the collider
		// afterwards stops the same pair colliding again.
		transform.position = lastPosition;
		rigidbody.velocity = lastVelocity;
		rigidbody.angularVelocity = lastAngularVelocity;
		Physics.IgnoreCollision(collider, collision.collider);
	}
	
	public virtual void create()
	{
		Transform t = (Transform)Instantiate(e, transform.position, transform.rotation);
		Vector3 position = t.transform.position;
		position.y = UnityEngine.Random.Range(8, 16);
		t.transform.position = position;
		// r is 0 to 4. The odd values 1 and 3 become 0, and 0, 2 and 4 become -2, 0 and 2, so x is
		// -2, 0 or 2.
		r = UnityEngine.Random.Range(0, 5);
		
		if (r % 2 == 1)
			r = 0;
		else
			r -= 2;
		
		position = t.transform.position;
		position.x = r;
		t.transform.position = position;
		Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
}
