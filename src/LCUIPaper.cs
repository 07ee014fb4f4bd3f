using UnityEngine;

/// <summary>
/// A paper of the UI; every live paper is in UIPool, so a call reaches each of them.
/// </summary>
public class LCUIPaper : MonoBehaviour
{
	public static UIPool<LCUIPaper> UIPool = new UIPool<LCUIPaper>();

	public GameObject m_deathPanel;

	private void Awake()
	{
		UIPool.Add(this);
	}

	private void OnDestroy()
	{
		UIPool.Remove(this);
	}

	public void ShowDeath(UIDeathParameter parameter)
	{
		m_deathPanel.SetActive(value: true);
	}
}
