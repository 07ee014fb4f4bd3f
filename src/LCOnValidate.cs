/*
 * Base component whose virtual OnValidate returns false unless a subclass overrides it.
 */
using UnityEngine;

public class LCOnValidate : MonoBehaviour
{
	protected virtual bool OnValidate()
	{
		return false;
	}

	public bool m_validate;
}
