using System.Collections;
using UnityEngine;

/// <summary>
/// SPEED and MIN_SCALE are const, so their values are compiled into every caller; changing them
/// only takes effect once callers are rebuilt. m_drill is hidden in the Inspector but stays public,
/// so Unity still saves it. The private flags and timers are not saved and start at false or zero
/// on load. OnShowScrew is an iterator, so its body runs only when it is passed to StartCoroutine.
/// </summary>
public partial class ScrewEntity : MonoBehaviour
{
    /// <summary>
    /// Unity stores this enum in m_objDir as its integer value (Forward 0 to Right 3). Reordering
    /// or inserting members silently changes the direction of objects already saved.
    /// </summary>
    public enum ObjDir
    {
        // Token: 0x040007F8 RID: 2040
        Forward,
        // Token: 0x040007F9 RID: 2041
        BackForward,
        // Token: 0x040007FA RID: 2042
        Left,
        // Token: 0x040007FB RID: 2043
        Right
    }

    // Token: 0x06000107 RID: 263 RVA: 0x00005DB45C File Offset: 0x00005DB45C
    private void Update()
    {
    }

    // Token: 0x06000108 RID: 264 RVA: 0x00005DB49C File Offset: 0x00005DB49C
    public void ShowScrew()
    {
    }

    // Token: 0x06000109 RID: 265 RVA: 0x00005DB5F0 File Offset: 0x00005DB5F0
    private IEnumerator OnShowScrew()
    {
        return null;
    }

    // Token: 0x0600010A RID: 266 RVA: 0x00005DB68C File Offset: 0x00005DB68C
    public void SetDriller(ScrewDriller driller)
    {
    }

    // Token: 0x0600010B RID: 267 RVA: 0x00005DB82C File Offset: 0x00005DB82C
    public void Lose()
    {
    }

    // Token: 0x0600010C RID: 268 RVA: 0x00005DB888 File Offset: 0x00005DB888
    public bool IsReady()
    {
        return default(bool);
    }

    // Token: 0x0600010D RID: 269 RVA: 0x00005DB8E0 File Offset: 0x00005DB8E0
    public bool IsFinished()
    {
        return default(bool);
    }

    // Token: 0x0600010E RID: 270 RVA: 0x00005DB8E8 File Offset: 0x00005DB8E8
    public bool OnScrew()
    {
        return default(bool);
    }

    // Token: 0x0600010F RID: 271 RVA: 0x00005DBFE0 File Offset: 0x00005DBFE0
    public bool IsGood()
    {
        return default(bool);
    }

    // Token: 0x06000110 RID: 272 RVA: 0x00005DBC0C File Offset: 0x00005DBC0C
    public float GetTimeSinceScrewOver()
    {
        return default(float);
    }

    // Token: 0x06000111 RID: 273 RVA: 0x00005DC014 File Offset: 0x00005DC014
    public void ScrewEnd(bool success)
    {
    }

    // Token: 0x06000112 RID: 274 RVA: 0x00005DC258 File Offset: 0x00005DC258
    public void ScrewStop()
    {
    }

    // Token: 0x06000113 RID: 275 RVA: 0x00005DC2A4 File Offset: 0x00005DC2A4
    public float GetScrewForText()
    {
        return default(float);
    }

    // Token: 0x06000114 RID: 276 RVA: 0x00005DBEC0 File Offset: 0x00005DBEC0
    public void Red()
    {
    }

    // Token: 0x06000115 RID: 277 RVA: 0x00005DBF50 File Offset: 0x00005DBF50
    public void Green()
    {
    }

    // Token: 0x0400011D RID: 285
    public const float SPEED = 2.75f;

    // Token: 0x0400011E RID: 286
    public const float MIN_SCALE = 0.075f;

    // Token: 0x0400011F RID: 287
    public Transform m_holder;

    // Token: 0x04000120 RID: 288
    public Transform m_controlTM;

    // Token: 0x04000121 RID: 289
    public Transform m_headMarker;

    // Token: 0x04000122 RID: 290
    public Transform m_head;

    // Token: 0x04000123 RID: 291
    public Transform m_cameraMarker;

    // Token: 0x04000124 RID: 292
    [HideInInspector]
    public Transform m_drill;

    // Token: 0x04000125 RID: 293
    public CombineEffect m_drillingEffect;

    // Token: 0x04000126 RID: 294
    public CombineEffect m_overEffect;

    // Token: 0x04000127 RID: 295
    public CombineEffect m_finishedEffect;

    // Token: 0x04000128 RID: 296
    private bool m_screwed;

    // Token: 0x04000129 RID: 297
    private bool m_isFinished;

    // Token: 0x0400012A RID: 298
    public Collider[] m_colliders;

    // Token: 0x0400012B RID: 299
    public FinalObjectPart m_object;

    // Token: 0x0400012C RID: 300
    public MeshRenderer[] m_meshRenderers;

    // Token: 0x0400012D RID: 301
    public ObjDir m_objDir;

    // Token: 0x0400012E RID: 302
    private Vector3 m_offsetPosCheat;

    // Token: 0x0400012F RID: 303
    private Vector3 m_offsetRotCheat;

    // Token: 0x04000130 RID: 304
    private float m_timeSinceScrewOver;

    // Token: 0x04000131 RID: 305
    private bool m_isOver;
}
