/// <summary>
/// Static access to the game's managers that are not scene objects.
/// </summary>
public static class Managers
{
    private static PlayerManager _player = new PlayerManager();

    public static PlayerManager Player { get { return _player; } }
}
