// Stand-in for the Unity engine: scene loads from the build list at the end of the frame, and quitting.
namespace UnityEngine;

public static class Application
{
	public static int loadedLevel => Engine.loadedLevel;

	public static void LoadLevel(string name) => LoadLevel(Engine.SceneIndex(name));

	public static void LoadLevel(int index) => Engine.pending = new AsyncOperation { level = index };

	public static AsyncOperation LoadLevelAsync(string name) => Engine.pending = new AsyncOperation { level = Engine.SceneIndex(name) };

	public static void Quit() => Engine.HasQuit = true;
}
