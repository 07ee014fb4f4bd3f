/*
 * Unity component holding a list holder RectTransform and three float size settings edited in the
 * Inspector.
 */
using UnityEngine;

public class UIListAutoResize : MonoBehaviour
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
	public RectTransform m_holderList;

	private RectTransform m_rect;

	public float m_fXMinSize;

	public float m_fItemSize;

	public float m_fExtra;
}
