using UnityEngine;

/// <summary>
/// The level's world scale: Height is the reach ObjectPart's outline tests use, as a distance in
/// world units.
/// </summary>
public class World : MonoBehaviour
{
    public static World Instance;

    public float Height;

    private void Awake()
    {
        Instance = this;
    }

    private void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
