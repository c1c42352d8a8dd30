// Not Unity API: the engine's loop for the host and the tests (build list, frames, scene loads, reset).
using System.Collections;

namespace UnityEngine;

public static class Engine
{
	// Scene names in order, each with the code that creates that scene's objects.
	public static List<(string name, Action build)> BuildList = new();
	public static string SceneName => BuildList[loadedLevel].name;
	public static bool HasQuit { get; internal set; }

	internal static readonly List<GameObject> objects = new();
	internal static readonly List<Routine> routines = new();
	internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new();
	internal static double now;
	internal static int frame, loadedLevel;
	internal static AsyncOperation pending;
	internal static bool building;

	internal class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public double until;
		public int frame;
	}

	public static List<Component> ActiveComponents() => objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components).ToList();

	// Time moves; Start of new components; the input (a click or touch); Update of active ones; due
	// Invokes; coroutines; a requested scene load; then destroyed objects go.
	public static void RunFrame(float seconds, Action input = null)
	{
		frame++;
		Time.deltaTime = seconds * Time.timeScale;
		now += Time.deltaTime;
		var behaviours = ActiveComponents().OfType<MonoBehaviour>().ToList();
		foreach (var behaviour in behaviours)
			if (behaviour.isEnabled && !behaviour.started)
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
		input?.Invoke();
		foreach (var behaviour in behaviours)
			if (behaviour.isEnabled) behaviour.Call("Update");
		foreach (var call in invokes.Where(i => i.due <= now + 1e-6).ToList())
		{
			invokes.Remove(call);
			if (call.owner != null) call.owner.Call(call.method);
		}
		foreach (var routine in routines.ToList())
			if (routine.frame < frame && now >= routine.until - 1e-6 && routines.Contains(routine)) Step(routine);
		if (pending != null && pending.allowSceneActivation) Load(pending.level);
		objects.RemoveAll(g => g.destroyed);
	}

	public static void RunSeconds(float seconds, float frameLength)
	{
		for (int i = (int)Math.Ceiling(seconds / frameLength - 1e-3); i > 0; i--) RunFrame(frameLength);
	}

	public static void Load(string sceneName) => Load(SceneIndex(sceneName));

	// Every object not kept goes, then the scene's code runs; its objects awaken once it returns.
	static void Load(int index)
	{
		pending = null;
		foreach (var root in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) root.Kill();
		objects.RemoveAll(g => g.destroyed);
		loadedLevel = index;
		int first = objects.Count;
		building = true;
		try { BuildList[index].build(); }
		finally { building = false; }
		foreach (var root in objects.Skip(first).Where(g => g.transform.parent == null).ToList()) root.Refresh();
	}

	internal static int SceneIndex(string sceneName)
	{
		int index = BuildList.FindIndex(scene => scene.name == sceneName);
		if (index < 0) throw new ArgumentException("no scene named " + sceneName + " in the build list");
		return index;
	}

	public static void Reset()
	{
		foreach (var root in objects.Where(g => g.transform.parent == null).ToList()) root.Kill();
		objects.Clear();
		routines.Clear();
		invokes.Clear();
		now = frame = loadedLevel = 0;
		Time.timeScale = 1;
		pending = null;
		HasQuit = false;
	}

	internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
	{
		var routine = new Routine { owner = owner, body = body };
		routines.Add(routine);
		Step(routine);
	}

	// `yield return null` waits for the next frame; WaitForSeconds counts scaled time.
	static void Step(Routine routine)
	{
		routine.frame = frame;
		if (!routine.body.MoveNext()) routines.Remove(routine);
		else routine.until = routine.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
	}
}
