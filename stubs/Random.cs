// Stand-in for the Unity engine.
namespace UnityEngine;

public static class Random
{
	static readonly System.Random generator = new System.Random();

	// min included, max excluded, also when max is below min.
	public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min - generator.Next(0, min - max);

	public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

	public static Vector3 insideUnitSphere
	{
		get
		{
			while (true)
			{
				var point = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				if (point.x * point.x + point.y * point.y + point.z * point.z <= 1) return point;
			}
		}
	}
}
