using UnityEngine;

/// <summary>
/// Holds the level being played and the canvas, and marks whether this is the first play of the
/// session.
/// </summary>
public class GameManager : MonoBehaviour
{
    public enum PlayingState
    {
        PLAYING
    }

    public static GameManager I;

    /// <summary>
    /// True until the first level of the session is handed over.
    /// </summary>
    public static bool FirstPlay = true;

    public CanvasManager m_canvasManager;

    [System.NonSerialized]
    public LevelEntity m_currLevel;

    private void Awake()
    {
        I = this;
    }

    private void OnDestroy()
    {
        if (I == this)
            I = null;
    }

    public void Init(LevelEntity level)
    {
        m_currLevel = level;
        FirstPlay = false;
    }

    /// <summary>
    /// Shows the saw skin that the current saw asks for.
    /// </summary>
    public void SetSawSkin()
    {
        WoodSaw.I.UpdateSkin();
    }
}
