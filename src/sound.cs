/*
 * Attaches no behaviour to its object; its single method is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class sound : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
