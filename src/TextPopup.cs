using TMPro;
using UnityEngine;

/// <summary>
/// RequireComponent adds a CanvasGroup when this component is added and blocks removing it while
/// this component is attached. OnValidate runs in the editor on load and after every Inspector
/// change.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public partial class TextPopup : MonoBehaviour
{
    // Token: 0x06000134 RID: 308 RVA: 0x00005E05C4 File Offset: 0x00005E05C4
    private void OnValidate()
    {
    }

    // Token: 0x06000135 RID: 309 RVA: 0x00005E06C0 File Offset: 0x00005E06C0
    private void Update()
    {
    }

    // Token: 0x06000136 RID: 310 RVA: 0x00005E0858 File Offset: 0x00005E0858
    public void ShowText(Vector3 pos, string text, Color c, float speed, float delay = -1f)
    {
    }

    // Token: 0x06000137 RID: 311 RVA: 0x00005E096C File Offset: 0x00005E096C
    private System.Collections.IEnumerator OnShow(float delay)
    {
        return null;
    }

    // Token: 0x06000138 RID: 312 RVA: 0x00005E0A18 File Offset: 0x00005E0A18
    public void ShowText(string text, Color c, float speed, float delay = -1f)
    {
    }

    // Token: 0x06000139 RID: 313 RVA: 0x00005E0A70 File Offset: 0x00005E0A70
    public void ShowText(string text, float speed)
    {
    }

    /// <summary>
    /// RequireComponent only makes sure the component exists; this reference is not filled in
    /// automatically.
    /// </summary>
    public CanvasGroup m_canvasGroup;

    public TMP_Text m_text;

    private float m_stateTimer;

    private float m_delayTimer;
}
