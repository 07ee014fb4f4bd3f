using UnityEngine;

/// <summary>
/// The window layer: a fade cover and one window per WindowType.
/// </summary>
public class UIWindow : MonoBehaviour
{
	public GameObject m_fade;

	public GameObject[] m_windows;

	/// <summary>
	/// Covers the screen while the next scene loads.
	/// </summary>
	public void Fade()
	{
		m_fade.SetActive(value: true);
	}

	public void Show(WindowType type)
	{
		m_windows[(int)type].SetActive(value: true);
	}
}
