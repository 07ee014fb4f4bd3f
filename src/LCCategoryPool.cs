/*
 * Builds one LCObjectPool per configured prefab and keeps the pools in a dictionary keyed by
 * prefab name, so Get and Return take that name as the category. SetUp must run before Get or
 * Return, because the dictionary is created there.
 */
using System.Collections.Generic;
using UnityEngine;

public class LCCategoryPool : PreSet
{
	public override void SetUp(bool editor)
	{
		this.m_poolSettings.CreateArray(this.m_prefabs, true);
		this.m_pools = new Dictionary<string, LCObjectPool>();
		foreach (ObjectPoolSet objectPoolSet in this.m_poolSettings)
		{
			LCObjectPool value = LCObjectPool.CreatePool(objectPoolSet.m_prefab, objectPoolSet.m_count, default(Transform), editor);
			// Two settings whose prefabs share a name make Add throw.
			this.m_pools.Add(objectPoolSet.m_prefab.name, value);
		}
	}

	public GameObject Get(string category)
	{
		// An unknown category throws KeyNotFoundException.
		return this.m_pools[category].Get();
	}

	public void Return(string category, GameObject o)
	{
		this.m_pools[category].Return(o);
	}

	[ContextMenu("CreatePools")]
	public void CreatePools()
	{
		this.SetUp(true);
		foreach (ObjectPoolSet objectPoolSet in this.m_poolSettings)
		{
			if (!(objectPoolSet.m_prefab == null))
			{
				LCObjectPool component = objectPoolSet.m_prefab.GetComponent<LCObjectPool>();
				if (!(component == null))
				{
					component.m_prefab = objectPoolSet.m_prefab;
					component.CreatePool();
					component.DisableAll();
				}
			}
		}
	}

	public GameObject[] m_prefabs;

	public ObjectPoolSettings m_poolSettings;

	private Dictionary<string, LCObjectPool> m_pools;
}
