using TMPro;
using UnityEngine;

/// <summary>
/// The in-game overlay of the finished level: the next-level button, the completed text and the
/// destroy button.
/// </summary>
public class UIIngame : MonoBehaviour
{
	public static UIIngame I;

	public UISetupButton m_nextLevelButton;

	public TMP_Text m_txtLevelCompleted;

	public GameObject m_destroyButton;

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

	public void ResetDesctoyButton()
	{
		m_destroyButton.SetActive(value: false);
	}
}
