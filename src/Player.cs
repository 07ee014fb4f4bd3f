using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Hides the player; killer is the obstacle that touched it.
    /// </summary>
    public void Die(GameObject killer)
    {
        gameObject.SetActive(false);
    }
}
