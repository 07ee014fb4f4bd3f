/*
 * Component holding an inspector-set OS value; its Awake does nothing.
 */
using UnityEngine;

public class LCPlatform : MonoBehaviour
{
	private void Awake()
	{
	}

	public LCPlatform.OS m_osType;

	public enum OS
	{
		Invalid,
		iOS,
		Android
	}
}
