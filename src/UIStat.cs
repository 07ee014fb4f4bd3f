using UnityEngine;

/// <summary>
/// One stat line of the level stats (LevelStats.m_statNodes).
/// </summary>
public class UIStat : MonoBehaviour
{
}
