/*
 * Sets the local position each frame by lerping from the position captured on enable toward that
 * position plus m_offsetOut. The lerp factor eases toward its target in unscaled time, so the
 * motion still runs while time is paused. A factor of 1 puts the object at the offset and 0 puts
 * it at the captured position.
 */
using System;
using UnityEngine;

public class LCMovOnEnable : MonoBehaviour
{
	private void Update()
	{
		Vector3 pos = Vector3.Lerp(this.m_orgPos, this.m_orgPos + this.m_offsetOut, this.m_factor);
		base.transform.localPosition = pos;
		if (!this.m_firstTime)
		{
			if (this.m_timer > 0f)
			{
				this.m_timer -= Time.unscaledDeltaTime;
				return;
			}
			// Eases at 5 × speed × delta: at speed 3 and 1/60 s, the factor closes 25% of the gap
			// each frame.
			this.m_factor = Mathf.Lerp(this.m_factor, this.m_desiredFactor, 5f * this.m_speedFactor * Time.unscaledDeltaTime);
		}
	}

	public void SetOut()
	{
		// Removes only this component, leaving the object where it is.
		UnityEngine.Object.Destroy(this);
	}

	private void OnEnable()
	{
		if (this.m_firstTime)
		{
			this.m_timer = this.m_delayTimer;
			this.m_factor = 1f;
			this.m_desiredFactor = 1f;
			this.m_speedFactor = 1f;
			this.m_orgPos = base.transform.localPosition;
			return;
		}
		// On enable, the object jumps to the offset and, after the delay, slides back to its
		// enabled position at triple speed.
		this.m_timer = this.m_delayTimer;
		this.m_orgPos = base.transform.localPosition;
		this.m_factor = 1f;
		this.m_desiredFactor = 0f;
		this.m_speedFactor = 3f;
	}

	public float m_delayTimer;

	private float m_timer;

	public float m_speedFactor;

	private bool m_firstTime;

	private Vector3 m_orgPos;

	public Vector3 m_offsetOut;

	private float m_factor;

	private float m_factorVel;

	private float m_desiredFactor;

	public bool m_isShowed;
}
