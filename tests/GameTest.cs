using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in LoadingScene from the engine's reset, with a PlayerPrefs file of its own.
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	protected readonly StringWriter heard = new StringWriter();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Console.SetOut(heard);
		Game.Start();
	}

	public void Dispose() => File.Delete(prefs);

	protected static void Do(string command) => Game.Command(command);

	// Loads the scene and runs its first frame.
	protected static void Load(string scene)
	{
		Engine.Load(scene);
		Engine.RunFrame(1 / 30f);
	}

	// The game scene once its countdown has handed over to the timer.
	protected static void Play()
	{
		Load("GameScene");
		Do("wait 2.6");
	}

	protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
}
