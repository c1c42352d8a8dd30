// Stand-in for the Unity engine: scaled time.
namespace UnityEngine;

public static class Time
{
	public static float deltaTime { get; internal set; }
	public static float time => (float)Engine.now;
	public static float timeScale = 1;
}
