// Plain stand-in of the game engine's value types, enums and attributes: only the members that
// the scripts and the host use.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Compares each coordinate exactly, unlike Unity, whose == counts vectors within a very small
    /// distance as equal.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
    }

    /// <summary>Carries the Euler angles it was made from; the host does no rotation maths.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        Vector3 angles;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
            angles = Vector3.zero;
        }

        /// <summary>
        /// A quaternion built from x, y, z and w reports zero angles here, unlike Unity, which
        /// derives them from the components.
        /// </summary>
        public Vector3 eulerAngles => angles;

        /// <summary>
        /// Leaves x, y, z and w at zero and keeps only the angles, unlike Unity, which fills in the
        /// components.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { angles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);

        public override string ToString() => "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")";
    }

    public enum KeyCode { Space, V, P, B, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

    public enum ForceMode { Impulse, VelocityChange }

    public enum RenderTextureFormat { ARGBHalf, Depth }

    [Flags]
    public enum DepthTextureMode { None = 0, Depth = 1 }

    [Flags]
    public enum HideFlags { None = 0, DontSave = 52 }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
