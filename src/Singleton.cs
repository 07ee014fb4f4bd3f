using UnityEngine;

/// <summary>
/// Base of a component meant to exist once in a scene (FadeOutScreen).
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
}
