/*
 * Destroys this component on its first Start, leaving its GameObject in place.
 */
using System;
using UnityEngine;

public class LCMarker : MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.Object.Destroy(this);
	}
}
