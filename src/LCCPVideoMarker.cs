/*
 * Holds a Canvas reference for the inspector; its Update does nothing.
 */
using UnityEngine;

public class LCCPVideoMarker : MonoBehaviour
{
	private void Update()
	{
	}

	public Canvas m_canvas;
}
