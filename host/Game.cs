// The engine's part: the build list and the commands `wait S`, `click Type Method`, `touch Name`.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	const float frameLength = 1 / 30f;

	public static void Start()
	{
		Engine.BuildList = new() { ("LoadingScene", Scenes.LoadingScene), ("StartScene", Scenes.StartScene),
			("OptionsScene", Scenes.OptionsScene), ("CreditsScene", Scenes.CreditsScene), ("GameScene", Scenes.GameScene) };
		Engine.Reset();
		Engine.Load("LoadingScene");
	}

	// A click (a button's OnClick or an editor context-menu entry) or a touch (the physics engine's
	// OnTriggerEnter) happens within a frame.
	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				return;
			case "wait":
				Engine.RunSeconds(float.Parse(words[1], CultureInfo.InvariantCulture), frameLength);
				return;
			case "click":
				var component = Engine.ActiveComponents().First(c => c.GetType().Name == words[1]);
				component.GetType().GetMethod(words[2], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
				break;
			case "touch":
				GameObject.Find(words[1]).SendMessage("OnTriggerEnter");
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
		Engine.RunFrame(frameLength);
	}

	// The loaded scene's name, then the text of every active Text.
	public static void Show()
	{
		Console.WriteLine("== " + Engine.SceneName);
		foreach (var text in Engine.ActiveComponents().OfType<Text>().Where(t => t.text != ""))
			Console.WriteLine(text.text.Replace("\n", " "));
	}
}
