// Stand-in for the Unity engine: vectors, rotations and the few math helpers the game's scripts
// call, done simply; it is not Unity's own code.
using System;
using System.Globalization;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	// Equal when closer than 1e-5, as in Unity.
	public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f; }
	public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
	public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
	public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }

	internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

	public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

	/// <summary>Turns a toward b as directions and blends their lengths; a straight line at zero length.</summary>
	public static Vector3 Slerp(Vector3 a, Vector3 b, float t) {
		float la = a.magnitude, lb = b.magnitude;
		if (la < 1e-6f || lb < 1e-6f) return a + (b - a) * t;
		double cos = Math.Max(-1, Math.Min(1, (a.x * b.x + a.y * b.y + a.z * b.z) / (la * lb)));
		double angle = Math.Acos(cos), sin = Math.Sin(angle);
		if (sin < 1e-6) return a + (b - a) * t;
		Vector3 dir = a * (float)(Math.Sin((1 - t) * angle) / sin / la) + b * (float)(Math.Sin(t * angle) / sin / lb);
		return dir * (la + (lb - la) * t);
	}

	public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
}

public struct Quaternion {
	public float x, y, z, w;

	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

	/// <summary>Turns z degrees about z, then x about x, then y about y, as in Unity.</summary>
	public static Quaternion Euler(float x, float y, float z) {
		return Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);
	}

	static Quaternion Axis(Vector3 axis, float degrees) {
		double half = degrees * Math.PI / 360;
		Vector3 v = axis * (float)Math.Sin(half);
		return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
	}

	public Vector3 eulerAngles {
		get {
			double sinX = Math.Max(-1, Math.Min(1, -2 * (y * z - w * x)));
			// Looking straight up or down only the sum or difference of y and z is known: z is 0.
			if (Math.Abs(sinX) > 0.9999)
				return new Vector3(Degrees(Math.Asin(sinX)), Degrees(Math.Atan2(2 * (x * y - w * z) * sinX, 1 - 2 * (y * y + z * z))), 0);
			return new Vector3(Degrees(Math.Asin(sinX)),
				Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
				Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
		}
	}

	static float Degrees(double radians) { return (float)((radians * 180 / Math.PI % 360 + 360) % 360); }

	internal Quaternion Inverse() { return new Quaternion(-x, -y, -z, w); }

	public static Quaternion operator *(Quaternion a, Quaternion b) {
		return new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator *(Quaternion q, Vector3 v) {
		Vector3 u = new Vector3(q.x, q.y, q.z);
		Vector3 t = Cross(u, v) * 2;
		return v + t * q.w + Cross(u, t);
	}

	static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
}

public static class Mathf {
	public static float Ceil(float f) { return (float)Math.Ceiling(f); }
}

public static class Random {
	static readonly System.Random random = new System.Random();

	/// <summary>A whole number from min up to, but not including, max.</summary>
	public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }
}
}
