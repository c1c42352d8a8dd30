// Stand-in for the Unity engine.
namespace UnityEngine;

public class GameObject : Object
{
	/// <summary>
	/// Any string can be set as a tag here; Unity throws when the tag is not defined in the
	/// project.
	/// </summary>
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	public Transform transform { get; }
	internal readonly List<Component> components = new List<Component>();
	internal bool kept;

	public GameObject(string name)
	{
		this.name = name;
		transform = new Transform { gameObject = this };
		components.Add(transform);
		Engine.objects.Add(this);
	}

	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	Component AddComponent(Type type)
	{
		foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		if (!Engine.building && activeInHierarchy) (component as MonoBehaviour)?.Wake();
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public void SetActive(bool value)
	{
		activeSelf = value;
		if (!Engine.building) Refresh();
	}

	// Active objects only.
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && !g.destroyed && g.activeInHierarchy);

	/// <summary>
	/// A method that no script has is skipped silently here, while Unity's SendMessage by default
	/// logs an error when nothing receives it.
	/// </summary>
	public void SendMessage(string methodName)
	{
		foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName);
	}

	internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(child => child.gameObject.Tree()).Prepend(this);

	// Awakens or enables what is now active in the hierarchy, disables the rest.
	internal void Refresh()
	{
		foreach (var g in Tree().ToList())
			foreach (var behaviour in g.components.OfType<MonoBehaviour>().ToList())
				if (g.activeInHierarchy && !g.destroyed) behaviour.Wake();
				else behaviour.Sleep();
	}

	internal void Kill()
	{
		if (destroyed) return;
		foreach (var g in Tree())
		{
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
		}
		Refresh();
		transform.SetParent(null);
	}

	internal GameObject Copy()
	{
		var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
		copy.transform.position = transform.position;
		copy.transform.rotation = transform.rotation;
		foreach (var component in components.Where(c => c != transform))
		{
			var clone = component.Clone();
			clone.gameObject = copy;
			copy.components.Add(clone);
		}
		foreach (var child in transform.children) child.gameObject.Copy().transform.SetParent(copy.transform);
		return copy;
	}
}
