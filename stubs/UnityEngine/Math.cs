// Stand-in for Unity's vector, rotation and colour types; the math is handed on to System.Numerics.
using System;
using SN = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.N() + b.N());
        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.N() - b.N());
        public static Vector3 operator *(Vector3 a, float d) => From(a.N() * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => From(SN.Vector3.Lerp(a.N(), b.N(), Math.Clamp(t, 0, 1)));
        public static float Distance(Vector3 a, Vector3 b) => SN.Vector3.Distance(a.N(), b.N());

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var toTarget = target.N() - current.N();
            float distance = toTarget.Length();
            return distance <= maxDistanceDelta ? target : From(current.N() + toTarget / distance * maxDistanceDelta);
        }

        internal SN.Vector3 N() => new SN.Vector3(x, y, z);
        internal static Vector3 From(SN.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        const float Degrees = 180 / MathF.PI;
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>z along forward, y as near upwards as it can be.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            // A zero forward returns identity silently here. Unity also returns identity but logs
            // that the viewing vector is zero.
            if (forward.N() == SN.Vector3.Zero) return identity;
            var f = SN.Vector3.Normalize(forward.N());
            var r = SN.Vector3.Normalize(SN.Vector3.Cross(upwards.N(), f));
            var u = SN.Vector3.Cross(f, r);
            return From(SN.Quaternion.CreateFromRotationMatrix(new SN.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
        {
            float angle = MathF.Acos(MathF.Min(MathF.Abs(SN.Quaternion.Dot(from.N(), to.N())), 1)) * 2 * Degrees;
            return angle <= maxDegreesDelta ? to : From(SN.Quaternion.Slerp(from.N(), to.N(), maxDegreesDelta / angle));
        }

        /// <summary>Turns about Z, then X, then Y, in degrees.</summary>
        internal static Quaternion Euler(Vector3 e) => From(SN.Quaternion.CreateFromYawPitchRoll(e.y / Degrees, e.x / Degrees, e.z / Degrees));
        internal Vector3 Rotate(Vector3 v) => Vector3.From(SN.Vector3.Transform(v.N(), N()));
        SN.Quaternion N() => new SN.Quaternion(x, y, z, w);
        static Quaternion From(SN.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
        public override string ToString() => $"({x:F5}, {y:F5}, {z:F5}, {w:F5})";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color green => new Color(0, 1, 0, 1);
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length)
        {
            float repeated = t - MathF.Floor(t / (length * 2)) * length * 2;
            return length - MathF.Abs(repeated - length);
        }
    }
}
