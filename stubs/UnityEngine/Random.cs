// Stand-in of the Unity engine: Random, backed by a System.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_rng = new System.Random();

        /// <summary>A float in 0..1, both ends included.</summary>
        public static float value { get { return s_rng.Next(0x1000001) / (float)0x1000000; } }

        /// <summary>A float between min and max, both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * value; }

        /// <summary>An int from min up to max, max excluded; min when they are equal (from min down past max when max is lower).</summary>
        public static int Range(int min, int max)
        {
            if (max > min)
                return min + s_rng.Next(max - min);
            if (max < min)
                return min - s_rng.Next(min - max);
            return min;
        }
    }
}
