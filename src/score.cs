/*
 * Each frame the TextMesh shows ball_move.score followed by ball_move.str; this class's own str is
 * cleared but not displayed.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
	[NonSerialized]
	public static string str = String.Empty;
	public virtual void Start()
	{
		str=String.Empty;	
	}
	public virtual void Update()
	{
		GetComponent<TextMesh>().text = String.Empty +ball_move.score+ball_move.str;
	}
	public virtual void Main()
{
		
	}
}
