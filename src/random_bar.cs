/*
 * Spawns the next row once this object reaches y -4: usually a bar, sometimes a spike, and often a
 * life pickup above the bar. flag goes from 1 to 2 at the spawn, so each object spawns only once,
 * and it destroys itself at y 6. The static speed is shared: ball_move raises it, bar_move and
 * bonus move by it, and this class caps it.
 */
using System;
using UnityEngine;

[Serializable]
public class random_bar : MonoBehaviour
{
	[NonSerialized]
	public static float speed=1;
	public Transform bar;
	public Transform kataa;
	public Transform life;
	public int flag; //For controling spawn of bars
	public int difficulty;
	public int count;
	public float time;
	public virtual void Start()
	{
		flag=1; 
		time=0;
		count=0;
		difficulty=1;
	}
	public virtual void Update()
	{
		// From speed 1.9 difficulty is 2, allowing two spikes in a row; speed is clamped at 2.5.
		if(speed>=1.9f && speed<2.5f)
			difficulty=2;
			else if(speed>=2.5f)
			speed=2.5f;
		time+=Time.deltaTime;
		if(transform.position.y>=-4)
		{
			if(flag==1)
			{
			time=0;
			flag=2;
			   // Range gives 0..4, so a spike (kataa) replaces the bar one time in five. spikesInRow
			   // reaching difficulty forces a bar, which caps spikes in a row.
			   if(UnityEngine.Random.Range(0,5)!=4 || ball_move.spikesInRow==difficulty)
				   { 
					ball_move.spikesInRow=0;
					Transform clone=Instantiate(bar,transform.position,transform.rotation) as Transform;
				Vector3 clonePosition=clone.transform.position;
				// New rows start at y -6, below the spawn threshold.
				clonePosition.y=-6;
				clone.transform.position=clonePosition;
				clonePosition=clone.transform.position;
				// Float Range, so x can be anywhere in -2.3..2.3.
				clonePosition.x=UnityEngine.Random.Range(-2.3f,2.3f);
				clone.transform.position=clonePosition;
				// Integer Range gives 5..9, so 4 bars in 5 get a life, and count limits it to one
				// per spawner.
				if(UnityEngine.Random.Range(5,10)!=7 && count==0)
				   {
						count++;
						Transform clone4=Instantiate(life,transform.position,transform.rotation) as Transform;
				Vector3 lifePosition=clone4.transform.position;
				lifePosition.y=-5.5f;
				clone4.transform.position=lifePosition;
				lifePosition=clone4.transform.position;
				// The life sits just above the bar at the same x.
				lifePosition.x=clone.transform.position.x;
				clone4.transform.position=lifePosition;
				// Euler angles are set one axis at a time, ending at (0, 90, 0).
				Vector3 angles=clone4.transform.eulerAngles;
				angles.x=0;
				clone4.transform.eulerAngles=angles;
				angles=clone4.transform.eulerAngles;
				angles.y=90;
				clone4.transform.eulerAngles=angles;
				angles=clone4.transform.eulerAngles;
				angles.z=0;
				clone4.transform.eulerAngles=angles;
				
				    }
				}
				else
				{
				  ball_move.spikesInRow++;
				  Transform clone2=Instantiate(kataa,transform.position,transform.rotation) as Transform;
				Vector3 clone2Position=clone2.transform.position;
				clone2Position.y=-6;
				clone2.transform.position=clone2Position;
				clone2Position=clone2.transform.position;
				clone2Position.x=UnityEngine.Random.Range(-2.3f,2.3f);
				clone2.transform.position=clone2Position;
				}
			
			}
			}
		if(transform.position.y>=6)
			Destroy(gameObject);
	}
	public virtual void Main()
{
		
	}
}
