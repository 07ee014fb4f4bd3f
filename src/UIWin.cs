using TMPro;
using UnityEngine;

/// <summary>
/// The win panel; it shows the coins the player holds.
/// </summary>
public class UIWin : MonoBehaviour
{
	public static UIWin I;

	public TMP_Text m_txtCoins;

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

	public void SetUp()
	{
		m_txtCoins.text = PlayerPrefsManager.GetCoins().ToString();
	}
}
