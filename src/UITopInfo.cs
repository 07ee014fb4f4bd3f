using UnityEngine;

/// <summary>
/// The top bar with the player's counters.
/// </summary>
public class UITopInfo : MonoBehaviour
{
	public static UITopInfo I;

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

	public static void Show()
	{
		I.gameObject.SetActive(value: true);
	}
}
