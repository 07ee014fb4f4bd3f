using UnityEngine;

/// <summary>
/// The player's side of the level walk: the speed along the path, the saw object, and the share of
/// the level passed.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public static PlayerController pInstane;

    public float playerSpeed = 5f;

    public GameObject m_sawGo;

    [System.NonSerialized]
    public float m_percentage;

    private void Awake()
    {
        pInstane = this;
    }

    private void OnDestroy()
    {
        if (pInstane == this)
            pInstane = null;
    }

    public void RecordPercentage(float percentage)
    {
        m_percentage = percentage;
    }

    public void UpdatePath()
    {
    }
}
