/*
 * Editor context action that gives each found TextMeshProUGUI the new font asset and that asset's
 * material as its shared material.
 */
using TMPro;
using UnityEngine;

public class LCChangeTMPFont : MonoBehaviour
{
	[ContextMenu("ChangeFont")]
	public void ChangeFont()
	{
		foreach (TextMeshProUGUI textMeshProUGUI in Global.FindObjectsOfType<TextMeshProUGUI>())
		{
			textMeshProUGUI.font = this.m_newAsset;
			textMeshProUGUI.fontSharedMaterial = this.m_newAsset.material;
		}
	}

	public TMP_FontAsset m_newAsset;
}
