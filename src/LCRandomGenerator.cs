/// <summary>
/// Random numbers for the game.
/// </summary>
public static class LCRandomGenerator
{
	/// <summary>
	/// An int from min up to, but not including, max.
	/// </summary>
	public static int Random(int min, int max)
	{
		return UnityEngine.Random.Range(min, max);
	}
}
