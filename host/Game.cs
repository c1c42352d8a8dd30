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
	// OnTriggerEnter) is the input of a frame.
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
				var method = component.GetType().GetMethod(words[2], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?? throw new ArgumentException("no method " + words[2]);
				Engine.RunFrame(frameLength, () => method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null));
				return;
			case "touch":
				var touched = GameObject.Find(words[1]) ?? throw new ArgumentException("no active " + words[1]);
				Engine.RunFrame(frameLength, () => touched.SendMessage("OnTriggerEnter"));
				return;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}

	// The loaded scene's name, then the text of every active Text.
	public static void Show()
	{
		Console.WriteLine("== " + Engine.SceneName);
		foreach (var text in Engine.ActiveComponents().OfType<Text>().Where(t => t.text != ""))
			Console.WriteLine(text.text.Replace("\n", " "));
	}
}
