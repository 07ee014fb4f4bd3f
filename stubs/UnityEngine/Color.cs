// Stand-in of the Unity engine: Color (RGBA floats), convertible to and from Vector4.
using System;

namespace UnityEngine
{
    public struct Color : IEquatable<Color>
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

        public static implicit operator Vector4(Color c) { return new Vector4(c.r, c.g, c.b, c.a); }
        public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }

        // Compared as Vector4, so approximately (like Unity): equal when the difference is shorter than 1e-5.
        public static bool operator ==(Color lhs, Color rhs) { return ((Vector4)lhs - (Vector4)rhs).sqrMagnitude < 1e-5f * 1e-5f; }
        public static bool operator !=(Color lhs, Color rhs) { return !(lhs == rhs); }

        public bool Equals(Color other) { return r.Equals(other.r) && g.Equals(other.g) && b.Equals(other.b) && a.Equals(other.a); }
        public override bool Equals(object other) { return other is Color && Equals((Color)other); }
        public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
    }
}
