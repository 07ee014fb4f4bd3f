using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// m_contidion is private and has no SerializeField, so Unity never saves it. It is null after
/// every load until SetCondition is called, so calls that depend on it have to wait until then.
/// </summary>
public class SkinNode : MonoBehaviour
{
    // Token: 0x06000121 RID: 289 RVA: 0x00005DE7B4 File Offset: 0x00005DE7B4
    public void SetCondition(SkinCondition c)
    {
    }

    // Token: 0x06000122 RID: 290 RVA: 0x00005DE9A4 File Offset: 0x00005DE9A4
    public void SetNewUnlocked()
    {
    }

    // Token: 0x06000123 RID: 291 RVA: 0x00005DE9C4 File Offset: 0x00005DE9C4
    public SkinCondition GetCondition()
    {
        return null;
    }

    // Token: 0x06000124 RID: 292 RVA: 0x00005DE90C File Offset: 0x00005DE90C
    public bool IsUsing()
    {
        return default(bool);
    }

    // Token: 0x06000125 RID: 293 RVA: 0x00005DE874 File Offset: 0x00005DE874
    public bool IsUnlocked()
    {
        return default(bool);
    }

    // Token: 0x06000126 RID: 294 RVA: 0x00005DE9CC File Offset: 0x00005DE9CC
    public void UpdateCondition()
    {
    }

    /// <summary>
    /// Shows the tick when this node is the selected skin, hides it otherwise.
    /// </summary>
    public void UpdateStatus(bool selected)
    {
        m_tickIcon.SetActive(selected);
    }

    public void ShowBounce()
    {
        StartCoroutine(OnBounce());
    }

    // The node pops to 1.2 times its size and shrinks back to 1 over 0.2 s.
    private IEnumerator OnBounce()
    {
        for (float t = 0f; t < 0.2f; t += Time.deltaTime)
        {
            transform.localScale = Vector3.one * (1.2f - t);
            yield return null;
        }
        transform.localScale = Vector3.one;
    }

    // Token: 0x04000141 RID: 321
    public int m_id;

    // Token: 0x04000142 RID: 322
    public Image m_icon;

    // Token: 0x04000143 RID: 323
    public GameObject m_tickIcon;

    // Token: 0x04000144 RID: 324
    private SkinCondition m_contidion;

    // Token: 0x04000145 RID: 325
    public GameObject m_newUnlockedText;

    // Token: 0x04000146 RID: 326
    public bool m_isSaw;
}
