/*
 * While flag is 1, the object moves into view near x 0 and _game_over drops from y 15 to y -1.5.
 * Otherwise the object is parked at x 30.
 */
using System;
using UnityEngine;

[Serializable]
public class share_last : MonoBehaviour
{
	[NonSerialized]
	public static int flag;
	public virtual void Start ()
	{
	flag=0;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	if(flag==1)
	{
		Vector3 position=transform.position;
		position.x=0.0257597f;
		transform.position=position;
	Vector3 gameOverPosition=GameObject.Find("_game_over").transform.position;
	gameOverPosition.y=-1.5f;
	GameObject.Find("_game_over").transform.position=gameOverPosition;
	}
	
		else	
		{
			Vector3 position=transform.position;
			position.x=30;
			transform.position=position;
		}
	}
	public virtual void Main()
{
		
	}
}
