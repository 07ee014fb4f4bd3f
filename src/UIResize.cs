/*
 * Unity component referencing a Canvas, two marker RectTransforms and a Y-axis flag, with private
 * fields for a RectTransform and a Vector2 size.
 */
using UnityEngine;

public class UIResize : MonoBehaviour
{
	// Methods
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	// Fields
	public Canvas m_canvas;

	public RectTransform m_beginMarker;

	public RectTransform m_endMarker;

	public bool m_bYAxis;

	private RectTransform m_rect;

	private Vector2 m_vSize;
}
