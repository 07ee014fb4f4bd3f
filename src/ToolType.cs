/// <summary>
/// The cutting tool the player has chosen.
/// </summary>
public enum ToolType
{
	Saw,
	Clip
}
