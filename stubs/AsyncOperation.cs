// Stand-in for the Unity engine: a scene load held until its activation is allowed.
namespace UnityEngine;

public class AsyncOperation
{
	public bool allowSceneActivation = true;
	internal int level;
}
