// Stand-in of the tween package (LeanTween-style helper in the global namespace): only what UISkins
// calls. A tween moves a transform's position from FromPosition to EndPosition over its duration,
// after its delay; a hidden runner behaviour, made on first use, advances the tweens each frame.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    easeOutQuad
}

public class TweenData
{
    public Vector3 FromPosition { get; set; }
    public Vector3 EndPosition { get; set; }

    internal Transform m_transform;
    internal float m_delay;
    internal float m_duration;
    internal float m_time;
}

public static class TweenController
{
    private static TweenRunner s_runner;

    public static TweenData AddTransformPositionEvent(Transform transform, Vector3 from, Vector3 to, float delay, float duration, LeanTweenType type)
    {
        if (s_runner == null)
        {
            s_runner = new GameObject("TweenController").AddComponent<TweenRunner>();
        }
        TweenData data = new TweenData { FromPosition = from, EndPosition = to, m_transform = transform, m_delay = delay, m_duration = duration };
        s_runner.m_tweens.Add(data);
        return data;
    }
}

internal class TweenRunner : MonoBehaviour
{
    internal readonly List<TweenData> m_tweens = new List<TweenData>();

    private void Update()
    {
        foreach (TweenData d in m_tweens.ToArray())
        {
            if (d.m_transform == null)
            {
                m_tweens.Remove(d);
                continue;
            }
            d.m_time += Time.deltaTime;
            if (d.m_time < d.m_delay)
            {
                continue;
            }
            float t = d.m_duration > 0f ? Mathf.Clamp01((d.m_time - d.m_delay) / d.m_duration) : 1f;
            // easeOutQuad, the only ease the callers use
            d.m_transform.position = Vector3.Lerp(d.FromPosition, d.EndPosition, 1f - (1f - t) * (1f - t));
            if (t >= 1f)
            {
                m_tweens.Remove(d);
            }
        }
    }
}
