/*
 * Checks every frame for Escape, a crash and the restart and back flags, then loads a scene or
 * stores the best score.
 */
using System;
using UnityEngine;

[Serializable]
public class start_pause : MonoBehaviour
{
	public float x;
	public float t;
	
	[NonSerialized]
	public static int j;

	public Texture2D image;
	
	[NonSerialized]
	public static int flag;
	
	public float tt;
	
	[NonSerialized]
	public static int crash;

	public Texture2D start;
	
	public GUIStyle style;

	public GUIStyle style1;

	public GUIStyle style2;

	public GUIStyle style3;
	
	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Destroy(gameObject);
			Application.LoadLevel(0);
			// Escape reloads scene 0, resets the time scale and sets flag to 2.
			Time.timeScale = 1;
			flag = 2;
		}
		// A crash ends the game: the game-over panel comes in and a beaten best is stored.
		if (crash == 1)
		{
			share_last.flag = 1;
			if (ball_move.score > PlayerPrefs.GetInt("high"))
				PlayerPrefs.SetInt("high", ball_move.score);
			// Moving crash past 1 makes the game-over step run only once for each crash.
			crash = 2;
		}
		if (restart.flag == 1)
			Application.LoadLevel(1);
		if (back.flag == 1)
			Application.LoadLevel(0);
	}
	
	public virtual void Main()
	{
	}
}
