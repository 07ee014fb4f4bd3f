/*
 * LCMarker subclass that stores a screen edge (Top, Left, Bottom or Right) and a z offset. GetPos
 * returns the zero vector, and the other methods have empty bodies.
 */
using UnityEngine;

public class LCScreenMarker : LCMarker
{
	public Vector3 GetPos()
	{
		return default(Vector3);
	}

	private void Awake()
	{
	}

	public override void Start()
	{
	}

	private void LateUpdate()
	{
	}

	private void UpdateMarker()
	{
	}

	public LCScreenMarker.Marker marker;

	private Camera m_camera;

	private Transform m_transform;

	public float m_zOffest;

	private Vector3 m_pos;

	public enum Marker
	{
		Top,
		Left,
		Bottom,
		Right
	}
}
