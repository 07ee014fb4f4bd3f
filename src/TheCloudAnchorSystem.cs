using UnityEngine;

/// <summary>
/// The cloud anchor system of the scene, if any. While one exists, pools wait for CloudPresetSys.
/// </summary>
public class TheCloudAnchorSystem : MonoBehaviour
{
	private void Awake()
	{
		TheCloudAnchorSystem.I = this;
	}

	private void OnDestroy()
	{
		if (TheCloudAnchorSystem.I == this)
		{
			TheCloudAnchorSystem.I = null;
		}
	}

	public static TheCloudAnchorSystem I;
}
