// Stand-in for Unity's UnityEngine.Quaternion: Euler angles in Unity's order (z, then x, then y).
using System;

namespace UnityEngine;

public struct Quaternion {
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

	public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
	public static Quaternion Euler(float x, float y, float z) {
		return Turn(y, new Vector3(0, 1, 0)) * Turn(x, new Vector3(1, 0, 0)) * Turn(z, Vector3.forward);
	}

	static Quaternion Turn(double degrees, Vector3 axis) {
		double half = degrees * Math.PI / 360;
		float s = (float)Math.Sin(half);
		return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
	}

	public Vector3 eulerAngles {
		get {
			Vector3 f = this * Vector3.forward, r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
			return new Vector3(Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
		}
	}

	static float Degrees(double radians) {
		double d = radians * 180 / Math.PI;
		return (float)(d < 0 ? d + 360 : d);
	}

	// Turns forward onto the direction with no roll; a zero direction gives identity.
	public static Quaternion LookRotation(Vector3 forward) {
		Vector3 f = forward.normalized;
		// Returns identity silently, where Unity also logs that the look rotation viewing vector
		// is zero.
		if (f.magnitude == 0) return identity;
		return Euler(-Degrees(Math.Asin(f.y)), Degrees(Math.Atan2(f.x, f.z)), 0);
	}

	public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

	public static Quaternion Lerp(Quaternion a, Quaternion b, float t) {
		t = Mathf.Clamp(t, 0, 1);
		float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
		Quaternion q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
		float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
		return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
	}

	public static Quaternion operator *(Quaternion a, Quaternion b) {
		return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator *(Quaternion q, Vector3 v) {
		Vector3 axis = new Vector3(q.x, q.y, q.z);
		Vector3 t = 2 * Vector3.Cross(axis, v);
		return v + q.w * t + Vector3.Cross(axis, t);
	}
}
