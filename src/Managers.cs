/// <summary>
/// Static access to the game's managers that are not scene objects.
/// </summary>
public static class Managers
{
    public static PlayerManager Player { get; } = new PlayerManager();
}
