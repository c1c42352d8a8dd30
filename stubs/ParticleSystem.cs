// Stand-in for the Unity engine: alive from Play until its duration has passed; nothing is drawn.
namespace UnityEngine;

public class ParticleSystem : Component
{
	public bool enableEmission = true;
	public float duration = 5f;
	double? playedAt;

	ParticleSystem[] Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };

	public void Play(bool withChildren)
	{
		foreach (var system in Systems(withChildren)) system.playedAt = Engine.now;
	}

	public bool IsAlive(bool withChildren) => Systems(withChildren).Any(system => Engine.now - system.playedAt < system.duration);
}
