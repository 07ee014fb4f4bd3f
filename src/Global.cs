using System;
using UnityEngine;

/// <summary>
/// Static helpers shared by the game's components.
/// </summary>
public static class Global
{
	public static float Clamp(float value, float min, float max)
	{
		return Mathf.Clamp(value, min, max);
	}

	public static bool Compare(string a, string b)
	{
		return string.Equals(a, b);
	}

	public static void DestroyGO(GameObject go)
	{
		UnityEngine.Object.Destroy(go);
	}

	public static T[] FindObjectsOfType<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectsOfType<T>();
	}

	/// <summary>
	/// True once the count has reached zero (0 or below), e.g. -0.5 gives true and 0.5 false.
	/// </summary>
	public static bool IsCountToZero(float count)
	{
		return count <= 0f;
	}

	/// <summary>
	/// Rounds to the given number of decimals; a midpoint goes away from zero when awayFromZero is
	/// true, else to the even digit.
	/// </summary>
	public static float Round(float value, int decimals, bool awayFromZero)
	{
		return (float)Math.Round(value, decimals, awayFromZero ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven);
	}
}
