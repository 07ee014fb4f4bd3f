using UnityEngine;

/// <summary>
/// A HUD counter with an "on" look and an "off" look.
/// </summary>
public class UIOnOff : MonoBehaviour
{
	public GameObject m_on;

	public GameObject m_off;

	public void On()
	{
		m_on.SetActive(value: true);
		m_off.SetActive(value: false);
	}
}
