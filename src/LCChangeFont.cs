/*
 * Editor context action that gives each found Text the new font and clears its material override.
 */
using UnityEngine;
using UnityEngine.UI;

public class LCChangeFont : MonoBehaviour
{
	[ContextMenu("ChangeFont")]
	public void ChangeFont()
	{
		foreach (Text text in Global.FindObjectsOfType<Text>())
		{
			if (!(text.font == this.m_newFont))
			{
				text.font = this.m_newFont;
				text.material = null;
			}
		}
	}

	public Font m_newFont;
}
