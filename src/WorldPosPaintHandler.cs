/*
 * Declares two Unity components: a paint handler whose Update and painter show, hide and finish
 * calls take no action and whose queries report false and zero, and a static handler whose init
 * and level-event calls return without effect.
 */
using UnityEngine;

/// <summary>
/// Makes Unity call Update in the editor as well as in play mode.
/// </summary>
[ExecuteInEditMode]
public class WorldPosPaintHandler : MonoBehaviour
{
	public Transform m_paintMarker;
	public Transform m_painter;
	public CombineEffect m_sprayEffect;
	public float m_angle;
	private Vector3 m_vel;
	private Vector3 m_desiredPos;
	private float m_maxPainterXPos;
	private Vector3 m_mouseOffset;
	private const float X_RANGE = 1f;
	private float m_timer;
	private int m_tapticCount;
	private Vector3 m_painterDesiredPos;
	private Vector3 m_painterVel;
	private float m_percentage;
	
	private void Update()
	{
	}
	
	public bool IsPaintFinished()
	{
		// Returns false on every call, so callers polling this never see the paint as finished.
		return default(bool);
	}
	
	public float GetPercentage()
	{
		return default(float);
	}
	
	public void ShowPainter()
	{
	}
	
	public void FinishPaint()
	{
	}
	
	public void HidePainter(bool isPainted)
	{
	}
}

public class FacebookHandler : MonoBehaviour
{
	public static void Init()
	{
	}
	
	public static void LogLevelEvent(string id, bool finished)
	{
	}
}
