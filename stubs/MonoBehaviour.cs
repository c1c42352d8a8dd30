// Stand-in for the Unity engine: a script, whose messages are found by name, even when private.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Component
{
	bool awoken;
	internal bool isEnabled, started;

	internal void Wake()
	{
		if (!awoken)
		{
			awoken = true;
			Call("Awake");
		}
		if (isEnabled || destroyed) return;
		isEnabled = true;
		Call("OnEnable");
	}

	internal void Sleep()
	{
		if (!isEnabled) return;
		isEnabled = false;
		Call("OnDisable");
		StopAllCoroutines();
	}

	internal override Component Clone()
	{
		var copy = (MonoBehaviour)base.Clone();
		copy.awoken = copy.isEnabled = copy.started = false;
		return copy;
	}

	internal object Call(string methodName) =>
		GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

	// Runs at once up to its first yield.
	public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

	/// <summary>
	/// Returns nothing here, whereas Unity returns a Coroutine that can be yielded on.
	/// </summary>
	public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

	public void StopAllCoroutines() => Engine.routines.RemoveAll(r => ReferenceEquals(r.owner, this));

	public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));
}
