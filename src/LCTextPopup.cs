/*
 * Popup component with a TMP_Text, a color, a speed and timers. Both ShowText overloads, one of
 * which also takes a position, have empty bodies, as do OnValidate and Update.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LCTextPopup : MonoBehaviour
{
	private void OnValidate()
	{
	}

	private void Update()
	{
	}

	public void ShowText(Vector3 pos, string text, Color c, float speed, float delay = -1f)
	{
	}

	public void ShowText(string text, Color c, float speed, float delay = -1f)
	{
	}

	public TMP_Text m_text;

	private Color m_color;

	private float m_stateTimer;

	private float m_speed;

	private float m_delayTimer;
}
