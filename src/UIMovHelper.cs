/*
 * Unity component storing a direction, original and hide positions and smoothing values; OnUpdate
 * is not a Unity message name, so Unity never calls it by itself and some other code has to.
 */
using System;
using UnityEngine;

public class UIMovHelper : MonoBehaviour
{
	// Methods
	public Vector3 Dir
	{
		get
		{
			return default(Vector3);
		}
		private set
		{
		}
	}

	private void Awake()
	{
	}

	public void OnUpdate()
	{
	}

	public void ResetMe()
	{
	}

	private Vector3 GetOrgHidePosition()
	{
		return default(Vector3);
	}

	public void Show(bool bShow)
	{
	}

	public bool IsShowing()
	{
		return default(bool);
	}

	// Fields
	[NonSerialized]
	[HideInInspector]
	public bool m_bHide;

	/// <summary>
	/// NonSerialized keeps these public fields out of saved data, so each starts at its type
	/// default when the object loads, while HideInInspector only hides them.
	/// </summary>
	[NonSerialized]
	[HideInInspector]
	public float m_fTransitionFactor;

	[NonSerialized]
	[HideInInspector]
	public float m_fVelocity;

	[NonSerialized]
	[HideInInspector]
	public float m_fSmoothDampTime;

	[NonSerialized]
	[HideInInspector]
	public float m_fMaxSpeed;

	/// <summary>
	/// With no NonSerialized, Unity still saves this value even though the Inspector hides it.
	/// </summary>
	[HideInInspector]
	public Vector3 m_vOrgPosition;

	[HideInInspector]
	public Vector3 m_vOrgHidePosition;

	private Vector3 m_dir;

	private bool m_bSetUp;
}
