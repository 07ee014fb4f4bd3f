/*
 * Calls Die on the Player found on the entering collider's parent, passing this object's parent.
 */
using UnityEngine;

public class ObstacleCollider : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        var player = other.gameObject.transform.parent.GetComponent<Player>();

        player.Die(gameObject.transform.parent.gameObject);

    }
}
