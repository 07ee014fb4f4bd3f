using UnityEngine;

/// <summary>
/// m_orgPos is private and not saved, so it is Vector3.zero until it is set at runtime.
/// </summary>
public class StickManMov : MonoBehaviour
{
    // Token: 0x0600012E RID: 302 RVA: 0x00005DF0E0 File Offset: 0x00005DF0E0
    private void Awake()
    {
    }

    // Token: 0x0600012F RID: 303 RVA: 0x00005DF1D0 File Offset: 0x00005DF1D0
    private void Update()
    {
    }

    // Token: 0x04000151 RID: 337
    private Vector3 m_orgPos;
}
