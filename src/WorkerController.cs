/*
 * Tilts this transform away from its rest rotation toward a target's offset, easing each frame.
 * OnEnable and OnDisable set a separate control transform's z rotation to 15 or 0.
 */
using System;
using UnityEngine;

public class WorkerController : MonoBehaviour
{
    public Transform m_rootTM;
    public Transform m_targetTM;
    public Transform m_midTM;
    public Transform m_rotControl;
    Vector3 m_orgRot;

    Vector3 m_oldPos;
    Vector3 m_rotVel;
    Vector3 vvvv;

    private void Awake()
    {
        m_orgRot = transform.localEulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // The offset to the target is subtracted from m_oldPos, its x and z are swapped and the
        // result is normalized, then scaled to 25°. For example, with m_oldPos at zero and the
        // target 2 units along +X, the result is (0, 0, -1), a -25° z tilt.
        Vector3 rotDesired = (m_oldPos - (m_targetTM.position - transform.position));
        rotDesired = new Vector3(rotDesired.z, rotDesired.y, rotDesired.x);
        rotDesired.Normalize();

        transform.localEulerAngles = Vector3.SmoothDamp(transform.localEulerAngles, m_orgRot + rotDesired * 25, ref m_rotVel, 0.1f);
    }


    private void OnEnable()
    {
        m_rotControl.localEulerAngles = new Vector3(0, 0, 15);
    }

    private void OnDisable()
    {
        m_rotControl.localEulerAngles = new Vector3(0, 0, 0);
    }
}
