// Stand-in for the Unity engine.
namespace UnityEngine;

public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
