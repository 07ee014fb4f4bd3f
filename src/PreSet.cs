using UnityEngine;

/// <summary>
/// A component that can prepare itself in the editor (SetUp(true)) or at run time (SetUp(false)).
/// </summary>
public class PreSet : MonoBehaviour
{
	public virtual void Awake()
	{
	}

	public virtual void SetUp(bool editor)
	{
	}
}
