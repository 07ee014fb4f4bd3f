/*
 * Unity component whose show state, positions and smoothing values are all public fields, so Unity
 * serializes them and shows them in the Inspector.
 */
using UnityEngine;

public class UIMovHelper2 : MonoBehaviour
{
	// Methods
	private void Awake()
	{
	}

	private void Update()
	{
	}

	public void Reset()
	{
	}

	public void Show(bool bShow)
	{
	}

	// Fields
	public bool m_bHide;

	public float m_fTransitionFactor;

	public float m_fVelocity;

	public float m_fSmoothDampTime;

	public float m_fMaxSpeed;

	public Vector3 m_vOrgPosition;

	public Vector3 m_vOrgHidePosition;

	private bool m_bSetUp;
}
