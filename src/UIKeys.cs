using UnityEngine;

/// <summary>
/// The key counter of the level screen.
/// </summary>
public class UIKeys : MonoBehaviour
{
}
