using System;
using UnityEngine;

/// <summary>
/// One prefab of a category pool and how many copies its pool holds.
/// </summary>
[Serializable]
public class ObjectPoolSet
{
	public GameObject m_prefab;

	public int m_count = 1;
}
