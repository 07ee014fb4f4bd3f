using UnityEngine;

/// <summary>
/// Marks game objects for the editor.
/// </summary>
public static class GameObjectEditExtensions
{
	/// <summary>
	/// Makes the object read-only in the editor's inspector. This build has no editor, so there is
	/// nothing to mark.
	/// </summary>
	public static void SetNotEditable(this GameObject gameObject)
	{
	}
}
