/*
 * Declares a Unity component that holds one effect's Inspector settings: how it starts, how it
 * ends, its scale and movement, and its markers. It also declares two serializable trigger
 * records, one for follow-up effects and one for sound events. Fields marked HideInInspector hold
 * runtime state such as flags, timers and resolved positions. They stay public for other scripts
 * but are kept out of the editor. Both trigger classes choose their firing condition from the
 * shared TRIGGER enum. OnUpdate receives the owning MovEffect by reference.
 */
using System;
using UnityEngine;

public class EffectHelper : MonoBehaviour
{
	/// <summary>
	/// Move is an end condition here but not a start condition, since START lists only Time and
	/// Trigger.
	/// </summary>
	public enum END
	{
		Time,
		Trigger,
		Move
	}

	public enum START
	{
		Time,
		Trigger
	}

	/// <summary>
	/// Used by both EffectTrigger and EffectSoundTrigger, so effect and sound triggers share one
	/// set of firing conditions.
	/// </summary>
	public enum TRIGGER
	{
		Time,
		End,
		Move
	}

	public string m_name;

	public START m_startType;

	public float m_startTime;

	public END m_endType;

	public float m_endTime;

	public Vector3 m_scale;

	public loc m_from;

	public loc m_to;

	public Vector2 m_vMovementFactor;

	/// <summary>
	/// HideInInspector only hides a field in the Inspector; a public field marked with it is still
	/// serialized and reachable from other scripts.
	/// </summary>
	[HideInInspector]
	public bool m_started;

	[HideInInspector]
	public bool m_running;

	[HideInInspector]
	public bool m_triggered;

	[HideInInspector]
	public bool m_endTriggered;

	[HideInInspector]
	public float m_timer;

	[HideInInspector]
	public float m_movementTimer;

	[HideInInspector]
	public float m_movementFactor;

	[HideInInspector]
	public float m_movementFactorAcc;

	[HideInInspector]
	public Vector3 m_fromPos;

	[HideInInspector]
	public Vector3 m_toPos;

	[HideInInspector]
	public float m_timeScaler;

	[HideInInspector]
	public float m_stateTime;

	public Transform m_startMarker;

	public Transform m_endMarker;

	public Transform m_lookAtMarker;

	/// <summary>
	/// The element classes are marked Serializable, so Unity shows these arrays as editable lists
	/// on the component.
	/// </summary>
	public EffectTrigger[] m_triggers;

	public EffectSoundTrigger[] m_soundTriggers;

	[HideInInspector]
	public ParticleSystem m_effect;

	public float m_playerZOffest;

	private void Awake()
	{
	}

	public bool OnUpdate(ref MovEffect owned)
	{
		return default(bool);
	}

	public void SetUp()
	{
	}

	public void Stop()
	{
	}

	public void SetFromToPos(Vector3 fromPos, Vector3 toPos)
	{
	}

	public void SetFromPos(Vector3 pos)
	{
	}

	public void SetToPos(Vector3 pos)
	{
	}

	/// <summary>
	/// Virtual, so a subclass can replace how positions are obtained; the out parameters require
	/// every override to assign both vectors before returning.
	/// </summary>
	public virtual bool GetPositionFromLoc(out Vector3 fromPos, out Vector3 toPos)
	{
		fromPos = default(Vector3);
		toPos = default(Vector3);
		return default(bool);
	}
}

/// <summary>
/// Serializable lets Unity store instances inside EffectHelper's m_triggers array.
/// </summary>
[Serializable]
public class EffectTrigger
{
	public EffectHelper.TRIGGER m_nTriggerType;

	public float m_val;

	public int m_effectID;

	public string m_effectName;

	public bool m_inheritMovement;

	public bool m_stopEffect;

	[HideInInspector]
	public bool m_startEffect;

	[HideInInspector]
	public bool m_triggered;

	[HideInInspector]
	public bool m_effectTriggered;

	public void SetUp()
	{
	}

	public void ResetTrigger()
	{
	}
}

[Serializable]
public class EffectSoundTrigger
{
	public EffectHelper.TRIGGER m_nTriggerType;

	public float m_val;

	public bool m_loop;

	[HideInInspector]
	public bool m_startEffect;

	public string m_soundEvent;

	[HideInInspector]
	public bool m_triggered;

	[HideInInspector]
	public bool m_bSoundTriggered;

	public bool OnTrigger()
	{
		return default(bool);
	}

	public void OnEnd()
	{
	}

	public void SetUp()
	{
	}

	public void ResetTrigger()
	{
	}
}
