// Stand-in for the Unity engine: bool parameters only; nothing is animated.
namespace UnityEngine;

public class Animator : Component
{
	readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

	public void SetBool(string name, bool value) => bools[name] = value;
	public bool GetBool(string name) => bools.GetValueOrDefault(name);
}
