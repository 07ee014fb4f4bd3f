/*
 * Builds a list of parts from every child MeshCollider, storing each one's distance from this
 * object, its shared mesh and its MeshFilter. It can then total those distances or find a part by
 * mesh.
 */
using UnityEngine;

public class WoodObject : LCOnValidate
{
    /// <summary>
    /// This is not serialized, so it is null after loading until SetUp runs. GetTotalDistance and
    /// GetObjByMesh both need SetUp to have run first.
    /// </summary>
    [System.NonSerialized]
    [HideInInspector]
    public ObjectPart[] m_objects;

    public PathCreation.PathCreator path;
    

    public void SetUp()
    {
        MeshCollider[] colliders = GetComponentsInChildren<MeshCollider>();
        m_objects = new ObjectPart[colliders.Length];
        for(int i = 0; i < colliders.Length; i ++)
        {
            ObjectPart obj = new ObjectPart();
            // This is a straight-line distance from this object's pivot, not a length along the
            // path.
            obj.m_distance = (colliders[i].transform.position - transform.position).magnitude;
            obj.m_mesh = colliders[i].sharedMesh;
            obj.m_meshFilter = colliders[i].GetComponent<MeshFilter>();
            m_objects[i] = obj;
        }
    }

    public float GetTotalDistance()
    {
        float x = 0;
        for (int i = 0; i < m_objects.Length; i++)
        {
            x+= m_objects[i].m_distance;
        }
        return x;
    }

    /// <summary>
    /// The search goes through the parts in order and returns the first one whose shared mesh is
    /// the same Mesh reference, or null if none matches.
    /// </summary>
    public ObjectPart GetObjByMesh(Mesh m)
    {
        for (int i = 0; i < m_objects.Length; i++)
        {
            if (m_objects[i].m_mesh == m)
                return m_objects[i];
        }
        return null;
    }
    
}
