using UnityEngine;

/// <summary>
/// m_currScrew, m_speedFactor and m_isStopping are private and not serialized, so they start as
/// null, 0 and false each time this object loads.
/// </summary>
public class ScrewDriller : MonoBehaviour
{
    // Token: 0x06000101 RID: 257 RVA: 0x00005DB090 File Offset: 0x00005DB090
    private void Awake()
    {
    }

    // Token: 0x06000102 RID: 258 RVA: 0x00005DB0D4 File Offset: 0x00005DB0D4
    private void Update()
    {
    }

    // Token: 0x06000103 RID: 259 RVA: 0x00005DB38C File Offset: 0x00005DB38C
    public void SetCurrScrew(ScrewEntity screw, bool isStopping = false)
    {
    }

    // Token: 0x06000104 RID: 260 RVA: 0x00005DB39C File Offset: 0x00005DB39C
    public void Lose()
    {
    }

    // Token: 0x06000105 RID: 261 RVA: 0x00005DB408 File Offset: 0x00005DB408
    public void Win(Transform holder)
    {
    }

    /// <summary>
    /// Puts the driller at pos with its screw down; on a ramp it slides down under gravity.
    /// </summary>
    public void Setup(Vector3 pos, bool inRamp)
    {
        transform.position = pos;
        m_rgBody.useGravity = inRamp;
        m_screwDown.gameObject.SetActive(true);
    }

    // Token: 0x04000117 RID: 279
    public Rigidbody m_rgBody;

    // Token: 0x04000118 RID: 280
    public Transform m_holder;

    // Token: 0x04000119 RID: 281
    public Collider m_collider;

    // Token: 0x0400011A RID: 282
    private ScrewEntity m_currScrew;

    // Token: 0x0400011B RID: 283
    private float m_speedFactor;

    // Token: 0x0400011C RID: 284
    private bool m_isStopping;

    public Transform m_screwDown;
}
