using System;
using UnityEngine;

[Serializable]
public class menu : MonoBehaviour
{
	/// <summary>
	/// 0 mutes all audio in ball_move.Start. Any other value restores it.
	/// </summary>
	[NonSerialized]
	public static int flag=1;
	public Texture2D   image;
	[NonSerialized]
	public static float x=(Screen.width+50);
	public Texture2D on;
	public Texture2D off;
	[NonSerialized]
	public static int inst;
	public virtual void Start ()
	{
		camera.aspect=0.5859375f;
		inst=0;	
	}	
	// Update is called once per frame
	public virtual void Update ()
	{
	
		// Escape also maps to the Android back key: a press made here quits, not one still held from the game.
		if (Input.GetKeyDown (KeyCode.Escape)) {
            Application.Quit ();
        }
		
	}
	// Sound button: on while flag is 1, off while 0; a tap flips it.
	public virtual void OnGUI ()
	{
		if(GUI.Button(new Rect(0,20,Screen.width/5,Screen.width/5),flag==1?on:off))
			flag=1-flag;
	}
	public virtual void Main()
{
		
	}
}
