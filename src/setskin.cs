/// <summary>
/// The skin type the level is shown with. Types from 5 up dress the environment and leave the
/// wood's material alone.
/// </summary>
public static class setskin
{
	public static int currentType;

	public static bool IsEnvSkin()
	{
		return currentType >= 5;
	}
}
