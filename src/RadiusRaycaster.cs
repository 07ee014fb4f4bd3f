using UnityEngine;

/// <summary>
/// The raycaster of a page's canvas (UIPage.m_raycaster).
/// </summary>
public class RadiusRaycaster : MonoBehaviour
{
}
