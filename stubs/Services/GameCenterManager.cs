// Stand-in of the Game Center service's manager: records the leaderboards it was asked to show.
using System.Collections.Generic;
using UnityEngine;

public class GameCenterManager : MonoBehaviour
{
    public static GameCenterManager I;

    // Argument of every ShowLeaderboardUI call, in order.
    public List<int> ShownLeaderboards = new List<int>();

    void Awake()
    {
        I = this;
    }

    void OnDestroy()
    {
        if (I == this) I = null;
    }

    public void ShowLeaderboardUI(int leaderboard)
    {
        ShownLeaderboards.Add(leaderboard);
    }
}
