/// <summary>
/// The player's walk on the loaded level (LoadLevel.CurrLevel).
/// </summary>
public class PlayerManager
{
    /// <summary>
    /// How far the player has gone along the level's current part; LevelEntity.GetSawPos advances
    /// it at the player's speed.
    /// </summary>
    public float PlayerDistance
    {
        get { return LoadLevel.CurrLevel.GetCurrentPart().m_distancePassed; }
    }

    /// <summary>
    /// Starts the walk: the level finds its starting part and total distance.
    /// </summary>
    public void SetUp()
    {
        LoadLevel.CurrLevel.SetUp();
    }
}
