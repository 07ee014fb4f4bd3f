/*
 * PreSet-derived item that carries an ID, transform references, a current-item flag, a scale
 * factor, an original scale and a time since selection.
 */
using UnityEngine;

public class UISnapItem : PreSet
{
	// Methods
	public override void Awake()
	{
	}

	public override void SetUp(bool editor)
	{
	}

	private void Update()
	{
	}

	public float GetTimeSinceSelected()
	{
		return default(float);
	}

	// Fields
	public int m_nID;

	/// <summary>
	/// Serialized but hidden, so the reference persists in saved data without appearing in the
	/// Inspector.
	/// </summary>
	[SerializeField]
	[HideInInspector]
	public RectTransform m_rectTM;

	[SerializeField]
	[HideInInspector]
	public Transform m_TM;

	[HideInInspector]
	public bool m_isCurrItem;

	[HideInInspector]
	public float m_scaleFactor;

	protected Vector3 m_orgScale;

	private float m_timeSinceSelected;
}
