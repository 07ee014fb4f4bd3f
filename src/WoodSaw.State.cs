using System;
using UnityEngine;

public partial class WoodSaw
{
    public enum State
    {
        BeforeStart,
        Playing
    }

    public static WoodSaw I;

    [NonSerialized]
    public State state;
    // The saw's distance at the start of the level, read from the level's wood part.
    public float m_distance;
    public GameObject m_screw;
    public Transform aniKeyGetSpinner;
    [NonSerialized]
    public float m_keyPieceAppearTimer;
    // 1 at the start of the cut, 0 once the saw has gone the level's whole distance.
    [NonSerialized]
    public float m_progress;

    // Shows or hides the saw's holder.
    public bool m_isVisible
    {
        get { return m_holder.gameObject.activeSelf; }
        set { ShowSaw(value); }
    }

    // The first tap starts the saw.
    public void SetUp()
    {
        state = State.Playing;
    }

    public void SetProgress(float progress)
    {
        m_progress = progress;
    }

    private void OnDestroy()
    {
        if (I == this)
            I = null;
    }
}
