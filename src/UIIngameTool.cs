using UnityEngine;

/// <summary>
/// The panel that offers the cutting tool; one icon per ToolType.
/// </summary>
public class UIIngameTool : MonoBehaviour
{
	public GameObject[] m_toolIcons;

	public void SetUp(ToolType tool)
	{
		gameObject.SetActive(value: true);
		for (int i = 0; i < m_toolIcons.Length; i++)
		{
			m_toolIcons[i].SetActive(i == (int)tool);
		}
	}
}
