/*
 * Shows one of three fixed instruction texts (cut, screw or spray) through an LCMovOnEnable
 * helper, and SetOut hides it. Each Show method resets the helper's m_isShowed flag and then turns
 * its object off and on again.
 */
using UnityEngine;
using TMPro;

public class UITipHandler : MonoBehaviour
{
    private const string HOLD_TO_CUT_TEXT = "HOLD TO CUT!";
    private const string HOLD_TO_SCREW_TEXT = "HOLD TO SCREW!";
    private const string DRAG_TO_PAINT_TEXT = "DRAG LEFT TO SPRAY!";
    public TMP_Text m_tipText;
    public LCMovOnEnable m_movHelper;

    private void Awake()
    {
        m_movHelper.m_isShowed = false;
        m_movHelper.gameObject.SetActive(false);
    }

    public void ShowCutTip()
    {
        m_tipText.text = HOLD_TO_CUT_TEXT;
        m_movHelper.m_isShowed = false;
        // Turning the object off and then on makes Unity run its disable and enable callbacks, so
        // the helper restarts even when the tip is already visible.
        m_movHelper.gameObject.SetActive(false);
        m_movHelper.gameObject.SetActive(true);
    }

    public void ShowScrewTip()
    {
        m_tipText.text = HOLD_TO_SCREW_TEXT;
        m_movHelper.m_isShowed = false;
        m_movHelper.gameObject.SetActive(false);
        m_movHelper.gameObject.SetActive(true);
    }

    public void ShowSprayTip()
    {
        m_tipText.text = DRAG_TO_PAINT_TEXT;
        m_movHelper.m_isShowed = false;
        m_movHelper.gameObject.SetActive(false);
        m_movHelper.gameObject.SetActive(true);
    }

    public void SetOut()
    {
        m_movHelper.m_isShowed = false;
        m_movHelper.gameObject.SetActive(false);
    }
}
