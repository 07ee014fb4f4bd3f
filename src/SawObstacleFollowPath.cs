/*
 * A saw that trails the player's distance along an ObjectPart line. The first frame snaps to that
 * point, and later frames SmoothDamp toward it.
 */
using UnityEngine;


public class SawObstacleFollowPath : SawObstacle
{
    public ObjectPart m_path;
    public float m_speed;

    public bool m_dontRot;

    float m_distance;
    Vector3 m_desiredPos;
    Vector3 m_vel;

    bool m_firstRun = true;

    public void Update()
    {
        if (m_path != null)
        {
            // The smooth time is a fifth of the player distance, e.g. 10 gives 2 seconds, so the
            // lag grows as the player advances.
            var v = Managers.Player.PlayerDistance * 0.2f;
            if (m_firstRun)
            {
                this.m_polyCollier2D.transform.position = this.m_path.GetWorldPos(Managers.Player.PlayerDistance);
                m_firstRun = false;
            }
            else
                this.m_polyCollier2D.transform.position =
                    Vector3.SmoothDamp(this.m_polyCollier2D.transform.position,
                    this.m_path.GetWorldPos(Managers.Player.PlayerDistance), ref m_vel, v);
        }
    }

    public override void Drop()
    {
    }
}
