using UnityEngine;

/// <summary>
/// ExecuteInEditMode also runs Update in the editor, so whatever it does changes scene objects
/// while you are editing.
/// </summary>
[ExecuteInEditMode]
public class TestCam : MonoBehaviour
{
    // Token: 0x06000131 RID: 305 RVA: 0x00005DF8E8 File Offset: 0x00005DF8E8
    private void Update()
    {
    }

    // Token: 0x06000132 RID: 306 RVA: 0x00005DF9B8 File Offset: 0x00005DF9B8
    private void OnDrawGizmos()
    {
    }

    // Token: 0x04000152 RID: 338
    public Transform m_targetLookAtMarker;

    // Token: 0x04000153 RID: 339
    public Transform m_obj;
}
