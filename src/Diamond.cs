using System;
using UnityEngine;

/// <summary>
/// A diamond of the level. Once collected it flies to the diamond counter's world marker and
/// counts into the saved diamonds when it arrives.
/// </summary>
public class Diamond : MonoBehaviour
{
	public const float FLY_TIME = 0.5f;

	[NonSerialized]
	public bool isCollected;

	public GameObject m_inactiveIcon;

	private bool m_isFlying;

	private float m_delayTimer;

	private float m_flyTimer;

	private Vector3 m_startPos;

	public void SetUp()
	{
		isCollected = false;
		m_isFlying = false;
		m_inactiveIcon.SetActive(value: false);
	}

	/// <summary>
	/// A given diamond is the player's: it rests where it was put, and the pool no longer hands it
	/// out.
	/// </summary>
	public void ToInactivePos()
	{
		isCollected = true;
		m_isFlying = false;
	}

	public void ShowInactiveIcon()
	{
		m_inactiveIcon.SetActive(value: true);
	}

	/// <summary>
	/// A delay of zero or less starts the flight at once.
	/// </summary>
	public void Collect(float delay)
	{
		m_delayTimer = delay;
		m_flyTimer = 0f;
		m_startPos = transform.position;
		m_isFlying = true;
	}

	private void Update()
	{
		if (!m_isFlying)
		{
			return;
		}
		if (m_delayTimer > 0f)
		{
			m_delayTimer -= Time.deltaTime;
			return;
		}
		m_flyTimer += Time.deltaTime;
		transform.position = Vector3.Lerp(m_startPos, LevelManager.I.m_diamondWorldMarker.position, m_flyTimer / FLY_TIME);
		if (m_flyTimer >= FLY_TIME)
		{
			m_isFlying = false;
			SaveDataManager.AddDiamond();
			gameObject.SetActive(value: false);
		}
	}
}
