using UnityEngine;

/// <summary>
/// The home menu shown before the first tap.
/// </summary>
public class UIHome : MonoBehaviour
{
	public void Hide()
	{
		gameObject.SetActive(value: false);
	}
}
