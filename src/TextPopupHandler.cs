using UnityEngine;

/// <summary>
/// GetText is private, so other code can only reach popups through the two ShowText overloads.
/// </summary>
public class TextPopupHandler : MonoBehaviour
{
    // Token: 0x0600013B RID: 315 RVA: 0x00005E0CC4 File Offset: 0x00005E0CC4
    private void Awake()
    {
    }

    // Token: 0x0600013C RID: 316 RVA: 0x00005E0D40 File Offset: 0x00005E0D40
    public TextPopup ShowText(Vector3 pos, string text, Color c, float speed)
    {
        return null;
    }

    // Token: 0x0600013D RID: 317 RVA: 0x00005E0E44 File Offset: 0x00005E0E44
    public TextPopup ShowText(string text, float speed = 1f)
    {
        return null;
    }

    // Token: 0x0600013E RID: 318 RVA: 0x00005E0DB0 File Offset: 0x00005E0DB0
    private TextPopup GetText()
    {
        return null;
    }

    /// <summary>
    /// Unity loads this array from the Inspector before Awake runs.
    /// </summary>
    public TextPopup[] m_texts;
}
