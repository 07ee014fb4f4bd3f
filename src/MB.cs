using UnityEngine;

/// <summary>
/// The component that sends a message to a page (UIPage.OnMessageReceiver).
/// </summary>
public class MB : MonoBehaviour
{
}
