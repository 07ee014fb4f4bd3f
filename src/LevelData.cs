/// <summary>
/// A level prefab's own data: LevelNumber is the 1-based level it is played as.
/// </summary>
[System.Serializable]
public class LevelData
{
    public int LevelNumber;
}
