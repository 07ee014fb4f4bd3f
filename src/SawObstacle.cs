/*
 * A saw that falls when a part it touches is removed. CheckDrop tests 2D contact between its
 * polygon collider and the removed part's, and Drop frees X movement, turns on gravity and
 * launches it upward spinning.
 */
using UnityEngine;
using DG.Tweening;

public class SawObstacle : LCOnValidate
{
    public PolygonCollider2D m_polyCollier2D;
    public Rigidbody m_rgBody;
    public Collider[] m_colliders;


    bool m_isDropped;

    protected override bool OnValidate()
    {
        if (m_polyCollier2D == null)
            m_polyCollier2D = GetComponent<PolygonCollider2D>();
        if (m_rgBody == null)
            m_rgBody = GetComponent<Rigidbody>();
        return false;
    }

    public virtual void Drop()
    {
        this.m_rgBody.useGravity = true;
        this.m_rgBody.constraints &= ~RigidbodyConstraints.FreezePositionX;

        this.m_rgBody.AddForce(Vector3.up * 800);
        this.m_rgBody.velocity = (Vector3.up * 15f);

        this.m_rgBody.angularVelocity = new Vector3(0, 10, 0);


        m_isDropped = true;
    }

    public void ActiveColliders()
    {
        for (int i = 0; i < m_colliders.Length; i++)
        {
            m_colliders[i].enabled = true;
        }
    }

    public bool CheckDrop(ObjectPart removedPart)
    {
        // In this class only Drop sets m_isDropped, so a saw falls at most once.
        if (m_isDropped)
            return false;

        if (this.m_polyCollier2D.IsTouching(removedPart.GetComponentInChildren<PolygonCollider2D>()))
        {
            Drop();
            return true;
        }
        return false;
    }

}
