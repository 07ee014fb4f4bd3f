using System;

/// <summary>
/// A location an effect moves from or to (EffectHelper.m_from, m_to).
/// </summary>
[Serializable]
public class loc
{
}
