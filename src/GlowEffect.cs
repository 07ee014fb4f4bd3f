/*
 * Pulses an Image's scale by up to ±5% and sets its alpha to a value between -0.3 and 0.1 around
 * the colour captured in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlowEffect : MonoBehaviour
{
	private void Awake()
	{
		this.m_orgScale = this.m_image.rectTransform.localScale;
		this.m_glowCol = this.m_image.color;
	}

	private void Update()
	{
		this.m_image.rectTransform.localScale = this.m_orgScale + Vector3.one * Mathf.Sin(Time.time) * 0.05f;
		Color col = this.m_glowCol;
		col.a = Mathf.Sin(Time.time) * 0.2f - 0.1f;
		this.m_image.color = col;
	}

	public Image m_image;

	private Vector3 m_orgScale;

	private Color m_glowCol;
}
