using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The interface kept across scenes: a message line and the global loading indicator.
/// </summary>
public class UIHandler : MonoBehaviour
{
	private void Awake()
	{
		UIHandler.Instance = this;
	}

	private void OnDestroy()
	{
		if (UIHandler.Instance == this)
		{
			UIHandler.Instance = null;
		}
	}

	public static void ShowMeesage(string message)
	{
		UIHandler.Instance.m_message.text = message;
		UIHandler.Instance.m_message.gameObject.SetActive(true);
	}

	public void HideGlobalLoadingIndicator()
	{
		this.m_loadingIndicator.SetActive(false);
	}

	public static UIHandler Instance;

	public Text m_message;

	public GameObject m_loadingIndicator;
}
