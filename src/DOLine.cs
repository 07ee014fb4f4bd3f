using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds a LineRenderer whose positions are local to this transform; the Get*Pos and Get*Dir
/// methods return world space.
/// </summary>
public class DOLine : MonoBehaviour
{
    public LineRenderer m_lineRenderer;

    private Material m_mat;

    public Dreamteck.Splines.SplineComputer m_path;

    void OnValidate()
    {
        m_path = GetComponent<Dreamteck.Splines.SplineComputer>();
    }

    public void AddPoint(Vector3 point)
    {
        // Get the current count of the line renderer positions
        int positionCount = m_lineRenderer.positionCount;

        // Increase the size by one and add a new point
        m_lineRenderer.positionCount = positionCount + 1;
        m_lineRenderer.SetPosition(positionCount, point);
    }

    /// <summary>
    /// Inserts point before the existing position at index, e.g. index 1 on A,B,C gives A,P,B,C.
    /// </summary>
    public void AddPoint(int index, Vector3 point)
    {
        // Get the current count of the line renderer positions

        int positionCount = m_lineRenderer.positionCount;

        // Increase the size by one and add a new point
        m_lineRenderer.positionCount = positionCount + 1;

        List<Vector3> vs = new List<Vector3>();

        // positionCount was already raised by one, so this bound is the old count and every old
        // position is read exactly once.
        for (int i = 0 ; i < m_lineRenderer.positionCount - 1 ; i++) {
            if (i == index) {
                vs.Add(point);
            }
            vs.Add(m_lineRenderer.GetPosition(i));
        }
        m_lineRenderer.SetPositions(vs.ToArray());
    }

    public Vector3 GetBeginPos()
    {
        return transform.TransformPoint(m_lineRenderer.GetPosition(0));
    }

    public Vector3 GetEndPos()
    {
        return transform.TransformPoint(m_lineRenderer.GetPosition(m_lineRenderer.positionCount - 1));
    }



    /// <summary>
    /// Needs at least two positions; the direction runs from the second-to-last point to the last.
    /// </summary>
    public Vector3 GetEndDir()
    {

        int count = m_lineRenderer.positionCount;
        var v1 = transform.TransformPoint(m_lineRenderer.GetPosition(count - 1));
        var v0 = transform.TransformPoint(m_lineRenderer.GetPosition(count - 2));
        return (v1 - v0).normalized;
    }

    public Vector3 GetBeginDir()
    {
        var v1 = transform.TransformPoint(m_lineRenderer.GetPosition(1));
        var v0 = transform.TransformPoint(m_lineRenderer.GetPosition(0));
        return (v1 - v0).normalized;
    }

    public void Clear()
    {
        this.m_lineRenderer.positionCount = 0;
    }

    public void SetLineColor(Color c)
    {
        if (m_mat == null)
        {
            // Created once and kept; later calls only change its color.
            m_mat = new Material(Shader.Find("Diffuse"));
            m_lineRenderer.material = m_mat;
        }

        m_mat.color = c;
    }

    // The material made by SetLineColor goes with the line.
    void OnDestroy()
    {
        if (m_mat != null)
            Destroy(m_mat);
    }

    public Vector3 GetWorldPos(Vector3 localPos)
    {
        return transform.TransformPoint(localPos);
    }
    /// <summary>
    /// Sums segment lengths in local units, so the transform's scale is not applied.
    /// </summary>
    public float GetLength()
    {
        float uiLen = 0;

        for (int i = 0; i < m_lineRenderer.positionCount - 1; i++)
        {
            var p0 = m_lineRenderer.GetPosition(i);
            var p1 = m_lineRenderer.GetPosition(i + 1);

            uiLen += (p0 - p1).magnitude;
        }
        return uiLen;
    }

    /// <summary>
    /// Trims or extends the line to exactly lenV local units. Example: segments of 3 and 4 with
    /// lenV 5 cut the second segment 2 units along it and leave 3 positions.
    /// </summary>
    public void CutByLength(float lenV)
    {
        if (lenV <= 0)
            return;


        float uiLen = 0;

        for (int i = 0; i < m_lineRenderer.positionCount - 1; i++)
        {
            var p0 = m_lineRenderer.GetPosition(i);
            var p1 = m_lineRenderer.GetPosition(i + 1);

            float preLen = (p0 - p1).magnitude;

            if (uiLen + preLen >= lenV)
            {
                Vector3 endPoint = ((p1 - p0).normalized * (lenV - uiLen) + p0);

                //end ui and descard after ui
                m_lineRenderer.positionCount = i + 2;
                m_lineRenderer.SetPosition(i + 1, endPoint);

                uiLen = lenV;
                break;
            }

            uiLen += preLen;
        }

        //add a point if trans len is longer
        if (uiLen < lenV)
        {
            // Reached only when lenV exceeds the whole length. One point is added past the last
            // point along the begin direction in local units, e.g. total 7 and lenV 10 add a point 3
            // units out.
            var p0 = m_lineRenderer.GetPosition(m_lineRenderer.positionCount - 1);
            var p1 = p0 + (m_lineRenderer.GetPosition(1) - m_lineRenderer.GetPosition(0)).normalized * 5f;

            float preLen = (p0 - p1).magnitude;

            Vector3 endPoint =((p1 - p0).normalized * (lenV - uiLen) + p0);
            m_lineRenderer.positionCount += 1;
            m_lineRenderer.SetPosition(m_lineRenderer.positionCount - 1, endPoint);

            uiLen = lenV;

        }
    }

    /// <summary>
    /// Returns the index of the segment that contains distance lenV; 0 for lenV &lt;= 0, the last
    /// index when lenV is beyond the end.
    /// </summary>
    public int GetIndexFromLength(float lenV)
    {
        if (lenV <= 0)
            return 0;

        float uiLen = 0;

        for (int i = 0; i < m_lineRenderer.positionCount - 1; i++)
        {
            var p0 = m_lineRenderer.GetPosition(i);
            var p1 = m_lineRenderer.GetPosition(i + 1);

            float preLen = (p0 - p1).magnitude;

            if (uiLen + preLen >= lenV)
            {

                return i;
            }

            uiLen += preLen;
        }
        return m_lineRenderer.positionCount - 1;
    }

    public void SetLength(float len)
    {
        CutByLength(len);
    }

}
