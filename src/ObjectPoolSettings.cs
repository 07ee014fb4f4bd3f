using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sets of a category pool, one per prefab, in the prefabs' order.
/// </summary>
[Serializable]
public class ObjectPoolSettings : IEnumerable<ObjectPoolSet>
{
	/// <summary>
	/// Rebuilds the sets from the prefabs. With keepCounts, a prefab that already had a set keeps
	/// its count; a new one starts at the set's default.
	/// </summary>
	public void CreateArray(GameObject[] prefabs, bool keepCounts)
	{
		List<ObjectPoolSet> sets = new List<ObjectPoolSet>();
		foreach (GameObject prefab in prefabs)
		{
			ObjectPoolSet set = keepCounts ? this.m_sets.Find((ObjectPoolSet s) => s.m_prefab == prefab) : null;
			sets.Add(set ?? new ObjectPoolSet { m_prefab = prefab });
		}
		this.m_sets = sets;
	}

	public IEnumerator<ObjectPoolSet> GetEnumerator()
	{
		return this.m_sets.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return this.GetEnumerator();
	}

	public List<ObjectPoolSet> m_sets = new List<ObjectPoolSet>();
}
