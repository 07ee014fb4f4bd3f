/*
 * Answers skin and laser unlock questions by pairing indices of the two condition arrays with the
 * unlock state kept in GameSettings. Index i of m_skinsCondition is taken as skin i, and likewise
 * for lasers, so the array lengths bound every list and check. CheckFreeSkins unlocks the ids that
 * GameSettings lists as free. The other methods only read that state, except NextSkin, which
 * writes SkinIndex.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourcesManager : MonoBehaviour
{
    public SkinCondition[] m_skinsCondition;
    public SkinCondition[] m_laserCondition;
    /// <summary>
    /// 免费解锁
    /// </summary>
    public void CheckFreeSkins()
    {
        // Either list may be null and is then skipped; ids that are already unlocked are left
        // alone.
        int[] skinsAD = GameSettings.FreeSkins;
        int[] laserAD = GameSettings.FreeLaser;

        if (skinsAD != null)
        {
            for (int i = 0; i < skinsAD.Length; i++)
            {
                if (!GameSettings.IsSkinUnlocked(skinsAD[i]))
                {
                    GameSettings.UnlockedSkin(skinsAD[i]);
                }
            }
        }
        if (laserAD != null)
        {
            for (int i = 0; i < laserAD.Length; i++)
            {
                if (!GameSettings.IsLaserUnlocked(laserAD[i]))
                {
                    GameSettings.UnlockedLaser(laserAD[i]);
                }
            }
        }
    }
    public void NextSkin()
    {
        int index = GameSettings.SkinIndex;
        // Searches forward from the current skin and wraps around, e.g. with 5 skins at index 3 it
        // tries 4, 0, 1, 2 and then 3. If none is unlocked, SkinIndex stays as it was.
        for (int i = 0; i < m_skinsCondition.Length; i++)
        {
            var v = (index + 1 + i) % m_skinsCondition.Length;

            if (GameSettings.IsSkinUnlocked(v))
            {
                GameSettings.SkinIndex = v;
                return;
            }
        }
    }
    public bool IsAllSkinUnlocked()
    {
        // An empty condition array checks nothing and so gives true.
        for (int i = 0; i < m_skinsCondition.Length; i++)
        {
            if (!GameSettings.IsSkinUnlocked(i))
                return false;
        }
        return true;
    }
    public bool IsAllRobotUnlocked()
    {
        for (int i = 0; i < m_laserCondition.Length; i++)
        {
            if (!GameSettings.IsLaserUnlocked(i))
                return false;
        }
        return true;
    }


    public List<int> GetLockedSkinList()
    {
        List<int> resultList = new List<int>();
        for (int i = 0; i < m_skinsCondition.Length; i++)
        {
            if (!GameSettings.IsSkinUnlocked(i))
            {
                resultList.Add(i);
            }
        }
        return resultList;

    }

    //获取已解锁的skin序号
    public List<int> GetUnlockedSkinList()
    {
        List<int> resultList = new List<int>();
        for (int i = 0; i < m_skinsCondition.Length; i++)
        {
            if (GameSettings.IsSkinUnlocked(i))
            {
                resultList.Add(i);
            }
        }
        return resultList;
    }

    public List<int> GetLockedLaserList()
    {
        List<int> resultList = new List<int>();
        for (int i = 0; i < m_laserCondition.Length; i++)
        {
            if (!GameSettings.IsLaserUnlocked(i))
            {
                resultList.Add(i);
            }
        }
        return resultList;
    }

    public string GetCharacterProgress()
    {
        List<int> resultList = new List<int>();
        for (int i = 0; i < m_laserCondition.Length; i++)
        {
            if (GameSettings.IsLaserUnlocked(i))
            {
                resultList.Add(i);
            }
        }
        // The percentage is truncated, e.g. 3 of 8 lasers is 37.5 and gives the text 37%.
        return (int)(resultList.Count * 100.0f / m_laserCondition.Length) + "%";
    }

    public List<int> GetUnlockedLaserList()
    {
        List<int> resultList = new List<int>();
        for (int i = 0; i < m_laserCondition.Length; i++)
        {
            if (GameSettings.IsLaserUnlocked(i))
            {
                resultList.Add(i);
            }
        }
        return resultList;
    }
    public Sprite GetBottleIcon(int id)
    {
        // The id indexes the laser conditions, so it must be below m_laserCondition.Length.
        return m_laserCondition[id].m_icon;
    }
    public Sprite GetCurrCharacterIcon()
    {
        return m_skinsCondition[GameSettings.SkinIndex].m_icon;
    }

    /// <summary>
    /// First locked skin, or -1 when every skin is unlocked.
    /// </summary>
    public int GetNextSawUnlock()
    {
        List<int> locked = GetLockedSkinList();
        return locked.Count > 0 ? locked[0] : -1;
    }

    public int GetNextLaserUnlock()
    {
        // The locked list is built in ascending order, so this is the lowest locked laser index,
        // or -1 when every laser is unlocked.
        List<int> locked = GetLockedLaserList();
        return locked.Count > 0 ? locked[0] : -1;
    }

    /// <summary>
    /// Start of the last ten skins: the shop adds 0-9 to it.
    /// </summary>
    public int GetSawInfinityUnlockedIndex()
    {
        return m_skinsCondition.Length - 10;
    }

    public int GetLaserInfinityUnlockedIndex()
    {
        // With 25 laser conditions this gives 15; fewer than ten conditions make it negative.
        return m_laserCondition.Length - 10;
    }
}
