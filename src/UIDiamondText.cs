using UnityEngine;

/// <summary>
/// The diamond counter of the level screen.
/// </summary>
public class UIDiamondText : MonoBehaviour
{
}
