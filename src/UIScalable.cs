/*
 * Unity component holding a Vector4 border and a private m_started flag.
 */
using UnityEngine;

public class UIScalable : MonoBehaviour
{
	// Methods
	private void Start()
	{
	}

	// Fields
	public Vector4 m_border;

	private bool m_started;
}
