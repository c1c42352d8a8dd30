// Stand-in for the Unity engine: the base of every engine object. A destroyed object equals null.
namespace UnityEngine;

public class Object
{
	public string name;
	internal bool destroyed;

	public static bool operator ==(Object a, Object b)
	{
		bool aIsNull = a is null || a.destroyed, bIsNull = b is null || b.destroyed;
		return aIsNull || bIsNull ? aIsNull == bIsNull : ReferenceEquals(a, b);
	}
	public static bool operator !=(Object a, Object b) => !(a == b);
	public override bool Equals(object other) => other is Object o && this == o;
	public override int GetHashCode() => base.GetHashCode();

	// A GameObject goes with its children and components; null does nothing.
	public static void Destroy(Object obj)
	{
		if (obj is GameObject gameObject) gameObject.Kill();
	}

	public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

	public static T FindObjectOfType<T>() where T : Object => Engine.ActiveComponents().OfType<T>().FirstOrDefault();

	// A copy of the GameObject, its children and its components' fields.
	public static GameObject Instantiate(GameObject original)
	{
		var copy = original.Copy();
		if (!Engine.building) copy.Refresh();
		return copy;
	}
}
