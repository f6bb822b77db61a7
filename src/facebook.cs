/*
 * Builds a Facebook feed-dialog URL that shares the player's score and opens it when the object is
 * tapped.
 */
using System;
using UnityEngine;

[Serializable]
public class facebook : MonoBehaviour
{
	[NonSerialized]
	public static float y;
	[NonSerialized]
	public static string AppId = "YOUR_FACEBOOK_APP_ID";
	[NonSerialized]
	public static string Link = "https://play.google.com/store/apps/details?id=com.pelvodex.Jungle_Ball_Roll";
	[NonSerialized]
	public static string ImageLink = "http://pelvodex.example/jungle.PNG";
	[NonSerialized]
	public static string Name = "Jungle Ball Roll";
	[NonSerialized]
	public static string Caption = " ";
	/// <summary>
	/// This initializer runs once, when the type is first used, so the score it holds is fixed at
	/// that moment; OnMouseDown rebuilds it.
	/// </summary>
	[NonSerialized]
	public static string Description = "Hey i have scored " + ball_move.score + " in Jungle Ball Roll.Click here to get it on your andoid.";
	[NonSerialized]
	public static string shareUrl ="https://www.facebook.com/dialog/feed?_path=feed&app_id=" + AppId + "&link=" +
	Link + "&picture=" + ImageLink + "&name=" + Name + "&caption=" + Caption + "&description=" + Description +
	"&redirect_uri=https%3A%2F%2Fwww.facebook.com";
	public virtual void Start()
	{
	}
	public virtual void OnMouseDown()
	{
		// Rebuilt on every tap so the URL carries the current ball_move.score.
		Description="Hey i have scored " + ball_move.score + " Jungle Ball Roll.Click here to get it on your andoid.";
				shareUrl ="https://www.facebook.com/dialog/feed?_path=feed&app_id=" + AppId + "&link=" +
	Link + "&picture=" + ImageLink + "&name=" + Name + "&caption=" + Caption + "&description=" + Description +
	"&redirect_uri=https%3A%2F%2Fwww.facebook.com";
	// Only spaces are encoded; other characters pass unchanged, while redirect_uri is already
	// percent-encoded in the literal.
	shareUrl = shareUrl.Replace(" ","%20");
	Application.OpenURL(shareUrl);
		
	}
	
	public virtual void Main()
{
		
	}
}
