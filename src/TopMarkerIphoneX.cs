using UnityEngine;

/// <summary>
/// IsIphoneX is static, so other classes can call it without finding this marker.
/// </summary>
public class TopMarkerIphoneX : MonoBehaviour
{
    // Token: 0x06000140 RID: 320 RVA: 0x00005E0E84 File Offset: 0x00005E0E84
    private void Start()
    {
    }

    // Token: 0x06000141 RID: 321 RVA: 0x00005E0EC0 File Offset: 0x00005E0EC0
    public static bool IsIphoneX()
    {
        return default(bool);
    }

    public float m_offset;
}
