/*
 * Component with delay, timer and speed fields whose Update and OnEnable do nothing.
 */
using UnityEngine;

public class LCRotateOnEnable : MonoBehaviour
{
	private void Update()
	{
	}

	private void OnEnable()
	{
	}

	public float m_delayTimer;

	private float m_timer;

	public float m_speedFactor;
}
