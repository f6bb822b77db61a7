using System;
using UnityEngine;

/// <summary>
/// Shows ball_move.life as text and refreshes it every frame.
/// </summary>
[Serializable]
public class bonus_coin : MonoBehaviour
{
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	GetComponent<TextMesh>().text=ball_move.life+String.Empty;
	}
	public virtual void Main()
{
		
	}
}
