/*
 * Drives the player ball. Smoothed tilt moves it sideways, and score grows by 1 per frame, or by 5
 * while the multiplier timer runs. Other scripts share its state through statics: it raises
 * random_bar.speed over time and reads menu.flag and start_pause. On hitting a hazard it bumps
 * crash.c, which halts bar_move. FixedUpdate records the last physics state so a contact with
 * anything else can be undone.
 */
using System;
using UnityEngine;

[Serializable]
public class ball_move : MonoBehaviour
{
	public Transform crashb;
	public float speed=6; //Adjust this value to increse player speed
	public float time=6;
	[NonSerialized]
	public static int score;
	[NonSerialized]
	public static int live;
	[NonSerialized]
	public static float multi;
	[NonSerialized]
	public static int life;
	[NonSerialized]
	public static int spikesInRow;
	
	public GUIStyle style;
	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle s;
	public Texture2D image;
	public Texture2D image2;
	
	public float filter=5.0f;  //Adjust this value for smoother acceleration
	
    private Vector3 accel;       //This variable will hold input acceleration
	[NonSerialized]
	public static string str = String.Empty;
	public int move;
	public int t;
	public GameObject multi_;
	private Vector3 lastPosition = new Vector3();
    private Vector3 lastVelocity = new Vector3();
    private Vector3 lastAngularVelocity = new Vector3();
	public virtual void Start()
	{
		multi_=GameObject.Find("multi");
	// _game_over is parked at y 15 here; share_last lowers it to -1.5 when its flag is 1.
	Vector3 gameOverPosition=GameObject.Find("_game_over").transform.position;
	gameOverPosition.y=15;
	GameObject.Find("_game_over").transform.position=gameOverPosition;
		// Sound follows the menu toggle: flag 0 mutes all audio, and any other value plays it.
		if(menu.flag==0)
			AudioListener.volume=0;
		else
			AudioListener.volume=1;
		// These statics outlive a scene load, so each new run zeroes them here.
		life=0;
		multi=0;
		live=0;
		accel= Input.acceleration;
		score=0;
		time=0.01f;
		str=String.Empty;
		random_bar.speed=1;
		start_pause.crash=0;
	}
	public virtual void FixedUpdate ()
	{
		lastPosition = transform.position;
        lastVelocity = rigidbody.velocity;
        lastAngularVelocity = rigidbody.angularVelocity;
	}
	public virtual void Update ()
	{
		 time+=Time.deltaTime;
		t=(int)time;
		// multi is a countdown in seconds; no score is added while paused (timeScale 0) or while
		// start_pause.crash is 2.
		if(multi> 0 && Time.timeScale!=0 && start_pause.crash!=2)
		{
		score+=5;
			multi-=Time.deltaTime;
		}
			else 
			{
				if (Time.timeScale!=0 && start_pause.crash!=2)
				score+=1;
			}	
			if(random_bar.speed <= 2.5f)
			random_bar.speed =  1+ (t/10)*(1/6f);
		// Low-pass filter on the accelerometer: a larger filter or a longer frame moves accel
		// further toward the raw reading.
		accel = Vector3.Lerp ( accel, Input.acceleration, filter * Time.deltaTime );
		Vector2 dir= new Vector2( accel.x,0);
		
		// Caps the tilt vector at length 1, so a strong tilt cannot push the ball past speed.
		if(dir.sqrMagnitude > 1)
			dir.Normalize();
		//Move object
			if(move==0)
				transform.Translate(dir *speed * Time.deltaTime);
			else
				transform.Translate(-dir *speed * Time.deltaTime*.5f);
		// Keyboard or joystick axis, added on top of tilt at a fixed 3 units per second.
		transform.Translate(Input.GetAxis("Horizontal")*Time.deltaTime*3,0,0);
	
	}
	public virtual void OnGUI ()
	{ 
		// Draws only after play has set start_pause.flag to 2.
		if(start_pause.flag>1)
		{
	// The multi_ indicator sits at x 0 while the multiplier runs and at x -10 otherwise.
	if(multi>0)
		{
			    Vector3 multiPosition=multi_.transform.position;
			    multiPosition.x=0;
			    multi_.transform.position=multiPosition;
			}
			else
			{
			Vector3 multiPosition=multi_.transform.position;
			multiPosition.x=-10;
			multi_.transform.position=multiPosition;
			
			}
			// Pause and resume share one spot: a press flips timeScale between 1 and 0, and the
			// other image is shown.
			if(Time.timeScale==1)
			if(GUI.Button(new Rect(0,20,Screen.width/5,Screen.width/5),image,style))
			{
			 	Time.timeScale=0; 
			}
			if(Time.timeScale==0)
			if(GUI.Button(new Rect(0,20,Screen.width/5,Screen.width/5),image2,style))
			{
			 	Time.timeScale=1; 
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Hazards are recognised by object name alone.
		if(collision.transform.name=="danger"||collision.transform.name=="kata"||collision.transform.name=="kataa")
		{
			Destroy(GameObject.Find("_gui"));
		crash.c++;
		// Each collected life is banked as 50 points at the crash.
		score+=life*50;
		start_pause.crash=1;
		Instantiate(crashb,transform.position,transform.rotation);
				Destroy(gameObject);
		}
		else if(collision.transform.name!="bar(clone)")
		{
			   // Contact with anything other than a hazard or a bar is undone by restoring the
			   // pose and velocities saved in the last FixedUpdate.
			   transform.position = lastPosition;
        rigidbody.velocity = lastVelocity;
       rigidbody.angularVelocity = lastAngularVelocity;
		}
	}
	public virtual void Main()
{
		
	}
}
