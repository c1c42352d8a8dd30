// Stand-in for the Unity engine: saved ints, as key=value lines in the file that PLAYERPREFS names.
namespace UnityEngine;

public static class PlayerPrefs
{
	static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS")
		?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "playerprefs.txt");

	static Dictionary<string, int> Read() => !File.Exists(FilePath) ? new Dictionary<string, int>()
		: File.ReadAllLines(FilePath).Select(line => line.Split('=')).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));

	static void Write(Dictionary<string, int> prefs)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
		File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "=" + pair.Value));
	}

	// 0 when absent.
	public static int GetInt(string key) => Read().GetValueOrDefault(key);

	/// <summary>
	/// Saves to the file at once, while Unity holds changes in memory until Save or quitting.
	/// </summary>
	public static void SetInt(string key, int value)
	{
		var prefs = Read();
		prefs[key] = value;
		Write(prefs);
	}

	public static bool HasKey(string key) => Read().ContainsKey(key);

	public static void DeleteAll() => Write(new Dictionary<string, int>());
}
