// Stand-in for the Unity engine: world position and rotation only.
namespace UnityEngine;

public class Transform : Component
{
	/// <summary>
	/// Children do not follow a moved parent here, unlike in Unity.
	/// </summary>
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	public Transform parent { get; private set; }
	internal readonly List<Transform> children = new List<Transform>();

	public void SetParent(Transform newParent)
	{
		parent?.children.Remove(this);
		parent = newParent;
		newParent?.children.Add(this);
	}

	public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);

	public void RotateAround(Vector3 point, Vector3 axis, float angle)
	{
		var turn = Quaternion.AngleAxis(angle, axis);
		position = point + turn * (position - point);
		rotation = turn * rotation;
	}
}
