/*
 * Moves this object along a PathCreator path at speed units per second, easing toward each frame's
 * path point with SmoothDamp over 0.3 seconds.
 */
using PathCreation;
using UnityEngine;


public class ObstaclePathFollower : MonoBehaviour
{

    public PathCreator pathCreator;
    public EndOfPathInstruction endOfPathInstruction;
    public float speed = 5;
    float distanceTravelled;

    Vector3 m_desiredPos;

    Vector3 m_vel;

    bool m_firstRun = false;

    public bool m_dontRot = false;

    void Update()
    {
        if (pathCreator != null)
        {
            // The modulo wraps travel by the path length, e.g. at length 20, a distance of 19 plus
            // 2 becomes 1.
            distanceTravelled = (distanceTravelled + speed * Time.deltaTime) % pathCreator.path.length;

            Vector3 pathPosition = pathCreator.path.GetPointAtDistance(distanceTravelled, endOfPathInstruction);

            if (m_firstRun)
                transform.position = pathPosition;
            else
                transform.position = Vector3.SmoothDamp(transform.position, pathPosition, ref m_vel, 0.3f);

        }
    }
}
