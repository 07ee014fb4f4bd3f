using UnityEngine;

/// <summary>
/// Holds the level prefabs in play order and spawns the saved one.
/// </summary>
public class SpawnerManager : MonoBehaviour
{
	public static SpawnerManager I;

	public LevelEntity[] m_levels;

	private void Awake()
	{
		I = this;
	}

	private void OnDestroy()
	{
		if (I == this)
		{
			I = null;
		}
	}

	/// <summary>
	/// Past the last prefab the levels start over from the first.
	/// </summary>
	public LevelEntity SpawnLevel(Transform holder)
	{
		return Object.Instantiate(m_levels[GameSettings.PlayerLevel % m_levels.Length], holder);
	}
}
