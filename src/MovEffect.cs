/*
 * Groups an array of EffectHelper components under one MonoBehaviour that offers playback controls
 * and state queries. The controls are Play with an optional delay, Pause, Resume and Stop. Other
 * code can find a helper by name or index, tag the effect with an integer handle, and redirect its
 * start and end positions. Runtime state is public but hidden from the Inspector: elapsed time,
 * pause and finish flags, and the list of activated EffectTrigger records.
 */
using System.Collections.Generic;
using UnityEngine;

public class MovEffect : MonoBehaviour
{
	private bool m_immediate;

	public EffectHelper[] m_spellHelpers;

	[HideInInspector]
	public List<EffectTrigger> m_activatedTriggers;

	[HideInInspector]
	public float m_time;

	[HideInInspector]
	public bool m_paused;

	[HideInInspector]
	public bool m_bFinished;

	[HideInInspector]
	public bool m_bTriggered;

	[HideInInspector]
	public int m_nHandle;

	[HideInInspector]
	public float m_fDelayTime;

	public bool TEST;

	[HideInInspector]
	private Transform m_startMarker;

	[HideInInspector]
	private Transform m_endMarker;

	[HideInInspector]
	private Transform m_lookAtMarker;

	public bool IsImmediate
	{
		get
		{
			return default(bool);
		}
		set
		{
		}
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	public bool OnUpdate()
	{
		return default(bool);
	}

	public List<EffectTrigger> GetActivatedTriggers()
	{
		return null;
	}

	public bool IsTriggerActivated(int nIndex, bool bRemove)
	{
		return default(bool);
	}

	public int GetHandle()
	{
		return default(int);
	}

	public void SetHandle(int nHandle)
	{
	}

	public void SetDelayTime(float fDelayTime)
	{
	}

	/// <summary>
	/// The name is passed by ref, so callers must supply an assignable string variable rather than
	/// a literal.
	/// </summary>
	public EffectHelper GetEffectHelperByName(ref string sName)
	{
		return null;
	}

	public EffectHelper GetEffectHelperByIndex(int nIndex)
	{
		return null;
	}

	public string Name
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public bool IsFinished()
	{
		return default(bool);
	}

	public bool IsPlaying()
	{
		return default(bool);
	}

	public bool IsTriggered()
	{
		return default(bool);
	}

	/// <summary>
	/// delayTimer defaults to 0, so Play() with no argument is the same call as Play(0f).
	/// </summary>
	public void Play(float delayTimer = 0f)
	{
	}

	public void Pause()
	{
	}

	public void Resume()
	{
	}

	public void Stop()
	{
	}

	public void HideTestNodes()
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
	/// Static and taking the effect by ref, so it is able to reassign the caller's own variable.
	/// </summary>
	public static void Unload(ref MovEffect effect)
	{
	}
}
