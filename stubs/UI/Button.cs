// Stand-in for the Unity engine.
namespace UnityEngine.UI;

public class Button : Component
{
	public bool interactable = true;
}
