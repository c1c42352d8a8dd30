// Stand-in for the Unity engine: a rotation.
namespace UnityEngine;

/// <summary>
/// Record equality is exact, while Unity's Quaternion == counts nearly equal rotations as equal.
/// </summary>
public record struct Quaternion(float x, float y, float z, float w)
{
	public static Quaternion identity => new(0, 0, 0, 1);

	public static Quaternion AngleAxis(float angle, Vector3 axis)
	{
		float half = angle * MathF.PI / 360f;
		float scale = MathF.Sin(half) / MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
		return new(axis.x * scale, axis.y * scale, axis.z * scale, MathF.Cos(half));
	}

	// Degrees, applied about z, then x, then y.
	public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);

	public static Quaternion operator *(Quaternion a, Quaternion b) => new(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
		a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var axis = new Vector3(q.x, q.y, q.z);
		var twice = 2f * Cross(axis, v);
		return v + q.w * twice + Cross(axis, twice);
	}

	static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
}
