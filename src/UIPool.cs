using System;
using System.Collections.Generic;

/// <summary>
/// The live instances of a UI class, so that a call can reach each of them.
/// </summary>
public class UIPool<T>
{
	private readonly List<T> m_items = new List<T>();

	public void Add(T item)
	{
		m_items.Add(item);
	}

	public void Remove(T item)
	{
		m_items.Remove(item);
	}

	public void Execute(Action<T> action)
	{
		foreach (T item in m_items.ToArray())
		{
			action(item);
		}
	}
}
