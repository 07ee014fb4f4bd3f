using UnityEngine;

/// <summary>
/// The wood material the player has chosen and its tint (default: none).
/// </summary>
public static class CouchManager
{
	public static Material current_wood;

	public static Color wood_color;
}
