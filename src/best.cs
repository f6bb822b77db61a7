/*
 * Shows the stored "high" PlayerPrefs integer, which is 0 when the key is absent.
 */
using System;
using UnityEngine;

[Serializable]
public class best : MonoBehaviour
{
	public virtual void Start()
	{
			GetComponent<TextMesh>().text=PlayerPrefs.GetInt("high")+String.Empty;	
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
{
		
	}
}
