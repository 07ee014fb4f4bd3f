/*
 * Tracks a saw's progress along a chain of path parts in one level and gives its world position
 * each frame. SetUp must run first. It finds the wood, the final object and the obstacles below
 * this object, and it fixes the starting part and the total distance. GetSawPos then walks the
 * parts in ID order and moves to the next ID when one is used up. RemovedPart shortens the total,
 * and Win or Lose hide the active pieces.
 */
using System;
using System.Collections.Generic;
using PathCreation;
using UnityEngine;

public class LevelEntity : MonoBehaviour
{
    #region VARIABLE
    private ObjectPart m_currPart;
    private ObjectPart m_prevPart;

    /// <summary>
    /// Filled by SetUp at runtime and never saved with the prefab.
    /// </summary>
    [NonSerialized,HideInInspector] public WoodObject m_woodObj;
    [NonSerialized,HideInInspector] public FinalObject m_finalObj;
    [NonSerialized,HideInInspector] public WoodBoard m_woodBoard;

    [NonSerialized,HideInInspector]
    public List<SawObstacle> m_obstacles;

    public LevelData m_levelData;

    public WoodPart Woodpart;
    public ObjectPart[] ListOfParts;
    public Transform[] m_diamondPlacementList;
    public Transform m_finishedCamPoint;
    public bool m_hasKey;
    public Key m_keyPrefab;
    public Transform m_keyPos;
    // The distance the saw has to go for the level to be won.
    public float m_minProgressDistance;

    // The level number of this prefab's data.
    public int Level
    {
        get { return m_levelData.LevelNumber; }
    }

    /// <summary>
    /// Total length used for progress ratios; set in SetUp and reduced by RemovedPart.
    /// </summary>
    private float m_totalDistance;
    /// <summary>
    /// The z coordinate of the first part's start point, added both to the total and to
    /// GetDisPercentage's numerator.
    /// </summary>
    private float m_distancePass;
    #endregion
    
    #region FUNCTION
    public void SetUp()
    {
        // The wood and final objects are on this object or under it, and so are its obstacles.
        m_woodObj = GetComponentInChildren<WoodObject>();
        m_finalObj = GetComponentInChildren<FinalObject>();
        m_obstacles = new List<SawObstacle>(GetComponentsInChildren<SawObstacle>());

        // The wood's path sits under the GameObject holding the starting ObjectPart, so that part
        // becomes current.
        m_currPart = m_woodObj.path.gameObject.transform.parent.GetComponent< ObjectPart>();
        
        m_distancePass = m_currPart.m_pathCreator.path.GetPointAtDistance(0).z;
        
        Vector3 lastPos = m_finalObj.m_pathCreator.transform.GetChild(0).transform.position;
        // Example: a start z of 2 and a closest distance of 48 to the final path's first child
        // give a total of 50.
        m_totalDistance = m_finalObj.m_pathCreator.path.GetClosestDistanceAlongPath(lastPos)+ m_distancePass;
    }

    public Vector3 GetSawPos(float dis, bool updateLine)
    {
        // Once the current part is used up, it becomes the previous part and lookup moves to the
        // ID after the current part's.
        if (m_currPart.m_distancePassed >= m_currPart.m_pathCreator.path.length)
        {
            m_prevPart = m_currPart;
            
            int idNext = m_currPart.GetIDFromName();
            idNext += 1;

            m_currPart = GetPartByID(idNext);
        }

        // The point is sampled before this frame's advance, so the returned position trails the
        // stored distance by one step. Loop wraps distances past the end back to the start.
        Vector3 pos = m_currPart.m_pathCreator.path.GetPointAtDistance(m_currPart.m_distancePassed, EndOfPathInstruction.Loop);
        Quaternion rot = m_currPart.m_pathCreator.path.GetRotationAtDistance(m_currPart.m_distancePassed);

        // Distance grows by speed times frame time, so movement does not depend on frame rate.
        m_currPart.m_distancePassed = m_currPart.m_distancePassed + Time.deltaTime * PlayerController.pInstane.playerSpeed;
        
        // Progress uses the caller's distance, not the part's, divided by the current total.
        PlayerController.pInstane.RecordPercentage(dis/m_totalDistance);
        
        
        if (updateLine)
            PlayerController.pInstane.UpdatePath();
        
        // Rotating the saw's local offset by the path rotation keeps the blade at the same offset
        // from the path as the path turns.
        return pos + rot * PlayerController.pInstane.m_sawGo.transform.localPosition;
    }

    public WoodObject GetWoodObj()
    {
        return m_woodObj;
    }

    public ObjectPart GetCurrentPart()
    {
        return m_currPart;
    }

    public ObjectPart GetPrevPart()
    {
        return m_prevPart;
    }

    public void RemovedPart(ObjectPart p)
    {
        if (p == null) return;

        // The total drops before the part is destroyed, so later percentages measure against the
        // parts that remain.
        m_totalDistance -= p.GetTotalDistance();
        
        // Clearing the reference stops Win, Lose and GetNextPart from reaching a destroyed part.
        if (m_prevPart != null && p == m_prevPart) m_prevPart = null;
        if (m_obstacles.Contains(p.m_sawObs))
        {
            m_obstacles.Remove(p.m_sawObs);
        }
        
        Destroy(p.gameObject);
    }

    public float GetDisPercentage(float extra)
    {
        // With m_distancePass at 2 and a total of 50, an extra of 23 gives 25 / 50 = 0.5.
        return (m_distancePass + extra) / m_totalDistance;
    }
    
    /// <summary>
    /// Win and Lose run the same steps. They hide the current part's parent, and they hide the
    /// previous part's parent only when it is the object holding the wood's path. Then they hide
    /// the wood and final objects.
    /// </summary>
    public void Win()
    {
        m_currPart.transform.parent.gameObject.SetActive(false);
        
        if (m_prevPart != null && m_prevPart.transform.parent.gameObject == m_woodObj.path.gameObject.transform.parent.gameObject)
        {
            m_prevPart.transform.parent.gameObject.SetActive(false);
        }

        m_woodObj.gameObject.SetActive(false);
        m_finalObj.gameObject.SetActive(false);
        
        
    }

    public void Lose()
    {
        
        m_currPart.transform.parent.gameObject.SetActive(false);
        
        if (m_prevPart != null && m_prevPart.transform.parent.gameObject == m_woodObj.path.gameObject.transform.parent.gameObject)
        {
            m_prevPart.transform.parent.gameObject.SetActive(false);
        }

        m_woodObj.gameObject.SetActive(false);
        m_finalObj.gameObject.SetActive(false);
        

    }

    public bool GetNextPart()
    {
        if (m_prevPart == null) return false;
        
        int idc = GetIDFromName();
        int idp = m_prevPart.GetIDFromName();


        // True only when the previous part's ID is exactly one above the ID in this object's name;
        // with no previous part the result is false.
        return (idc + 1 == idp);
    }

    public ObjectPart GetPartByID(int id)
    {
        // Each child of this transform must have at least one child; entries whose first child
        // holds no ObjectPart are passed over.
        Transform t = m_woodObj.path.gameObject.transform.parent.parent;

        // Parts are gathered from the parent of the starting part's object, so IDs are matched
        // across all its sibling entries.
        ObjectPart[] parts = new ObjectPart[t.childCount];
        for (int i = 0; i < t.childCount; i++)
        {
            parts[i] = t.GetChild(i).GetChild(0).GetComponent<ObjectPart>();
        }

        for (int i = 0; i < parts.Length; i++)
        {
            // The first matching child wins; with no match the result is null.
            if (parts[i] != null && parts[i].GetIDFromName() == id)
            {
                return parts[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Price keyed by the ID in this object's name. Listed IDs have set prices, so 13 gives 50, and
    /// any other ID, including -1, gives 15.
    /// </summary>
    public int GetDrillCost()
    {
        int id = GetIDFromName();
        if (id == 2) return 30;
        if (id == 9) return 40;
        if (id == 13) return 50;
        if (id == 18) return 60; 
        if (id == 23) return 70;
        if (id == 28) return 80;
        if (id == 33) return 90;
        if (id == 38) return 100;
        if (id == 44) return 110;
        if (id == 49) return 120; 
        if (id == 56) return 130; 
        if (id == 63) return 140; 
        if (id == 73) return 180; 
        else return 15;
    }
    
    /// <summary>
    /// Same keys as GetDrillCost, so 13 gives 60 and any unlisted ID gives 20.
    /// </summary>
    public int GetSawCost()
    {
        int id = GetIDFromName();
        if (id == 2) return 40;
        if (id == 9) return 50;
        if (id == 13) return 60;
        if (id == 18) return 70; 
        if (id == 23) return 80;
        if (id == 28) return 90;
        if (id == 33) return 100;
        if (id == 38) return 110;
        if (id == 44) return 120;
        if (id == 49) return 130; 
        if (id == 56) return 140; 
        if (id == 63) return 150; 
        if (id == 73) return 200; 
        else return 20;
    }

    /// <summary>
    /// Same keys again, so 13 gives 70 and any unlisted ID gives 25.
    /// </summary>
    public int GetPaintCost()
    {
        int id = GetIDFromName();
        if (id == 2) return 50;
        if (id == 9) return 60;
        if (id == 13) return 70;
        if (id == 18) return 80; 
        if (id == 23) return 90;
        if (id == 28) return 100;
        if (id == 33) return 110;
        if (id == 38) return 120;
        if (id == 44) return 130;
        if (id == 49) return 140; 
        if (id == 56) return 150; 
        if (id == 63) return 160;
        if (id == 73) return 220;
        else return 25;
    }

    public int GetIDFromName()
    {
        // The name without the clone mark needs exactly one underscore, as in "Level_12" or
        // "Level_12(Clone)", which give 12.
        String[] t = GF.Short(this.gameObject.name).Split('_');
        if (t.Length == 2)
        {
            // int.Parse throws a FormatException when the piece after the underscore is not an
            // integer.
            return int.Parse(t[1]);

        }
        else
            Debug.LogError("FAIL TO GET ID FROM THE NAME");
        // The -1 result matches none of the cost keys, so every cost falls back to its default.
        return -1;
    }
    #endregion
   
}
