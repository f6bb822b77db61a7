/*
 * Hazard that moves along its local up axis each physics step, blinking red and white, and
 * respawns high above when it reaches y -6. A hit on the Ball bumps crash.c, sets
 * start_pause.crash to 1 and freezes it.
 */
using System;
using UnityEngine;

[Serializable]
public class danger : MonoBehaviour
{
	private Vector3 lastPosition = new Vector3();
    private Vector3 lastVelocity = new Vector3();
    private Vector3 lastAngularVelocity = new Vector3();
	public Transform star;
	public int r;
	public int i;
	public float speed;
	public virtual void start()
	{
		speed=0.8f;
		i=0;
	}
	public virtual void FixedUpdate ()
	{
	lastPosition = transform.position;
        lastVelocity = rigidbody.velocity;
        lastAngularVelocity = rigidbody.angularVelocity;
		transform.Translate(Vector3.up * Time.deltaTime*speed);
				if(transform.position.y<=-6)
					{
					create();
					}
						// i counts physics steps: i%10 ≥ 5 gives five red steps, then five white
						// ones.
						i++;
							if(i%10>=5)
					{
					renderer.material.color=Color.red;
						}
						else
						{
							renderer.material.color=Color.white;
						}
	}
	public virtual void OnCollisionEnter(Collision collision)
	{
		if(collision.transform.name=="Ball")
		{
			crash.c++;
			start_pause.crash=1;
			speed=0;
		}
		 // Whatever was hit, its own pose and velocities roll back to the last step, and further
		 // contact with that collider is ignored.
		 transform.position = lastPosition;
        rigidbody.velocity = lastVelocity;
       rigidbody.angularVelocity = lastAngularVelocity;
		Physics.IgnoreCollision(collider, collision.collider);
	}
	public virtual void create()
	{
		Transform clone=Instantiate(star,transform.position,transform.rotation) as Transform;
				Vector3 position=clone.transform.position;
				// Integer Range, so y is 16 to 31.
				position.y=UnityEngine.Random.Range(16,32);
				clone.transform.position=position;
				// r is 0..4: an even value gives x 1, 1 gives -1, and 3 gives 1.
				r=UnityEngine.Random.Range(0,5);
					if(r%2==0)
					r=1;
						else
						r=r-2;
				position=clone.transform.position;
				position.x=r;
				clone.transform.position=position;
				// The clone takes the place of this object.
				Destroy(gameObject);
	}
	public virtual void Main()
{
		
	}
}
