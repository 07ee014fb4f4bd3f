using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class LCEventSysHandler : MonoBehaviour
{
	private void Awake()
	{
		LCEventSysHandler.I = this;
	}

	public void GetCurrentEventSys()
	{
		if (this.m_eventSys == null)
		{
			this.m_eventSys = EventSystem.current;
		}
		if (this.m_eventSys == null)
		{
			foreach (EventSystem eventSystem in Global.FindObjectsOfType<EventSystem>())
			{
				if (eventSystem.enabled)
				{
					this.m_eventSys = eventSystem;
					break;
				}
			}
		}
	}

	public bool IsClickedOn(GameObject obj)
	{
		if (EventSystem.current == null)
		{
			return false;
		}
		if (this.m_eventSys == null)
		{
			this.GetCurrentEventSys();
		}
		return !(this.m_eventSys == null) && ((this.m_eventSys.currentSelectedGameObject != null && this.m_eventSys.currentSelectedGameObject == obj) || (this.m_eventSys.currentSelectedGameObject == null && this.m_eventSys.gameObject == obj));
	}

	public bool IsClickedOnObjectType(Type type)
	{
		// True when nothing is selected as well as when the selected object has a component of the
		// given type.
		return EventSystem.current != null && (!(EventSystem.current.currentSelectedGameObject != null) || !(EventSystem.current.currentSelectedGameObject.GetComponent(type) == null));
	}

	public bool IsClickedOnObjectName(string name)
	{
		if (EventSystem.current == null)
		{
			return false;
		}
		if (this.m_eventSys == null)
		{
			this.GetCurrentEventSys();
		}
		if (this.m_eventSys == null)
		{
			return false;
		}
		// With no selection, the event system's own name is compared instead.
		string selectedName = ((this.m_eventSys.currentSelectedGameObject == null) ? null : this.m_eventSys.currentSelectedGameObject.name) ?? this.m_eventSys.gameObject.name;
		return Global.Compare(selectedName, name);
	}

	public GameObject GetClickedObj()
	{
		if (EventSystem.current == null)
		{
			return null;
		}
		if (this.m_eventSys == null)
		{
			this.GetCurrentEventSys();
		}
		if (this.m_eventSys == null)
		{
			return null;
		}
		return this.m_eventSys.currentSelectedGameObject;
	}

	public bool IsDoNotClickedAnyObject()
	{
		// Unlike the other queries, this one reads the cache without filling it, so an empty cache
		// can only match through the second branch.
		return EventSystem.current != null && ((!(this.m_eventSys == null) && this.m_eventSys.currentSelectedGameObject != null) || (EventSystem.current.currentSelectedGameObject == null && EventSystem.current == this.m_eventSys));
	}

	public void ResetMe()
	{
		if (EventSystem.current != null)
		{
			// Disables the current event system rather than clearing its selection.
			EventSystem.current.enabled = false;
		}
	}

	private void OnDestroy()
	{
		LCEventSysHandler.I = null;
	}

	public static LCEventSysHandler I;

	public EventSystem m_eventSys;
}
