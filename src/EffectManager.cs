using UnityEngine;

/// <summary>
/// The level's shared effects: the saw break, the key spark, the screw skin effect and the laser robot.
/// </summary>
public class EffectManager : MonoBehaviour
{
	public static EffectManager I;

	public ParticleSystem m_keySpark;

	public ParticleSystem m_breakEffect;

	public GameObject m_skinEffect;

	private void Awake()
	{
		I = this;
	}

	private void OnDestroy()
	{
		if (I == this)
		{
			I = null;
		}
	}

	public void OnBreak()
	{
		m_breakEffect.Play();
	}

	public void SetSkinEffect()
	{
		m_skinEffect.SetActive(value: true);
	}

	public void ResetSkinEffect()
	{
		m_skinEffect.SetActive(value: false);
	}

	public void ActivateLazerRobot()
	{
		LevelManager.I.m_lazerRobot.gameObject.SetActive(value: true);
	}
}
