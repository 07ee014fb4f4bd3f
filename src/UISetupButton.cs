using TMPro;
using UnityEngine;

/// <summary>
/// A button that writes its label when it is set up; m_withAd adds the "With Ad" line.
/// </summary>
public class UISetupButton : MonoBehaviour
{
	public TMP_Text m_text;

	public string m_content;

	public bool m_withAd;

	public void Setup()
	{
		m_text.text = m_withAd ? LevelManager.GetWithAdString(m_content) : m_content;
	}
}
