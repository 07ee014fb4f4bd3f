// Stand-in of the Game Center achievements manager: records the achievements it was asked to check.
using System.Collections.Generic;
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
    public static AchievementManager I;

    // Argument of every CheckAchievement call, in order.
    public List<string> CheckedAchievements = new List<string>();

    void Awake()
    {
        I = this;
    }

    void OnDestroy()
    {
        if (I == this) I = null;
    }

    public void CheckAchievement(string id)
    {
        CheckedAchievements.Add(id);
    }
}
