// Stand-in of the ads service's manager: records the interstitials it was asked to show.
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public static AdManager I;

    // Number of ShowInter calls on this manager.
    public int ShowInterCount;

    void Awake()
    {
        I = this;
    }

    void OnDestroy()
    {
        if (I == this) I = null;
    }

    public void ShowInter()
    {
        ShowInterCount++;
    }
}
