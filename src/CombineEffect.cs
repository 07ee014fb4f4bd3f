using UnityEngine;

/// <summary>
/// A particle burst with the settings the saw tunes while cutting.
/// </summary>
public class CombineEffect : MonoBehaviour
{
	public enum RandomMode
	{
		ALL
	}

	public ParticleSystem m_pSys;

	public RandomMode m_randomMode;

	public float m_interval;

	public float m_vibrateAmount;

	public void POP()
	{
		m_pSys.gameObject.SetActive(value: true);
		m_pSys.Play();
	}
}
