using System;

[Serializable]
public class start_pause : UnityEngine.MonoBehaviour
{
	public float x;
	public float t;
	
	[NonSerialized]
	public static int j;

	public UnityEngine.Texture2D image;
	
	[NonSerialized]
	public static int flag;
	
	public float tt;
	
	[NonSerialized]
	public static int crash;

	public UnityEngine.Texture2D start;
	
	public UnityEngine.GUIStyle style;

	public UnityEngine.GUIStyle style1;

	public UnityEngine.GUIStyle style2;

	public UnityEngine.GUIStyle style3;
	
	/// <summary>
	/// Time.timeScale survives a scene load, so it is set back to 1 here or a paused game would
	/// stay frozen in the menu.
	/// </summary>
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Object.Destroy(this.gameObject);
			UnityEngine.Application.LoadLevel(0);
			UnityEngine.Time.timeScale = 1;
			flag = 2;
		}
		// A crash ends the game: the game-over panel comes in and a beaten best is stored.
		if (crash == 1)
		{
			share_last.flag = 1;
			if (ball_move.score > UnityEngine.PlayerPrefs.GetInt("high"))
				UnityEngine.PlayerPrefs.SetInt("high", ball_move.score);
			crash = 2;
		}
		if (restart.flag == 1)
			UnityEngine.Application.LoadLevel(1);
		if (back.flag == 1)
			UnityEngine.Application.LoadLevel(0);
	}
	
	public virtual void Main()
	{
	}
}
