// Stand-in for the Unity engine: forces change the velocity; nothing is simulated.
namespace UnityEngine;

public class Rigidbody : Component
{
	public bool isKinematic;
	public bool useGravity = true;
	public Vector3 velocity;

	// A push away from the explosion, smaller with distance and none beyond its radius.
	public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
	{
		var away = transform.position - explosionPosition;
		float distance = MathF.Sqrt(away.x * away.x + away.y * away.y + away.z * away.z);
		if (distance > explosionRadius) return;
		var direction = distance > 0 ? away * (1f / distance) : Vector3.up;
		velocity = velocity + direction * (explosionForce * (1f - distance / explosionRadius));
	}
}
