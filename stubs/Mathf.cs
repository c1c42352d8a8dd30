// Stand-in for the Unity engine.
namespace UnityEngine;

public static class Mathf
{
	public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	public static int FloorToInt(float f) => (int)Math.Floor(f);
}
