/// <summary>
/// Small general functions on names.
/// </summary>
public static class GF
{
	/// <summary>
	/// The name without the " (Clone)" mark that Instantiate adds, e.g. "Coin (Clone)" gives "Coin".
	/// </summary>
	public static string Short(string name)
	{
		return name.Replace("(Clone)", string.Empty).Trim();
	}
}
