using UnityEngine;

/// <summary>
/// The wood of a level: its own materials and the renderers that wear them, index for index.
/// </summary>
public class WoodPart : MonoBehaviour
{
	public Material[] ListOfWood;

	public Renderer[] m_renderers;
}
