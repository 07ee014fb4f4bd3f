/*
 * Turns three life icons off one at a time as lives are lost, and on the last loss asks the UI
 * pool to show the death screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeHandler : MonoBehaviour
{
    public Image m_life01;
    public Image m_life02;
    public Image m_life03;

    private void Awake()
    {
        m_life01.enabled = m_life02.enabled = m_life03.enabled = true;
    }

    public void OnLoseLife(int life)
    {
        // The count goes down: 3 hides the first icon, 2 the second, 1 the third; any other value
        // changes nothing.
        if (life == 3)
            m_life01.enabled = false;
        else if (life == 2)
            m_life02.enabled = false;
        else if (life == 1)
        {
            m_life03.enabled = false;
            LCUIPaper.UIPool.Execute(delegate (LCUIPaper s) { s.ShowDeath(new UIDeathParameter()); });
        }
    }

    public bool IsFinished(){ return false; }
}
