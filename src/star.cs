using System;

[Serializable]
public class star : UnityEngine.MonoBehaviour
{
	private UnityEngine.Vector3 lastPosition;

	private UnityEngine.Vector3 lastVelocity;

	private UnityEngine.Vector3 lastAngularVelocity;

	public UnityEngine.Transform e;

	public UnityEngine.Transform point;

	public int r;
	
	public virtual void start()
	{
	}

	public virtual void FixedUpdate()
	{
		// Saved before moving so a collision can undo the physics push and restore this step's
		// state.
		lastPosition = this.transform.position;
		lastVelocity = this.rigidbody.velocity;
		lastAngularVelocity = this.rigidbody.angularVelocity;
		this.transform.Translate(-UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * 0.6f);
		
		if (!(this.transform.position.y > -6))
			create();
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.transform.name == "Ball")
		{
			UnityEngine.Object.Instantiate(point, this.transform.position, this.transform.rotation);
			ball_move.multi = 5;
			create();
		}
		
		this.transform.position = lastPosition;
		this.rigidbody.velocity = lastVelocity;
		this.rigidbody.angularVelocity = lastAngularVelocity;
		// Each collider is handled once; later contacts with it are ignored.
		UnityEngine.Physics.IgnoreCollision(this.collider, collision.collider);
	}
	
	public virtual void create()
	{
		UnityEngine.Transform t = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.e, this.transform.position, this.transform.rotation);
		// Integer Range excludes the max, so the height is 8 to 15.
		UnityEngine.Vector3 r = t.transform.position;
		r.y = UnityEngine.Random.Range(8, 16);
		t.transform.position = r;
		this.r = UnityEngine.Random.Range(0, 5);
		
		// Maps 0..4 to -2, 0, 0, 0, 2, so x is -2, 0 or 2, with 0 three times in five.
		if (this.r % 2 == 1)
			this.r = 0;
		else
			this.r -= 2;
		
		UnityEngine.Vector3 s = t.transform.position;
		s.x = this.r;
		t.transform.position = s;
		// The replacement is already spawned, so the item keeps existing.
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
