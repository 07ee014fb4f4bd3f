using UnityEngine;

/// <summary>
/// The "drag down to saw" hint of the first level; the first cut hides it.
/// </summary>
public class Tutorial : MonoBehaviour
{
	public static Tutorial I;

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

	public static void Hide()
	{
		I.gameObject.SetActive(value: false);
	}
}
