/*
 * Plain class holding shake constants and public timer, magnitude, level and origin fields.
 * OnUpdate returns the zero vector, and Shake does nothing with its level argument.
 */
using UnityEngine;

public class LCShake
{
	public Vector3 OnUpdate()
	{
		return default(Vector3);
	}

	public void Shake(float lvl)
	{
	}

	private const float SHAKE_MAGNITUBE = 0.5f;

	private const float SHAKE_MAGNITUBE_LOSS = 0.5f;

	private const float SHAKE_PERIOD = 0.6f;

	private const uint AffectedNumber = 4U;

	private const uint AffectedNumberFactor = 1U;

	public float m_timer;

	public float m_magnitube;

	public float m_lvlFactor;

	public Vector3 m_orgPos;
}
