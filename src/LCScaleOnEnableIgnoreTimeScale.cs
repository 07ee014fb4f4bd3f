/*
 * Component referencing a CombineEffect, with scale and delay fields; Awake, LateUpdate and
 * OnEnable all have empty bodies.
 */
using UnityEngine;

public class LCScaleOnEnableIgnoreTimeScale : MonoBehaviour
{
	private void Awake()
	{
	}

	private void LateUpdate()
	{
	}

	private void OnEnable()
	{
	}

	public float m_scaleAmp;

	public float m_delayTimer;

	public CombineEffect m_effect;

	private float m_timer;

	private Vector3 m_orgScale;
}
