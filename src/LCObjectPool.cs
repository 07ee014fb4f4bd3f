/*
 * Keeps a list of instances of one prefab, parented under the pool. Get hands out an inactive
 * entry by activating it, and Return deactivates it again. CreatePool builds a new pool
 * GameObject, fills it through CreateMore, and in edit mode names and parents the entries through
 * SetUpPool. ResetPool tops an existing pool up to a count. With m_autoReturn set and every entry
 * active, Get recycles the oldest entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public class LCObjectPool : MonoBehaviour
{
	private void Awake()
	{
		// The list may already hold serialized entries, so it is created only when absent, and
		// then all entries are deactivated.
		if (this.m_list == null)
		{
			this.m_list = new List<GameObject>();
		}
		this.DisableAll();
	}

	public void DisableAll()
	{
		foreach (GameObject gameObject in this.m_list)
		{
			if (gameObject)
			{
				gameObject.SetActive(false);
			}
		}
	}

	public void ResetPool(int count, bool clear = false)
	{
		if (this.m_list == null)
		{
			this.m_list = new List<GameObject>();
		}
		if (this.m_prefab == null)
		{
			return;
		}
		if (clear)
		{
			int i = this.m_list.Count;
			while (i > 0)
			{
				Global.DestroyGO(this.m_list[0]);
				this.m_list.RemoveAt(0);
				i--;
			}
		}
		// Tops up to count in one call, so a pool that may not create now stays as it is. A pool
		// larger than count is never shrunk.
		if (this.m_list.Count < count)
		{
			this.CreateMore(count - this.m_list.Count, true);
		}
		this.DisableAll();
		// This SetUpPool overload returns at once in play mode and renames entries only in edit
		// mode.
		this.SetUpPool(this.m_prefab, count);
	}

	public GameObject Get()
	{
		for (int i = 0; i < this.m_list.Count; i++)
		{
			GameObject gameObject = this.m_list[i];
			// A destroyed entry is passed over.
			if (gameObject == null)
			{
				continue;
			}
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
				return gameObject;
			}
		}
		// When every item is active, null comes back unless auto-return is on and the pool holds
		// an item.
		if (!this.m_autoReturn || this.m_list.Count == 0)
		{
			return null;
		}
		GameObject oldest = this.m_list[0];
		// Turning the entry off and on runs its disable and enable callbacks, and moving it to the
		// end keeps the front as the oldest: list [A,B,C] returns A and becomes [B,C,A].
		oldest.SetActive(false);
		this.m_list.RemoveAt(0);
		this.m_list.Add(oldest);
		oldest.SetActive(true);
		return oldest;
	}

	public void Return(GameObject obj)
	{
		obj.gameObject.SetActive(false);
	}

	public void SetUpPool(GameObject prefab, int count)
	{
		if (Application.isPlaying)
		{
			return;
		}
		if (this.m_list == null)
		{
			this.m_list = new List<GameObject>();
		}
		foreach (GameObject gameObject in this.m_list)
		{
			if (gameObject)
			{
				// Each name is the short prefab name plus the list index, so entry 2 becomes
				// "<short>_(2)".
				gameObject.name = string.Concat(new object[]
				{
					GF.Short(prefab.name),
					"_(",
					this.m_list.IndexOf(gameObject),
					")"
				});
			}
		}
	}

	public void SetUpPool(bool editor)
	{
		if (Application.isPlaying)
		{
			return;
		}
		if (this.m_list == null)
		{
			return;
		}
		foreach (GameObject gameObject in this.m_list)
		{
			if (gameObject)
			{
				gameObject.name = string.Concat(new object[]
				{
					GF.Short(this.m_prefab.name),
					"_(",
					this.m_list.IndexOf(gameObject),
					")"
				});
				gameObject.SetNotEditable();
				if (gameObject.transform.parent != base.transform)
				{
					gameObject.transform.SetParent(base.transform);
				}
			}
		}
	}

	public void CreateMore(int count, bool bAdd = true)
	{
		if (this.m_list == null)
		{
			this.m_list = new List<GameObject>();
		}
		// In play mode, nothing is created while TheCloudAnchorSystem.I exists and
		// CloudPresetSys.PreInitDone is false.
		if (Application.isPlaying && TheCloudAnchorSystem.I != null && !CloudPresetSys.PreInitDone)
		{
			return;
		}
		for (int i = 0; i < count; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.m_prefab);
			// Instances start inactive so that only Get activates them.
			gameObject.SetActive(false);
			// With bAdd false, the instances are not added to the list, so Get never hands them
			// out.
			if (bAdd)
			{
				this.m_list.Add(gameObject);
			}
		}
		foreach (GameObject item in this.m_list)
		{
			// Each tracked entry that has no parent, new or old, is moved under the pool.
			if (item.transform.parent == null)
			{
				item.transform.SetParent(base.transform);
			}
		}
	}

	public static LCObjectPool CreatePool(GameObject prefab, int count, [Optional] Transform par, bool editor = false)
	{
		LCObjectPool pool = new GameObject(prefab.name + "_Pool").AddComponent<LCObjectPool>();
		pool.SetOrgPos();
		pool.m_list = new List<GameObject>();
		// Without a parent the pool stays at the scene root, so the zero local position below is
		// the world origin.
		if (par != default(Transform))
		{
			pool.transform.SetParent(par);
		}
		pool.transform.localPosition = Vector3.zero;
		pool.transform.localRotation = Quaternion.identity;
		pool.m_prefab = prefab;
		pool.CreateMore(count, true);
		pool.SetUpPool(editor);
		return pool;
	}

	[ContextMenu("Create pool")]
	public void CreatePool()
	{
		// The new pool is placed under the same parent as this component's object.
		LCObjectPool pool = LCObjectPool.CreatePool(this.m_prefab, this.m_count, base.transform.parent, true);
		pool.SetUpPool(true);
	}

	/// <summary>
	/// Keeps the pool's local position as its original one.
	/// </summary>
	public void SetOrgPos()
	{
		this.m_orgPos = base.transform.localPosition;
	}

	public GameObject m_prefab;

	public int m_count;

	public int m_step;

	public bool m_autoReturn;

	public bool m_visual;

	[HideInInspector]
	public Vector3 m_orgPos;

	[HideInInspector]
	public List<GameObject> m_list;
}
