// Stand-in for the Unity engine (UnityEngine): the value types the scripts use.
using System;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 up => new (0, 1, 0);
    public float magnitude => MathF.Sqrt (Dot (this, this));
    public Vector3 normalized => this * (1 / magnitude);

    public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator - (Vector3 a, Vector3 b) => new (a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    public float x, y, z, w;

    public static Quaternion identity => new Quaternion { w = 1 };

    public static Quaternion FromToRotation (Vector3 from, Vector3 to)
    {
        var w = from.magnitude * to.magnitude + Vector3.Dot (from, to);
        var q = new Vector3 (from.y * to.z - from.z * to.y, from.z * to.x - from.x * to.z, from.x * to.y - from.y * to.x);
        var n = MathF.Sqrt (Vector3.Dot (q, q) + w * w);
        return new Quaternion { x = q.x / n, y = q.y / n, z = q.z / n, w = w / n };
    }
}

public struct Color
{
    public float r, g, b, a;

    public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

    public static Color blue => new Color (0, 0, 1);
}

public struct LayerMask
{
    public int value;

    public static implicit operator int (LayerMask mask) => mask.value;
    public static implicit operator LayerMask (int value) => new LayerMask { value = value };
}
