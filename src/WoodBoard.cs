/*
 * Holds a board at its spawn point and eases it toward a target each frame. MovOut moves that
 * target 7 units along -X. In the editor, Reset makes the required WoodObject build its part list.
 */
using UnityEngine;

[RequireComponent(typeof(WoodObject))]
public class WoodBoard : MonoBehaviour
{
    private Vector3 m_orgPos;
    private Vector3 m_desiredPos;
    private Vector3 m_vel;

    private void Awake()
    {
        m_orgPos = transform.position;
        m_desiredPos = m_orgPos;
    }

    private void Update()
    {
        // The board rests at its spawn point until MovOut sets a target.
        transform.position = Vector3.SmoothDamp(transform.position, m_desiredPos, ref m_vel, 0.25f);
    }

    public void MovOut()
    {
        // For example, a board spawned at (2, 0, 5) slides toward (-5, 0, 5) over about 0.25 s of
        // smoothing.
        m_desiredPos = m_orgPos - new Vector3(7, 0, 0);
    }

    private void Reset()
    {
        SetUpEditor();
    }

    private void SetUpEditor()
    {
        WoodObject o = gameObject.GetComponent<WoodObject>();
        if (o != null)
            o.SetUp();
    }
}
