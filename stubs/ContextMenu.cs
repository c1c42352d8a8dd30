// Stand-in for the Unity engine: the host's click calls such an entry.
namespace UnityEngine;

public class ContextMenu : System.Attribute
{
	public ContextMenu(string itemName)
	{
	}
}
