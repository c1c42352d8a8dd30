// Stand-in for the Unity engine: AddComponent adds the named component first.
namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute
{
	internal readonly Type type;

	public RequireComponent(Type type) => this.type = type;
}
