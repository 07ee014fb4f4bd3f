// Stand-in of Dreamteck Splines (namespace Dreamteck.Splines): a SplineComputer whose spline is the
// straight-line path through its world-space points, and Project onto that path.
using UnityEngine;

namespace Dreamteck.Splines
{
    public struct SplineSample
    {
        public Vector3 position;
        // 0 at the first point, 1 at the last; each segment spans the same share of the range.
        public double percent;
    }

    public class SplineComputer : MonoBehaviour
    {
        public Vector3[] points = new Vector3[0];

        // Nearest point of the path to `point`, searched only between percents `from` and `to`.
        public SplineSample Project(Vector3 point, double from = 0.0, double to = 1.0)
        {
            SplineSample best = new SplineSample();
            if (points == null || points.Length == 0)
                return best;
            if (points.Length == 1)
            {
                best.position = points[0];
                return best;
            }

            int segments = points.Length - 1;
            float bestSqr = float.MaxValue;
            for (int i = 0; i < segments; i++)
            {
                double segFrom = (double)i / segments;
                double segTo = (double)(i + 1) / segments;
                double lo = System.Math.Max(from, segFrom);
                double hi = System.Math.Min(to, segTo);
                if (lo > hi)
                    continue;

                Vector3 a = points[i];
                Vector3 ab = points[i + 1] - a;
                float len2 = Vector3.Dot(ab, ab);
                double t = len2 > 0f ? Vector3.Dot(point - a, ab) / len2 : 0.0;
                double tMin = (lo - segFrom) * segments;
                double tMax = (hi - segFrom) * segments;
                t = System.Math.Min(System.Math.Max(t, tMin), tMax);

                Vector3 p = a + ab * (float)t;
                float sqr = (point - p).sqrMagnitude;
                if (sqr < bestSqr)
                {
                    bestSqr = sqr;
                    best.position = p;
                    best.percent = segFrom + t / segments;
                }
            }
            return best;
        }
    }
}
