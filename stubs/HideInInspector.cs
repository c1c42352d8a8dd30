// Stand-in for the Unity engine: no effect here.
namespace UnityEngine;

public class HideInInspector : System.Attribute
{
}
