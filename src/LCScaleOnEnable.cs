/*
 * Component with scale amplitude, delay and timer fields. GetTimer returns 0, IsFnished returns
 * false, and SetTimer and the lifecycle methods do nothing.
 */
using System;
using UnityEngine;

public class LCScaleOnEnable : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Update()
	{
	}

	public float GetTimer()
	{
		return 0f;
	}

	public bool IsFnished()
	{
		return false;
	}

	public void SetTimer(float timer)
	{
	}

	private void OnEnable()
	{
	}

	public float m_scaleAmp;

	public float m_delayTimer;

	private float m_timer;

	private Vector3 m_orgScale;

	/// <summary>
	/// Not serialized and hidden in the inspector, so it is never stored with a scene or prefab.
	/// </summary>
	[NonSerialized]
	[HideInInspector]
	public float m_factor;
}
