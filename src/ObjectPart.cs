/*
 * A level part whose child line is walked by segment length, in the line's local units, to give
 * world positions along it. Its flattened world points are tested for 2D overlap against polygon
 * colliders. Component references are cached in OnValidate, which Awake and OnAfterLevelStart also
 * call. SetUp then copies the line into m_worldPoints, which PolyIntersection and IsPointIn read.
 * GetIndexFromDistance and GetWorldPos use the same walk as the line's own length helpers, and
 * CopyFrom duplicates another part's line, view, rotation and scale.
 */
using Dreamteck.Splines;
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(Rigidbody))]
public class ObjectPart : MonoBehaviour
{
    [System.NonSerialized]
    [HideInInspector]
    public int m_id;


    [System.NonSerialized]
    [HideInInspector]
    public MeshRenderer m_meshRenderer;
    [System.NonSerialized]
    [HideInInspector]
    public Rigidbody m_rgBody;
    [System.NonSerialized]
    [HideInInspector]
    public MeshCollider m_meshCollider;

    public const float DARK_FACTOR = 0.85f;

    [System.NonSerialized]
    [HideInInspector]
    public TransfromMovHelper.View m_view;
    /// <summary>
    /// Found among the children, inactive ones included. The path methods read it directly, so a
    /// part needs a DOLine below it before SetUp or GetWorldPos run.
    /// </summary>
    DOLine m_line;

    Vector3[] m_points;

    /// <summary>
    /// Read by PolyIntersection and IsPointIn, so SetUp must run before either.
    /// </summary>
    [System.NonSerialized]
    [HideInInspector]
    public Vector2[] m_worldPoints;

    public PathCreation.PathCreator m_pathCreator;
    public SawObstacle m_sawObs;

    [System.NonSerialized]
    [HideInInspector]
    public float m_distancePassed;
    [System.NonSerialized]
    [HideInInspector]
    public float m_distance;
    [System.NonSerialized]
    [HideInInspector]
    public Mesh m_mesh;
    [System.NonSerialized]
    [HideInInspector]
    public MeshFilter m_meshFilter;



    /// <summary>
    /// A built player runs no OnValidate, so the same caching runs when the part loads.
    /// </summary>
    void Awake()
    {
        OnValidate();
    }

    /// <summary>
    /// Only the line lookup is guarded. The three component references are fetched again on every
    /// call, and MeshCollider can come back null because it is not a required component.
    /// </summary>
    void OnValidate()
    {
        m_rgBody = GetComponent<Rigidbody>();
        m_meshRenderer = GetComponent<MeshRenderer>();
        m_meshCollider = GetComponent<MeshCollider>();

        if (m_line == null)
            GetLine();

    }

    void GetLine()
    {
        {
            m_line = this.GetComponentInChildren<DOLine>(true);

        }
    }

    //set up
    public void SetUp()
    {
        // Copies the line positions into world space; m_worldPoints holds their x and y.
        m_points = new Vector3[m_line.m_lineRenderer.positionCount];
        // The copy reflects the line as it is now; later edits to the line positions show up only
        // after SetUp runs again.
        for (int i = 0; i < m_line.m_lineRenderer.positionCount; i++)
        {
            m_points[i] = m_line.GetWorldPos(m_line.m_lineRenderer.GetPosition(i));
        }
        m_worldPoints = new Vector2[m_points.Length];
        for (int i = 0; i < m_points.Length; i++)
            m_worldPoints[i] = m_points[i];
    }
    //run
    public void Run(float dis)
    {
    }

    public Vector3 GetSawPos()
    {
        return Vector3.zero;
    }

    public Vector3 GetSawPos(float dis, bool updateLine)
    {
        return Vector3.zero;
    }

    public Vector3 GetWorldPos(float dis, bool loop = false)
    {
        // Walks the line in its local units like GetIndexFromDistance; before the start gives the
        // begin point, past the end the end point, and loop wraps the distance by the length.
        LineRenderer line = m_line.m_lineRenderer;
        if (loop)
            dis = Mathf.Repeat(dis, m_line.GetLength());
        // With segments 3 and 4 long and dis 5, the index is 1. The loop below subtracts 3,
        // leaving 2 units along the second segment.
        int index = m_line.GetIndexFromLength(dis);
        if (dis <= 0 || index >= line.positionCount - 1)
            return m_line.GetWorldPos(line.GetPosition(index));
        for (int i = 0; i < index; i++)
            dis -= (line.GetPosition(i + 1) - line.GetPosition(i)).magnitude;
        Vector3 p0 = line.GetPosition(index);
        Vector3 p1 = line.GetPosition(index + 1);
        return m_line.GetWorldPos(p0 + (p1 - p0).normalized * dis);
    }

    public Vector3 GetBeginPos()
    {
        return Vector3.zero;
    }
    public Vector3 GetEndPos()
    {
        return Vector3.zero;

    }

    public bool GetWorldPos(int index, ref Vector3 pos, bool isLoop)
    {
        return true;
    }

    public int GetPointCount()
    {
        return 0;
    }

    public float GetTotalDistance()
    {
        return m_pathCreator.path.length;
    }
    public float GetTotalDistanceEditor()
    {
        // In play mode this is three times the line length. In the editor it is the length divided
        // by the x scale, e.g. length 6 at scale 2 gives 3.
        if (Application.isPlaying)
            return this.m_line.GetLength() * 3;

        return m_line.GetLength() / transform.localScale.x;
    }

    public Vector3 GetPosAtDistance(float dis, bool updateLine,bool loop = false)
    {
        return Vector3.zero;
    }

    public int GetIndexFromDistance(float dis)
    {
        // With segments 3 and 4 long, dis up to 3 gives 0, up to 7 gives 1, and anything longer
        // gives the last index, 2.
        if (dis <= 0)
            return 0;

        float uiLen = 0;

        for (int i = 0; i < this.m_line.m_lineRenderer.positionCount - 1; i++)
        {
            var p0 = this.m_line.m_lineRenderer.GetPosition(i);
            var p1 = this.m_line.m_lineRenderer.GetPosition(i + 1);

            float preLen = (p0 - p1).magnitude;

            if (uiLen + preLen >= dis)
            {

                return i;
            }

            uiLen += preLen;
        }
        return m_line.m_lineRenderer.positionCount - 1;
    }

    public void ShowPart()
    {
        if (m_meshRenderer)
            m_meshRenderer.enabled = true;
    }

    public bool PolyIntersection(PolygonCollider2D poly)
    {
        int countM = poly.points.Length;

        float height = World.Instance.Height;
        // If the first and last world points are farther apart than World.Instance.Height, the
        // world points are used as a polygon and any collider point inside it counts. Otherwise
        // any collider point within that height of the second world point counts.
        if (Vector3.Distance(m_worldPoints[0], m_worldPoints[m_worldPoints.Length - 1]) > height)
        {
            for (int i = 0; i < countM; i++)
            {
                if (IsPointInPolygon(m_worldPoints, poly.points[i]))
                    return true;
            }
        }
        else
        {
            for (int i = 0; i < countM; i++)
            {
                if (IsPointIn(poly.points[i]))
                    return true;
            }

        }
        return false;
    }
    public bool IsPointIn(Vector2 p)
    {
        // With no world points every point counts as inside. Otherwise at least two are needed,
        // because the distance is measured from index 1.
        if (m_worldPoints == null || m_worldPoints.Length == 0)
            return true;
        var p2 = m_worldPoints[1];

        float height = World.Instance.Height;

        float d = (p2 - p).magnitude;
        return d <= height;
    }
    public bool IsPointInPolygon(Vector2[] p, Vector2 v)
    {
        // v1 starts at point 1 and v2 at point 0. Each step takes the next point as v0, and the
        // walk ends when the index wraps back to 0; a single point gives false at once.
        int n = p.Length;
        int index = (n + 1) % n;
        var v1 = p[index];
        int index1 = (index - 1 + n) % n;
        var v2 = p[index1];
        while (index != index1)
        {

            if ((v1.x == v.x) && (v1.y == v.y))
            {
                return false;
            }
            index = (index + 1) % n;
            var v0 = p[index];
            if ((v0.x == v.x) && (v0.y == v.y))
            {
                return false;
            }
            var e1 = v2 - v;
            var e2 = v0 - v;

            if ((e1.x == 0) && (e1.y == 0))
            {
                return false;
            }
            if ((e2.x == 0) && (e2.y == 0))
            {
                if (((v2.x > p[index].x && v2.x < v.x) || (v2.x < p[index].x && v2.x > v.x)) && ((v.x == v1.x && v1.x == v0.x)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            var ea = e1.x / e2.x;

            if (ea == (e1.y / e2.y) && ea <= 0)
            {
                
                    return false;
                
            }
            // An edge from v2 to v0 that spans the test point's y, with both x offsets of the same
            // sign, ends the walk with true.
            if (((v2.y < v.y && v0.y >= v.y) || (v2.y >= v.y && v0.y < v.y)) && ea > 0)
            {
                return true;
            }

            v2 = v0;
            v1 = p[index];
        }
        return false;

    }
    public bool IsPointInPolygon(Vector2 point, Vector2[] polygon)
    {
        bool inside = false;


        // This is an even-odd ray cast: each edge crossed to the right of the point flips inside.
        // The half-open y test counts a vertex shared by two edges only once.
        for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
        {
            if (((polygon[i].y <= point.y && point.y < polygon[j].y) ||
                    (polygon[j].y <= point.y && point.y < polygon[i].y)) &&
                   (point.x < (polygon[j].x - polygon[i].x) * (point.y - polygon[i].y) / (polygon[j].y - polygon[i].y) + polygon[i].x))
                inside = !inside;
        }
        return inside;
    }

    public bool IsFinished()
    {
        return false;
    }

    /// <summary>
    /// The ID is the number after the one underscore in this part's name, as LevelEntity reads its own.
    /// </summary>
    public int GetIDFromName()
    {
        // A name such as Part_12 gives 12. A name with no underscore or several logs an error and
        // gives -1, and a non-numeric suffix makes int.Parse throw.
        string[] t = gameObject.name.Split('_');
        if (t.Length == 2)
            return int.Parse(t[1]);
        Debug.LogError("FAIL TO GET ID FROM THE NAME");
        return -1;
    }

    /// <summary>
    /// The cached references are not serialized, so the level caches them at start as the editor does.
    /// </summary>
    public void OnAfterLevelStart()
    {
        OnValidate();
    }

    public void CopyFrom(ObjectPart p)
    {

        if (p == null)
            return;


        gameObject.transform.rotation = p.transform.rotation;
        // If the source has not cached its line yet, it is looked up before its positions are
        // read.
        if (p.m_line == null)
        {
            Debug.LogWarningFormat("m_line is null, name = {0}", p.transform.parent.name);
            p.GetLine();
        }
        // The count is set first so every SetPosition index below is in range. Of the transform,
        // only rotation and scale are copied, not position.
        m_line.m_lineRenderer.positionCount = p.m_line.m_lineRenderer.positionCount;

        for (int i = 0; i < m_line.m_lineRenderer.positionCount; i++)
        {
            m_line.m_lineRenderer.SetPosition(i, p.m_line.m_lineRenderer.GetPosition(i));

        }

        m_view.CopyFrom(p.m_view);

        transform.localScale = p.transform.localScale;




    }

    /// <summary>
    /// Context-menu action. Each line point is taken to world space through the spline's transform
    /// and then projected onto the SplineComputer on this object.
    /// </summary>
    [ContextMenu("SSSSS")]
    public void ProjectLineOnPath()
    {
        SplineComputer path = GetComponent<SplineComputer>();
        Vector3[] positions = new Vector3[m_line.m_lineRenderer.positionCount];
        m_line.m_lineRenderer.GetPositions(positions);
        foreach (var item in positions)
        {
            path.Project(path.transform.TransformPoint(item));
        }
    }
}
