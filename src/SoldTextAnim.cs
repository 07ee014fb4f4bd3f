using System.Collections;
using UnityEngine;

/// <summary>
/// OnEnable runs on every activation, not just the first, so re-enabling a reused object runs it
/// again.
/// </summary>
public partial class SoldTextAnim : MonoBehaviour
{
    // Token: 0x06000128 RID: 296 RVA: 0x00005DE9E4 File Offset: 0x00005DE9E4
    private void OnEnable()
    {
    }

    // Token: 0x06000129 RID: 297 RVA: 0x00005DEA2C File Offset: 0x00005DEA2C
    private IEnumerator OnSold()
    {
        return null;
    }

    // Token: 0x0600012A RID: 298 RVA: 0x00005DEAC8 File Offset: 0x00005DEAC8
    public bool IsFinished()
    {
        return default(bool);
    }

    public CanvasGroup m_canvasGroup;

    public CombineEffect m_soldEffect;
}
