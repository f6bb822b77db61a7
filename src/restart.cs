/*
 * Shared static flag that Start clears and a tap sets to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class restart : MonoBehaviour
{
 [NonSerialized]
   public static int flag;
	public virtual void Start()
	{
		flag=0;
	}
	public virtual void OnMouseDown()
	{
		flag=1;
	}
	public virtual void Main()
{
		
	}
}
