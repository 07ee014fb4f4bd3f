using UnityEngine;

/// <summary>
/// The level progress bar, shown once the game is ready.
/// </summary>
public class UILevelProgress : MonoBehaviour
{
	public void Show()
	{
		gameObject.SetActive(value: true);
	}
}
