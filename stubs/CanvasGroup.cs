// Stand-in for the Unity engine.
namespace UnityEngine;

public class CanvasGroup : Component
{
	public bool interactable = true;
	public bool blocksRaycasts = true;
}
