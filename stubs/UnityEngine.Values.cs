// Stand-in for the Unity engine's value types; the vector and rotation maths is handed on to
// System.Numerics.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        internal Vector3(System.Numerics.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal System.Numerics.Vector3 N { get { return new System.Numerics.Vector3(x, y, z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.N + b.N); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.N - b.N); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.N); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.N * d); }
        /// <summary>
        /// Prints each component in full, unlike Unity, which rounds them to a fixed number of
        /// decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        Quaternion(System.Numerics.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
        System.Numerics.Quaternion N { get { return new System.Numerics.Quaternion(x, y, z, w); } }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Degrees, applied about Z, then X, then Y.
        public static Quaternion Euler(Vector3 euler)
        {
            float toRadians = MathF.PI / 180f;
            return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * toRadians, euler.x * toRadians, euler.z * toRadians));
        }

        public static Quaternion Inverse(Quaternion q) { return new Quaternion(System.Numerics.Quaternion.Inverse(q.N)); }
        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.N * b.N); }
        public static Vector3 operator *(Quaternion q, Vector3 v) { return new Vector3(System.Numerics.Vector3.Transform(v.N, q.N)); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        /// <summary>
        /// Prints full floats, unlike Unity, which shows three decimals for each channel.
        /// </summary>
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }
}
