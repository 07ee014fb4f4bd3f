using UnityEngine;

public static class Helper
{
	/// <summary>
	/// Brings a UI element up at its full size.
	/// </summary>
	public static void PopUp(Transform t)
	{
		t.localScale = Vector3.one;
		t.gameObject.SetActive(value: true);
	}
}
