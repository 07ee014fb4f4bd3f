/*
 * Holds either a Unity UI Text or a TextMeshPro TMP_Text. The text getter and GetText return null,
 * GetColor returns the default color, and the setters do nothing.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LCText : LCOnValidate
{
	public string text
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	/// <summary>
	/// Overrides the base method and also returns false.
	/// </summary>
	protected override bool OnValidate()
	{
		return false;
	}

	public void SetText(string s)
	{
	}

	public string GetText()
	{
		return null;
	}

	public void SetColor(Color c)
	{
	}

	public Color GetColor()
	{
		return default(Color);
	}

	public Text m_text;

	public TMP_Text m_tmpText;
}
